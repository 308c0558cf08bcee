/*
 * Keeps undo and redo histories as design-text snapshots of a FlowDocument. Push records the state
 * before an edit, and Undo or Redo push the current state onto the other stack and rebuild the
 * popped one.
 */
using System;
using System.Collections.Generic;

namespace Core.cmd
{
    /// <summary>
    /// 元に戻す／やり直し：編集の直前のフロー（design テキスト）を積む
    /// </summary>
    public class CommandStack
    {
        readonly Stack<string> m_undo = new Stack<string>();
        readonly Stack<string> m_redo = new Stack<string>();

        public bool CanUndo { get { return 0 < m_undo.Count; } }
        public bool CanRedo { get { return 0 < m_redo.Count; } }

        /// <summary>編集の直前に呼ぶ（やり直しの履歴は消える）</summary>
        public void Push(FlowDocument document)
        {
            m_undo.Push(document.ToDesignText());
            m_redo.Clear();
        }

        /// <summary>
        /// Callers must check CanUndo first, because Pop on an empty Stack throws
        /// InvalidOperationException; Redo likewise needs CanRedo.
        /// </summary>
        public FlowDocument Undo(FlowDocument current)
        {
            m_redo.Push(current.ToDesignText());
            return FlowDocument.FromDesignText(m_undo.Pop());
        }

        public FlowDocument Redo(FlowDocument current)
        {
            m_undo.Push(current.ToDesignText());
            return FlowDocument.FromDesignText(m_redo.Pop());
        }
    }
}
