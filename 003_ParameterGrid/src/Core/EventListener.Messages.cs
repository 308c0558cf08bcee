/*
 * Exchanges text messages with the navigator window over WM_COPYDATA. OnMainWndProc unpacks each
 * incoming UTF-16 string, remembers the sender's window in m_navigator and passes the text to
 * Receive. Receive dispatches on the first space-separated word, then repaints every task window
 * and refreshes the menu. Send writes replies to m_navigator, or, before anything has arrived, to
 * the first open form from another assembly. ShowStep finds or opens the flow whose task ID
 * matches, ignoring hyphens and case, selects the step and scrolls it into view; the stop and
 * error marks it helps set are reset by ClearMarks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using fe;

namespace Core
{
    /// <summary>
    /// ナビゲータとのメッセージ（WM_COPYDATA の UTF-16 文字列、wParam は送り手のウインドウ）
    /// 受信：ModifiedReq, EditorEndReq, MergeInputDiffReq, Run, DebugStart, DebugEnd, StopStep, ErrorStep, ErrorStepClear, B
    /// 送信：ModifiedRes, EditorEnd, DebugStartRes, ShowSearch, ChangeTaskID, B / C（ブレークポイント）, Jump
    /// </summary>
    public unsafe partial class EventListener
    {
        /// <summary>最後に送った文字列（ナビゲータのウインドウが分からず送れなかったものも含む）</summary>
        public string LastSent;

        void OnMainWndProc(ref Message m)
        {
            // Any other message returns untouched, so only WM_COPYDATA reaches Receive.
            if (m.Msg != WM_COPYDATA)
            {
                return;
            }
            COPYDATASTRUCT cds = (COPYDATASTRUCT)m.GetLParam(typeof(COPYDATASTRUCT));
            // The text is read from lpData up to its terminating null; cbData is not consulted.
            string message = Marshal.PtrToStringUni(cds.lpData);
            // A zero wParam keeps the navigator window already known, so replies still go to the
            // last sender that named itself.
            if (m.WParam != IntPtr.Zero)
            {
                m_navigator = m.WParam;
            }
            Receive(message);
        }

        /// <summary>ナビゲータからの1通</summary>
        public void Receive(string message)
        {
            // The kind is the text before the first space, or the whole message when there is none
            // ("Run" stays "Run"). Kinds not listed fall through the switch and still get the
            // repaint below.
            string kind = message.Split(' ')[0];
            switch (kind)
            {
                case "ModifiedReq":
                    // The reply wraps OnCheckModified's result in brackets, e.g. "ModifiedRes [" +
                    // result + "]".
                    Send("ModifiedRes [" + OnCheckModified() + "]");
                    break;
                case "EditorEndReq":
                    // ナビゲータは先に ModifiedReq で保存を済ませている：保存を聞かずに閉じる
                    Send("EditorEnd");
                    foreach (TaskForm t in Tasks)
                    {
                        t.Text = t.Text.Replace("*", "");
                        t.Close();
                    }
                    m_main_form.Close();
                    // Return rather than break: the windows are closing, so the repaint and menu
                    // update after the switch are skipped.
                    return;
                case "MergeInputDiffReq":
                    MergeInputDiff();
                    break;
                case "DebugStart":
                    IsDebugging = true;
                    Send("DebugStartRes [OK]");
                    break;
                case "DebugEnd":
                    IsDebugging = false;
                    ClearMarks();
                    break;
                case "Run":
                    ClearMarks();
                    break;
                case "StopStep":
                    {
                        // StopStep [親タスク] [タスク] [ステップ]
                        string parent = "", current = "", step = "";
                        // ParseStepPath fills the parent task, current task and step; only the
                        // current task and step are used to show the stop position.
                        if (Module1.ParseStepPath(message, ref parent, ref current, ref step))
                        {
                            TaskForm task = ShowStep(current, step);
                            // The mark is set only when ShowStep found or opened the task; it
                            // returns null otherwise.
                            if (task != null) task.StopStepID = int.Parse(step);
                        }
                    }
                    break;
                case "ErrorStep":
                    {
                        // ErrorStep [タスク] [ステップ]
                        string uuid = "", step = "";
                        // The kind word is cut off first so only the bracketed task and step
                        // remain to parse.
                        if (Module1.ParseUuidAndStep(message.Substring(kind.Length), ref uuid, ref step))
                        {
                            // ClearMarks resets both marks on every task, so this error step
                            // becomes the only mark shown.
                            ClearMarks();
                            TaskForm task = ShowStep(uuid, step);
                            if (task != null) task.ErrorStepID = int.Parse(step);
                        }
                    }
                    break;
                case "ErrorStepClear":
                    ClearMarks();
                    break;
                case "B":
                    {
                        // B [タスク]：そのフローを開いて手前に
                        Match match = Regex.Match(message, "\\[(.*?)\\]");
                        if (match.Success) ShowStep(match.Groups[1].Value, null);
                    }
                    break;
            }
            // Every handled kind except EditorEndReq ends here, so changed marks and debug state
            // appear at once.
            foreach (TaskForm t in Tasks)
            {
                t.Invalidate();
            }
            UpdateMenu();
        }

        /// <summary>ナビゲータへ送る</summary>
        public void Send(string message)
        {
            // Stored before the target check, so LastSent holds the message even when it can't be
            // delivered.
            LastSent = message;
            IntPtr target = m_navigator;
            if (target == IntPtr.Zero)
            {
                // まだ何も受け取っていない：同じプロセスのナビゲータのメインウインドウ（エディタ以外の最初のフォーム）
                foreach (Form f in Application.OpenForms)
                {
                    // Fallback target: the first open form that is not the editor's main form and
                    // whose type comes from another assembly than EventListener.
                    if (f != m_main_form && f.GetType().Assembly != typeof(EventListener).Assembly)
                    {
                        target = f.Handle;
                        break;
                    }
                }
            }
            // With no window found, the message is dropped and only LastSent keeps it.
            if (target == IntPtr.Zero)
            {
                return;
            }
            COPYDATASTRUCT cds = new COPYDATASTRUCT();
            // StringToHGlobalUni adds a terminating null, which cbData counts: "EditorEnd" has 9
            // characters, so (9 + 1) * 2 = 20 bytes.
            cds.lpData = Marshal.StringToHGlobalUni(message);
            cds.cbData = (uint)((message.Length + 1) * 2);
            try
            {
                // SendMessage returns only after the receiver has handled the message, so the
                // buffer is freed after it was read; wParam carries the main form's handle for the
                // reply.
                SendMessage(target, WM_COPYDATA, m_main_form.Handle, ref cds);
            }
            finally
            {
                Marshal.FreeHGlobal(cds.lpData);
            }
        }

        /// <summary>
        /// Lets IDs written with or without hyphens, or in either case, compare equal: "AB-cd" and
        /// "abcd" both give "abcd".
        /// </summary>
        static string NormalizeID(string uuid)
        {
            return uuid.Replace("-", "").ToLowerInvariant();
        }

        /// <summary>タスクIDのフローを開いて手前に出し、ステップを選ぶ</summary>
        TaskForm ShowStep(string uuid, string step_id)
        {
            TaskForm task = null;
            // The loop has no break, so if several open windows match, the last one is used.
            foreach (TaskForm t in Tasks)
            {
                if (NormalizeID(t.Document.TaskID) == NormalizeID(uuid)) task = t;
            }
            // Only when no open window matches are the .design files directly under m_project
            // loaded and compared; the first match is opened.
            if (task == null && Directory.Exists(m_project))
            {
                foreach (string path in Directory.GetFiles(m_project, "*.design"))
                {
                    try
                    {
                        if (NormalizeID(FlowDocument.Load(path).TaskID) == NormalizeID(uuid))
                        {
                            task = OpenTaskFile(path);
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        // 読めないファイルは飛ばす
                    }
                }
            }
            if (task == null)
            {
                return null;
            }
            task.Activate();
            int id;
            // Non-numeric or unknown step IDs leave the selection unchanged, but the task is still
            // activated and returned.
            if (step_id != null && int.TryParse(step_id, out id) && task.Document.Find(id) != null)
            {
                FlowStep step = task.Document.Find(id);
                task.Selection.Clear();
                task.Selection.Add(step);
                // 見えている範囲（MDI の枠の内側）に無ければ、ステップが左上に来るように表示の原点を動かす
                System.Drawing.Rectangle view = task.ClientRectangle;
                // Inside an MDI parent, the visible area is the task's client rectangle cut down
                // to the parent's client area, converted through screen coordinates into the
                // task's own coordinates.
                if (task.Parent != null) view.Intersect(task.RectangleToClient(task.Parent.RectangleToScreen(task.Parent.ClientRectangle)));
                System.Drawing.Rectangle b = vpc.TaskViewProc.Bounds(step);
                // The step's bounds are placed with ToScreen and scaled by Zoom; the origin moves
                // only if the step is not wholly inside the visible area.
                if (!view.Contains(new System.Drawing.Rectangle(vpc.TaskViewProc.ToScreen(task, b.Location), System.Drawing.Size.Round(new System.Drawing.SizeF(b.Width * task.Zoom, b.Height * task.Zoom)))))
                {
                    // Puts the step GRID pixels in from the view's top-left corner: with view.X =
                    // 0, step.X = 400 and Zoom = 0.5, Origin.X = GRID - 200.
                    task.Origin = new System.Drawing.Point(view.X + vpc.TaskViewProc.GRID - (int)(step.X * task.Zoom), view.Y + vpc.TaskViewProc.GRID - (int)(step.Y * task.Zoom));
                }
            }
            return task;
        }

        void ClearMarks()
        {
            foreach (TaskForm t in Tasks)
            {
                // -1 means no mark in that task window.
                t.ErrorStepID = -1;
                t.StopStepID = -1;
            }
        }

        /// <summary>ブレークポイントの設定（B）／解除（C）をナビゲータへ</summary>
        public void ToggleBreakpoint(TaskForm task, FlowStep step)
        {
            // Remove returns true when the ID was present, so set is true only for a new
            // breakpoint; a step with one gets it removed and sends "C [task] [step]".
            bool set = !task.Breakpoints.Remove(step.StepID);
            if (set)
            {
                task.Breakpoints.Add(step.StepID);
            }
            Send((set ? "B [" : "C [") + task.Document.TaskID + "] [" + step.StepID + "]");
        }

        void DeleteAllBreakpoints()
        {
            foreach (TaskForm t in Tasks)
            {
                // ToArray takes a snapshot, so one "C" message is sent for each breakpoint before
                // the set is cleared.
                foreach (int id in t.Breakpoints.ToArray())
                {
                    Send("C [" + t.Document.TaskID + "] [" + id + "]");
                }
                t.Breakpoints.Clear();
            }
        }

        /// <summary>次のステートメントに設定：停止中のステップから選んだステップへ</summary>
        void SetNextStatement(TaskForm task)
        {
            string id = task.Document.TaskID;
            // The task ID fills both leading fields, followed by the stopped step and the first
            // selected step; the selection must not be empty.
            Send("Jump [" + id + "] [" + id + "] [" + task.StopStepID + "] [" + task.Selection[0].StepID + "]");
        }

        /// <summary>
        /// 入力情報の差分（FlowChart\input_diff.txt：「番号 区分 名前="旧" → "新"」）を反映する：
        /// 名称が変わった入力を参照するパラメータを新しい名称にし（RenameValues）、差分ファイルを消す
        /// </summary>
        public void MergeInputDiff()
        {
            string path = Path.Combine(m_project, "input_diff.txt");
            if (!File.Exists(path))
            {
                return;
            }
            try
            {
                Dictionary<string, string> renames = new Dictionary<string, string>();
                // Matches lines such as: 3 Input Name="A" → "B"; group 1 is the old name and group
                // 2 the new one.
                Regex line_format = new Regex("^\\d+ \\S+ \\S*Name=\"(.*)\" → \"(.*)\"$");
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    Match match = line_format.Match(line);
                    // Lines with an empty old or new name are skipped; a later line for the same
                    // old name replaces an earlier one.
                    if (match.Success && match.Groups[1].Value != "" && match.Groups[2].Value != "")
                    {
                        renames[match.Groups[1].Value] = match.Groups[2].Value;
                    }
                }
                RenameValues(renames, null);
                // The diff is deleted only after the renames succeed, so the same renames are not
                // applied twice; ReadInput then reloads the input information.
                File.Delete(path);
                ReadInput();
            }
            catch (Exception ex)
            {
                // On any failure the error is shown; if it came before File.Delete, the diff file
                // stays for the next MergeInputDiffReq.
                MessageBox.Show(m_main_form, fe.Resources.GetString("IDS_MSG_ERROR_IN_MERGE_INPUT") + "\n" + ex.Message,
                    fe.Resources.GetString("IDS_FLOWCHART_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
