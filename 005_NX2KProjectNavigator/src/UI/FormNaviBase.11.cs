using System.Windows.Forms;

using NX2K_Project_Navigator.BoardInformation;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.UI
{
    public partial class FormNaviBase : Form
    {
        /// <summary>
        /// Serial board setup steps. Each setting has a working value (odd) followed by its _WAIT
        /// value (even, one higher), so the wait state of step n is always n + 1.
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_SCI
        {
            /// <summary>
            /// Zero means no setup step is running; the other two progress enums share this value.
            /// </summary>
            STANDBY = 0,                   //停止中、STOP

            CHn_USE = 1,                   //設定中、Seting
            CHn_USE_WAIT = 2,              //設定中、Wating

            CHn_NAME = 3,                  //設定中、Seting
            CHn_NAME_WAIT = 4,             //設定中、Wating

            DATA_KIND = 5,                 //設定中、Seting
            DATA_KIND_WAIT = 6,            //設定中、Wating

            BAUD_RATE = 7,                 //設定中、Seting
            BAUD_RATE_WAIT = 8,            //設定中、Wating

            DATA_LENGTH = 9,               //設定中、Seting
            DATA_LENGTH_WAIT = 10,          //設定中、Wating

            STOP_BIT = 11,                  //設定中、Seting
            STOP_BIT_WAIT = 12,             //設定中、Wating

            PARITY = 13,                    //設定中、Seting
            PARITY_WAIT = 14,               //設定中、Wating

            START_CODE = 15,                //設定中、Seting
            START_CODE_WAIT = 16,           //設定中、Wating

            END_CODE = 17,                  //設定中、Seting
            END_CODE_WAIT = 18,             //設定中、Wating

        };

        /// <summary>
        /// Digital I/O board setup steps, using the same odd working and even waiting numbering as
        /// the serial enum.
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_IO
        {
            STANDBY = 0,                   //停止中、STOP

            PORT_NAME = 1,                   //設定中、Seting
            PORT_NAME_WAIT = 2,              //設定中、Wating

            IN_BIT_NAME = 3,                  //設定中、Seting
            IN_BIT_NAME_WAIT = 4,             //設定中、Wating

            FILTER_USE = 5,                 //設定中、Seting
            FILTER_USE_WAIT = 6,            //設定中、Wating

            FILTER_TIME = 7,                 //設定中、Seting
            FILTER_TIME_WAIT = 8,            //設定中、Wating

            OUT_BIT_NAME = 9,               //設定中、Seting
            OUT_BIT_NAME_WAIT = 10,          //設定中、Wating

            OUT_EMG = 11,                  //設定中、Seting
            OUT_EMG_WAIT = 12,             //設定中、Wating
        };

        /// <summary>
        /// Analog output board setup steps. The numbers overlap those of the other boards, so a
        /// stored value only has meaning alongside its board type.
        /// </summary>
        public enum PROGRESS_STATUS_BOARD_DA
        {
            STANDBY = 0,                   //停止中、STOP

            CHn_USE = 1,                   //設定中、Seting
            CHn_USE_WAIT = 2,              //設定中、Wating

            CHn_NAME = 3,                  //設定中、Seting
            CHn_NAME_WAIT = 4,             //設定中、Wating

            SCALE = 5,                 //設定中、Seting
            SCALE_WAIT = 6,            //設定中、Wating

            UNIT = 7,                 //設定中、Seting
            UNIT_WAIT = 8,            //設定中、Wating

            EMG_OUT_VAL_RETAIN = 9,               //設定中、Seting
            EMG_OUT_VAL_RETAIN_WAIT = 10,          //設定中、Wating

            EMG_OUT_VAL = 11,                 //設定中、Seting
            EMG_OUT_VAL_WAIT = 12,          //設定中、Wating
        };

        public delegate void dlgDataChange();

        public delegate void dlgConnect();

        public delegate void dlgSaveBoardConf(NX2K_Project_Navigator.BoardInformation.ExtensionBoard brd);

        /// <summary>
        /// Returns whether the target control or step should be enabled.
        /// </summary>
        public delegate bool dlgEnable();

        /// <summary>
        /// The result reports whether loading succeeded; naviPrgData must be assigned even when it
        /// returns false.
        /// </summary>
        public delegate bool dlgLoadProgress(out NaviProgressData naviPrgData);

        public delegate bool dlgSaveProgress(NaviProgressData naviPrgData);

        public delegate NX_Fit_Lib.Data.UnitInfo[] dlgGetBoardData();

        public delegate bool dlgIsPrjOpen();

        /// <summary>
        /// Follows the standard (sender, args) event pattern so handlers can be attached as events.
        /// </summary>
        public delegate void dlg_createProject(object sender, createNewProjectEventArgs e);
    }
}
