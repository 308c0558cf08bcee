namespace NX2K_Project_Navigator.UI
{
    public partial class DW_DBG_P4
    {
        /// <summary>
        /// Index of each monitor value of one axis, in the order DW_MonitorDebugger builds them
        /// (axis index, then the values of ProjectManager.GetMoniInfo_Axis). TOTAL_ALM is the count.
        /// </summary>
        private enum BUFF_ENTY
        {
            CH_NO,
            POS_CNT,
            FEED_CNT,
            STATUS,
            EMG,
            DCNT_ALM,
            IMP_ALM,
            PN_ALM,
            MN_ALM,
            ORGN_SEN,
            S_ON_O,
            ARM_CLR_O,
            BRK_CLR_O,
            D_CLR_O,
            TOTAL_ALM,
        }

        /// <summary>
        /// Index of each value of an axis command, in the layout DW_MonitorDebugger reads for
        /// "P1"/"P4" boards: [0] command, [1][2] speeds, [3]-[5] modes and time, [6] distance,
        /// [7] output switch, [8] origin return direction.
        /// </summary>
        private enum DI_BUFF
        {
            cmd_type,
            init_spd,
            spd,
            acc_mode,
            acc_set_mode,
            acc_tim,
            inchi,
            temp,
            org_dir,
        }

        /// <summary>
        /// Size of the command returned when the input cannot be read; it carries no board name,
        /// so no command is sent.
        /// </summary>
        private enum ERROR_CODE
        {
            OK,
            ERROR_INPUT,
        }
    }
}
