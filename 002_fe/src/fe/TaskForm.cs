/*
 * Holds one flow and the view state the editor works on: zoom, origin, selection, marked steps,
 * breakpoints, undo stack and drag state are public fields read and written from outside. Every
 * overridden handler first runs the base method, which raises the form's own event, then passes
 * this form and the arguments to the shared feh.EventManager instance. The unsaved flag lives only
 * in the title: UpdateCaption keeps an existing '*', and Modified reads it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace fe
{
    /// <summary>
    /// フロー1枚を表示・編集する MDI 子ウインドウ。
    /// 描画・マウス・キー・ドロップ・閉じる操作はすべて feh.EventManager へ渡し、エディタ本体（Core.EventListener）が処理する。
    /// </summary>
    public partial class TaskForm : Form
    {
        /// <summary>表示しているフロー</summary>
        public Core.FlowDocument Document;
        /// <summary>保存先フォルダ（プロジェクトの FlowChart フォルダ）</summary>
        public string Folder;
        /// <summary>表示倍率</summary>
        public float Zoom = 1.0f;
        /// <summary>表示の原点（ハンドモードで動かす）</summary>
        public Point Origin = new Point(0, 0);
        /// <summary>選択中のステップ</summary>
        public List<Core.FlowStep> Selection = new List<Core.FlowStep>();
        /// <summary>エラー表示中のステップ（ErrorStep）、停止中のステップ（StopStep）：無いときは -1</summary>
        public int ErrorStepID = -1;
        public int StopStepID = -1;
        /// <summary>ブレークポイントを置いたステップ</summary>
        public List<int> Breakpoints = new List<int>();
        /// <summary>元に戻す／やり直し</summary>
        public Core.cmd.CommandStack Commands = new Core.cmd.CommandStack();
        /// <summary>マウス操作中の状態（Core.vpc.TaskViewProc が使う）</summary>
        public Core.vpc.TaskViewProc.DragState Drag;

        public TaskForm(Core.FlowDocument document, string folder)
        {
            // Document must be set before UpdateCaption, which reads its Name and TaskKind.
            Document = document;
            Folder = folder;
            // Double buffering paints each pass off-screen first, avoiding flicker while the
            // editor redraws the flow.
            DoubleBuffered = true;
            // AllowDrop is required for the drag events below to be raised at all.
            AllowDrop = true;
            BackColor = Color.White;
            ClientSize = new Size(640, 480);
            UpdateCaption();
        }

        /// <summary>タイトル：名称[タスク種別]（未保存の * は Module1.MarkTaskUnsaved が付ける）</summary>
        public void UpdateCaption()
        {
            // Stays null when TaskKind matches none of the three kinds, giving a title such as
            // "Name[]".
            string type_name = null;
            if (Core.FlowDocument.TS_NORMAL == Document.TaskKind)
            {
                type_name = Resources.GetString("IDS_TS_NORMAL");
            }
            else if (Core.FlowDocument.TS_EMERGENCY_STOP == Document.TaskKind)
            {
                type_name = Resources.GetString("IDS_TS_EMERGENCY_STOP");
            }
            else if (Core.FlowDocument.TS_SUBROUTINE == Document.TaskKind)
            {
                type_name = Resources.GetString("IDS_TS_SUBROUTINE");
            }
            // The marker is read before Text is replaced, so retitling after a rename keeps a
            // pending '*'.
            bool unsaved = (0 <= Text.IndexOf("*"));
            Text = Document.Name + "[" + type_name + "]" + (unsaved ? "*" : "");
        }

        /// <summary>未保存の変更があるか（タイトルの *）</summary>
        public bool Modified
        {
            // Any '*' in the title counts, so whatever code adds or removes it controls this flag.
            get { return 0 <= Text.IndexOf("*"); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Painting is delegated after the base call, so Paint subscribers draw first and the
            // editor's drawing lands on top.
            feh.EventManager.Instance.TaskPaint(this, e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            feh.EventManager.Instance.TaskMouseDown(this, e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            feh.EventManager.Instance.TaskMouseMove(this, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            feh.EventManager.Instance.TaskMouseUp(this, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            feh.EventManager.Instance.TaskMouseDoubleClick(this, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            feh.EventManager.Instance.TaskMouseWheel(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            feh.EventManager.Instance.TaskKeyDown(this, e);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            // The Effect chosen here and in DragOver decides whether a drop is allowed; left at
            // None, DragDrop is not raised.
            feh.EventManager.Instance.TaskDragEnter(this, e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            feh.EventManager.Instance.TaskDragOver(this, e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            feh.EventManager.Instance.TaskDragDrop(this, e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            feh.EventManager.Instance.TaskActivated(this, e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            feh.EventManager.Instance.TaskResize(this, e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // The base call raises FormClosing first, so the editor sees any Cancel set by
            // subscribers and can set Cancel itself to keep the window open.
            feh.EventManager.Instance.TaskClosing(this, e);
        }
    }
}
