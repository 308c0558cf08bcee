namespace FlowTaskExecuteLib
{
    /// <summary>
    /// Sizes of the value arrays of manual-operation commands (CtrlCommandEventArgs).
    /// </summary>
    public static class EX_Kind
    {
        /// <summary>Axis command: the nine values DW_MonitorDebugger reads for P1/P4 boards.</summary>
        public const int AXIS = 9;

        /// <summary>No command (no values).</summary>
        public const int END = 0;
    }
}
