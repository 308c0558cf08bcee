using System.Collections.Generic;
using System.Windows.Forms;

namespace NX2K_Project_Navigator
{
    /// <summary>
    /// Shared device limits, ID ranges and analog range labels.
    /// </summary>
    public static class NX2KLibrary
    {
        private static class Msg
        {
            /// <summary>
            /// レンジ
            /// </summary>
            public const string レンジ０Ｖ５Ｖ = "０Ｖ～＋５Ｖ";
            /// <summary>
            /// レンジ
            /// </summary>
            public const string レンジ０Ｖ１０Ｖ = "０Ｖ～＋１０Ｖ";
            /// <summary>
            /// レンジ
            /// </summary>
            public const string レンジ５Ｖ５Ｖ = "－５Ｖ～＋５Ｖ";
            /// <summary>
            /// レンジ
            /// </summary>
            public const string レンジ１０Ｖ１０Ｖ = "－１０Ｖ～＋１０Ｖ";
            /// <summary>
            /// レンジ
            /// </summary>
            public const string 電流０ｍＡ２０ｍＡ = "０ｍＡ～＋２０ｍＡ";
        }

        /// <summary>
        /// CTL-1に入力可能な最新のファーム
        /// </summary>
        public const int FirmVersion_U = 4932;

        /// <summary>
        /// CTL-1に入力可能な最古のファーム
        /// </summary>
        public const int FirmVersion_L = 4928;

        /// <summary>
        /// ファームによるプロジェクトの性質No
        /// </summary>
        /// <remarks>FirmVersion_Uを増やしたらこのプロパティも同時に増やすこと</remarks>
        public const int CorrespondFirmNo = 5;


        /// <summary>
        /// 拡張ユニットの最小ID
        /// </summary>
        public const int MIN_UNIT_ID = 1;
        /// <summary>
        /// 拡張ユニットの最大ID
        /// </summary>
        public const int MAX_UNIT_ID = 64;

        /// <summary>
        /// 拡張ボードの最小ID
        /// </summary>
        public const int MIN_BOARD_ID = 1;
        /// <summary>
        /// 拡張ボードの最大ID
        /// </summary>
        public const int MAX_BOARD_ID = 8;

        /// <summary>
        /// TPの最小ID
        /// </summary>
        public const int MIN_TP_ID = MIN_UNIT_ID;
        /// <summary>
        /// TPの最大ID
        /// </summary>
        public const int MAX_TP_ID = 2;
        /// <summary>
        /// 通信ポートの最小ポート番号
        /// </summary>
        public const int MIN_TP_PORT_NUMBER = 0;
        /// <summary>
        /// 通信ポートの最大ポート番号
        /// </summary>
        public const int MAX_TP_PORT_NUMBER = 65535;

        /// <summary>
        /// FITユーザ空間の最小アドレス
        /// </summary>
        public const int FIT_USM_MIN_ADRS = 1;

        /// <summary>
        /// ユニットに対する、ユーザサンプリングメモリの個数
        /// </summary>
        public const int USM_NUMBER_PER_UNIT = 100;

        /// <summary>
        /// サンプリングメモリの最小ID
        /// </summary>
        public const int MIN_SAMPLING_MEMORY_ID = 0x1E8480;

        /// <summary>
        /// サンプリングメモリの最大ID
        /// </summary>
        public const int MAX_SAMPLING_MEMORY_ID = 0x1E8480;

        /// <summary>
        /// ユーザタイマーの最小ID
        /// </summary>
        public const int MIN_TIMER_ID = 0;

        /// <summary>
        /// ユニットに対する、ユーザタイマ領域の個数
        /// </summary>
        public const int UT_NUMBER_PER_UNIT = 100;

        /// <summary>
        /// アナログ入力ボードのレンジ区分
        /// </summary>
        public enum INPUT_RANE
        {
            /// <summary>
            /// ０Ｖ～＋５Ｖ
            /// </summary>
            V0_P5,
            /// <summary>
            /// ０Ｖ～＋１０Ｖ
            /// </summary>
            V0_P10,
            /// <summary>
            /// －５Ｖ～＋５Ｖ
            /// </summary>
            VM5_P5,
            /// <summary>
            /// －１０Ｖ～＋１０Ｖ
            /// </summary>
            VM10_P10,
            /// <summary>
            /// ０ｍＡ～＋２０ｍＡ
            /// </summary>
            V0_P20 = 15,
        }
        /// <summary>
        /// アナログ入力ボードのレンジ区分の表示コンテンツ
        /// </summary>
        public static Dictionary<INPUT_RANE, string> ADInputRangeData = new Dictionary<INPUT_RANE, string>
        {
            { INPUT_RANE.V0_P5, Msg.レンジ０Ｖ５Ｖ },
            { INPUT_RANE.V0_P10, Msg.レンジ０Ｖ１０Ｖ },
            { INPUT_RANE.VM5_P5, Msg.レンジ５Ｖ５Ｖ },
            { INPUT_RANE.VM10_P10, Msg.レンジ１０Ｖ１０Ｖ },
            { INPUT_RANE.V0_P20, Msg.電流０ｍＡ２０ｍＡ },
        };

        /// <summary>
        /// アナログ出力ボードのレンジ区分
        /// </summary>
        public static Dictionary<INPUT_RANE, string> DAInputRangeData = new Dictionary<INPUT_RANE, string>
        {
            { INPUT_RANE.V0_P5, Msg.レンジ０Ｖ５Ｖ },
            { INPUT_RANE.V0_P10, Msg.レンジ０Ｖ１０Ｖ },
            { INPUT_RANE.VM5_P5, Msg.レンジ５Ｖ５Ｖ },
            { INPUT_RANE.VM10_P10, Msg.レンジ１０Ｖ１０Ｖ },
        };
    }
}
