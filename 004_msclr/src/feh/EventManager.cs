/*
 * Acts as one shared relay between Windows Forms event sources and the code that reacts to them. A
 * caller invokes a public method such as TaskMouseDown, which passes its arguments to a protected
 * raise_ method. That method copies the matching event's delegate into a local and, if it is not
 * null, invokes it with the same arguments. The Task region carries form and control events, and
 * the Main region carries tool, timer, window-message, settings, save and tool-strip-position
 * traffic. Several Main entries act as queries, returning bool results or filling ref parameters,
 * and fall back to false or leave the ref values unchanged when nothing has subscribed. A handler
 * only sees raises that happen after it subscribes, so subscribing must come first.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace feh
{
    /// <summary>
    /// Every event here has a public method that forwards to a protected raise_ method, so a
    /// derived class could raise the same events without going through the public methods.
    /// </summary>
    public class EventManager
    {
        /// <summary>
        /// Created once, when the type is first used; publishers and subscribers must use this same
        /// object for raised events to reach the handlers.
        /// </summary>
        public static EventManager Instance = new EventManager();

        /// <summary>
        /// Being private, the constructor lets no other code create a second relay, so handlers
        /// attached to Instance are the only ones these methods reach.
        /// </summary>
        private EventManager()
        {
        }

        #region Task
        public event FormClosingEventHandler OnTaskClosing;

        /// <summary>
        /// The signature matches FormClosingEventHandler, so a form's FormClosing can be wired
        /// straight to this method; subscribers receive the same args object, so setting e.Cancel
        /// in a handler affects the closing form.
        /// </summary>
        public void TaskClosing(object sender, FormClosingEventArgs e)
        {
            raise_OnTaskClosing(sender, e);
        }

        protected void raise_OnTaskClosing(object value0, FormClosingEventArgs value1)
        {
            // Copying the event into a local first means a subscriber removed on another thread
            // between the null check and the call cannot turn the invocation into a null
            // dereference.
            FormClosingEventHandler handler = OnTaskClosing;
            // With no subscribers the raise does nothing and no exception is thrown; all raise_
            // methods in this class follow this shape.
            if (handler != null)
                handler(value0, value1);
        }

        public event EventHandler OnTaskActivated;

        public void TaskActivated(object sender, EventArgs e)
        {
            raise_OnTaskActivated(sender, e);
        }

        protected void raise_OnTaskActivated(object value0, EventArgs value1)
        {
            EventHandler handler = OnTaskActivated;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// The ScrollEventArgs object is shared with subscribers, so a handler that changes
        /// NewValue changes it for the control that raised the scroll.
        /// </summary>
        public event ScrollEventHandler OnTaskScroll;

        public void TaskScroll(object sender, ScrollEventArgs e)
        {
            raise_OnTaskScroll(sender, e);
        }

        protected void raise_OnTaskScroll(object value0, ScrollEventArgs value1)
        {
            ScrollEventHandler handler = OnTaskScroll;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// The PaintEventArgs Graphics belongs to the paint pass in progress, so subscribers should
        /// draw synchronously inside their handler and not keep the object.
        /// </summary>
        public event PaintEventHandler OnTaskPaint;

        public void TaskPaint(object sender, PaintEventArgs e)
        {
            raise_OnTaskPaint(sender, e);
        }

        protected void raise_OnTaskPaint(object value0, PaintEventArgs value1)
        {
            PaintEventHandler handler = OnTaskPaint;
            if (handler != null)
                handler(value0, value1);
        }

        public event EventHandler OnTaskResize;

        public void TaskResize(object sender, EventArgs e)
        {
            raise_OnTaskResize(sender, e);
        }

        protected void raise_OnTaskResize(object value0, EventArgs value1)
        {
            EventHandler handler = OnTaskResize;
            if (handler != null)
                handler(value0, value1);
        }

        public event MouseEventHandler OnTaskMouseDoubleClick;

        public void TaskMouseDoubleClick(object sender, MouseEventArgs e)
        {
            raise_OnTaskMouseDoubleClick(sender, e);
        }

        protected void raise_OnTaskMouseDoubleClick(object value0, MouseEventArgs value1)
        {
            MouseEventHandler handler = OnTaskMouseDoubleClick;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Drag events pass the caller's DragEventArgs through unchanged, so a handler that sets
        /// e.Effect reports the accepted drop effect back to the drag source.
        /// </summary>
        public event DragEventHandler OnTaskDragDrop;

        public void TaskDragDrop(object sender, DragEventArgs e)
        {
            raise_OnTaskDragDrop(sender, e);
        }

        protected void raise_OnTaskDragDrop(object value0, DragEventArgs value1)
        {
            DragEventHandler handler = OnTaskDragDrop;
            if (handler != null)
                handler(value0, value1);
        }

        public event DragEventHandler OnTaskDragEnter;

        public void TaskDragEnter(object sender, DragEventArgs e)
        {
            raise_OnTaskDragEnter(sender, e);
        }

        protected void raise_OnTaskDragEnter(object value0, DragEventArgs value1)
        {
            DragEventHandler handler = OnTaskDragEnter;
            if (handler != null)
                handler(value0, value1);
        }

        public event DragEventHandler OnTaskDragOver;

        public void TaskDragOver(object sender, DragEventArgs e)
        {
            raise_OnTaskDragOver(sender, e);
        }

        protected void raise_OnTaskDragOver(object value0, DragEventArgs value1)
        {
            DragEventHandler handler = OnTaskDragOver;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Drag leave carries no drag data, only plain EventArgs, unlike the other three drag
        /// events.
        /// </summary>
        public event EventHandler OnTaskDragLeave;

        public void TaskDragLeave(object sender, EventArgs e)
        {
            raise_OnTaskDragLeave(sender, e);
        }

        protected void raise_OnTaskDragLeave(object value0, EventArgs value1)
        {
            EventHandler handler = OnTaskDragLeave;
            if (handler != null)
                handler(value0, value1);
        }

        public event EventHandler OnTaskMouseEnter;

        public void TaskMouseEnter(object sender, EventArgs e)
        {
            raise_OnTaskMouseEnter(sender, e);
        }

        protected void raise_OnTaskMouseEnter(object value0, EventArgs value1)
        {
            EventHandler handler = OnTaskMouseEnter;
            if (handler != null)
                handler(value0, value1);
        }

        public event MouseEventHandler OnTaskMouseDown;

        public void TaskMouseDown(object sender, MouseEventArgs e)
        {
            raise_OnTaskMouseDown(sender, e);
        }

        protected void raise_OnTaskMouseDown(object value0, MouseEventArgs value1)
        {
            MouseEventHandler handler = OnTaskMouseDown;
            if (handler != null)
                handler(value0, value1);
        }

        public event MouseEventHandler OnTaskMouseMove;

        public void TaskMouseMove(object sender, MouseEventArgs e)
        {
            raise_OnTaskMouseMove(sender, e);
        }

        protected void raise_OnTaskMouseMove(object value0, MouseEventArgs value1)
        {
            MouseEventHandler handler = OnTaskMouseMove;
            if (handler != null)
                handler(value0, value1);
        }

        public event MouseEventHandler OnTaskMouseUp;

        public void TaskMouseUp(object sender, MouseEventArgs e)
        {
            raise_OnTaskMouseUp(sender, e);
        }

        protected void raise_OnTaskMouseUp(object value0, MouseEventArgs value1)
        {
            MouseEventHandler handler = OnTaskMouseUp;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Wheel movement arrives in e.Delta; subscribers read it from the same MouseEventArgs the
        /// control produced.
        /// </summary>
        public event MouseEventHandler OnTaskMouseWheel;

        public void TaskMouseWheel(object sender, MouseEventArgs e)
        {
            raise_OnTaskMouseWheel(sender, e);
        }

        protected void raise_OnTaskMouseWheel(object value0, MouseEventArgs value1)
        {
            MouseEventHandler handler = OnTaskMouseWheel;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Because the KeyEventArgs instance is shared, a subscriber that sets e.Handled or
        /// e.SuppressKeyPress marks the key for the originating control too.
        /// </summary>
        public event KeyEventHandler OnTaskKeyDown;

        public void TaskKeyDown(object sender, KeyEventArgs e)
        {
            raise_OnTaskKeyDown(sender, e);
        }

        protected void raise_OnTaskKeyDown(object value0, KeyEventArgs value1)
        {
            KeyEventHandler handler = OnTaskKeyDown;
            if (handler != null)
                handler(value0, value1);
        }

        #endregion

        #region Main
        public delegate void DraggerShowPartParamEventHandler(object sender, int x, int y);

        /// <summary>
        /// Unlike the Task events, the Main events do not each mirror a single control event;
        /// several use delegate types declared right beside them.
        /// </summary>
        public event EventHandler OnMainToolChanged;
        public void MainToolChanged(object sender, EventArgs e)
        {
            raise_OnMainToolChanged(sender, e);
        }

        protected void raise_OnMainToolChanged(object value0, EventArgs value1)
        {
            EventHandler handler = OnMainToolChanged;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Has the EventHandler shape of a timer Tick, so a timer can be wired straight to MainTick
        /// to fan periodic work out to subscribers.
        /// </summary>
        public event EventHandler OnMainTick;
        public void MainTick(object sender, EventArgs e)
        {
            raise_OnMainTick(sender, e);
        }

        protected void raise_OnMainTick(object value0, EventArgs value1)
        {
            EventHandler handler = OnMainTick;
            if (handler != null)
                handler(value0, value1);
        }

        public event FormClosingEventHandler OnMainClosing;
        public void MainClosing(object sender, FormClosingEventArgs e)
        {
            raise_OnMainClosing(sender, e);
        }

        protected void raise_OnMainClosing(object value0, FormClosingEventArgs value1)
        {
            FormClosingEventHandler handler = OnMainClosing;
            if (handler != null)
                handler(value0, value1);
        }

        public event EventHandler OnMainResize;
        public void MainResize(object sender, EventArgs e)
        {
            raise_OnMainResize(sender, e);
        }

        protected void raise_OnMainResize(object value0, EventArgs value1)
        {
            EventHandler handler = OnMainResize;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Window messages pass by reference, so a handler can set m.Result or other fields and the
        /// caller sees the change after MainWndProc returns.
        /// </summary>
        public event WndProcEventHandler OnMainWndProc;
        public delegate void WndProcEventHandler(ref Message m);
        public void MainWndProc(ref Message m)
        {
            raise_OnMainWndProc(ref m);
        }

        /// <summary>
        /// With several subscribers, each one runs in turn on the same Message, so later handlers
        /// see changes made by earlier ones.
        /// </summary>
        protected void raise_OnMainWndProc(ref Message value0)
        {
            WndProcEventHandler handler = OnMainWndProc;
            if (handler != null)
                handler(ref value0);
        }


        /// <summary>
        /// The bool is marked to marshal as a single byte when this delegate crosses into native
        /// code.
        /// </summary>
        public event SetInquireStartupSettingEventHandler OnSetInquireStartup;
        public delegate void SetInquireStartupSettingEventHandler(
            [MarshalAs(UnmanagedType.U1)] bool data);
        public void SetInquireStartupSetting(
            [MarshalAs(UnmanagedType.U1)] bool data)
        {
            raise_OnSetInquireStartup(data);
        }

        protected void raise_OnSetInquireStartup(
            [MarshalAs(UnmanagedType.U1)] bool value0)
        {
            SetInquireStartupSettingEventHandler handler = OnSetInquireStartup;
            if (handler != null)
                handler(value0);
        }

        /// <summary>
        /// A query event: the subscriber supplies the value, and GetInquireStartupSetting returns
        /// it to the caller.
        /// </summary>
        public event GetInquireStartupSettingEventHandler OnGetInquireStartup;
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool GetInquireStartupSettingEventHandler();
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetInquireStartupSetting()
        {
            return raise_OnGetInquireStartup();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected bool raise_OnGetInquireStartup()
        {
            // When more than one handler is attached, each runs but only the last one's return
            // value comes back, as with any multicast delegate that returns a value.
            GetInquireStartupSettingEventHandler handler = OnGetInquireStartup;
            if (handler != null)
                return handler();
            // With no subscriber the answer is false, so callers cannot tell "no handler" apart
            // from a handler that answered false.
            return false;
        }

        /// <summary>
        /// Follows the same query pattern as OnGetInquireStartup: the last subscriber's result is
        /// returned, or false when none is attached.
        /// </summary>
        public event GetAutoOpenParamWndEventHandler OnGetAutoOpenParamWnd;
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool GetAutoOpenParamWndEventHandler();
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetAutoOpenParamWnd()
        {
            return raise_OnGetAutoOpenParamWnd();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected bool raise_OnGetAutoOpenParamWnd()
        {
            GetAutoOpenParamWndEventHandler handler = OnGetAutoOpenParamWnd;
            if (handler != null)
                return handler();
            return false;
        }

        /// <summary>
        /// Returns the subscriber's answer; with nothing attached CheckModified yields false.
        /// </summary>
        public event CheckModifiedEventHandler OnCheckModified;
        [return: MarshalAs(UnmanagedType.U1)]
        public delegate bool CheckModifiedEventHandler();
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CheckModified()
        {
            return raise_OnCheckModified();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        protected bool raise_OnCheckModified()
        {
            CheckModifiedEventHandler handler = OnCheckModified;
            if (handler != null)
                return handler();
            return false;
        }

        /// <summary>
        /// This delegate type is shared with OnCallbackResetEdit, so one parameterless method can
        /// subscribe to both.
        /// </summary>
        public event CallbackEditEventHandler OnCallbackEdit;
        public delegate void CallbackEditEventHandler();
        public void CallbackEdit()
        {
            raise_OnCallbackEdit();
        }

        protected void raise_OnCallbackEdit()
        {
            CallbackEditEventHandler handler = OnCallbackEdit;
            if (handler != null)
                handler();
        }

        public event CallbackEditEventHandler OnCallbackResetEdit;
        public void CallbackResetEdit()
        {
            raise_OnCallbackResetEdit();
        }

        protected void raise_OnCallbackResetEdit()
        {
            CallbackEditEventHandler handler = OnCallbackResetEdit;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Takes no arguments, so subscribers get no sender and must act on state they already
        /// hold.
        /// </summary>
        public event EditPrgTopMostEventHandler OnEditPrgTopMost;
        public delegate void EditPrgTopMostEventHandler();
        public void EditPrgTopMost()
        {
            raise_OnEditPrgTopMost();
        }

        protected void raise_OnEditPrgTopMost()
        {
            EditPrgTopMostEventHandler handler = OnEditPrgTopMost;
            if (handler != null)
                handler();
        }

        /// <summary>
        /// Has the same parameters as EventHandler but is a separate type: a method group converts
        /// to it, but an existing EventHandler delegate instance cannot be added directly.
        /// </summary>
        public event SaveAllPrgEventHandler OnSaveAllPrg;
        public delegate void SaveAllPrgEventHandler(object sender, EventArgs e);
        public void SaveAllPrg(object sender, EventArgs e)
        {
            raise_OnSaveAllPrg(sender, e);
        }

        protected void raise_OnSaveAllPrg(object value0, EventArgs value1)
        {
            SaveAllPrgEventHandler handler = OnSaveAllPrg;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Shares SaveAllPrgEventHandler with OnSaveAllPrg, so the same method can handle both
        /// raises.
        /// </summary>
        public event SaveAllPrgEventHandler OnSaveAllPrgEX;

        public void SaveAllPrgEX(object sender, EventArgs e)
        {
            raise_OnSaveAllPrgEX(sender, e);
        }

        protected void raise_OnSaveAllPrgEX(object value0, EventArgs value1)
        {
            SaveAllPrgEventHandler handler = OnSaveAllPrgEX;
            if (handler != null)
                handler(value0, value1);
        }

        /// <summary>
        /// Passes an index plus x and y by value; handlers receive the three numbers in that order
        /// and nothing comes back.
        /// </summary>
        public event SetPosEventHandler OnSetToolStripPos;
        public delegate void SetPosEventHandler(int index, int x, int y);
        public void SetToolStripPos(int index, int x, int y)
        {
            raise_OnSetToolStripPos(index, x, y);
        }

        protected void raise_OnSetToolStripPos(int value0, int value1, int value2)
        {
            SetPosEventHandler handler = OnSetToolStripPos;
            if (handler != null)
                handler(value0, value1, value2);
        }

        /// <summary>
        /// The ref parameters let the subscriber write the position back to the caller. With no
        /// subscriber, x and y keep whatever the caller put in, so a caller passing x = 10, y = 20
        /// gets 10 and 20 back; callers should start them at usable defaults.
        /// </summary>
        public event GetPosEventHandler OnGetToolStripPos;
        public delegate void GetPosEventHandler(int index, ref int x, ref int y);
        public void GetToolStripPos(int index, ref int x, ref int y)
        {
            raise_OnGetToolStripPos(index, ref x, ref y);
        }

        protected void raise_OnGetToolStripPos(int value0, ref int value1, ref int value2)
        {
            // With several handlers, each receives the x and y left by the previous one, and the
            // values left by the last handler are what reach GetToolStripPos's caller.
            GetPosEventHandler handler = OnGetToolStripPos;
            if (handler != null)
                handler(value0, ref value1, ref value2);
        }

        /// <summary>
        /// Parameterless like OnEditPrgTopMost; a call with no subscribers does nothing.
        /// </summary>
        public event OpenAllPrgEventHandler OnOpenAllPrg;
        public delegate void OpenAllPrgEventHandler();
        public void OpenAllPrg()
        {
            raise_OnOpenAllPrg();
        }

        protected void raise_OnOpenAllPrg()
        {
            OpenAllPrgEventHandler handler = OnOpenAllPrg;
            if (handler != null)
                handler();
        }
        #endregion
    }
}
