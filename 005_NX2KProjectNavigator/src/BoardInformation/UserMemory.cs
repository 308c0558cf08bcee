/*
 * Holds one user-memory entry's name, initial value and comment, together with three linked
 * addresses. FitAddress is the primary address: assigning it goes through SetFitAddress, which
 * gets the unit index and NX2K address from UMInfo.GetUMAdrsOnNX2K and stores all three. UnitID
 * and NX2KAddress can also be set directly, which leaves FitAddress unchanged.
 */
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator.BoardInformation
{
    public class UserMemory
    {
        private uint _fitAddress;

        public enum KIND
        {
            NONVOLATILE, //不揮発性Flash
            VOLATILE     //揮発性、スタートアップで参照しない
        }

        /// <summary>
        /// NX2K側のアドレスを計算するインデックス番号
        /// </summary>
        public int UnitID { get; set; }
        /// <summary>
        /// Fitにあわせたアドレス
        /// </summary>
        public uint FitAddress
        {
            get { return _fitAddress; }
            set { SetFitAddress(value); }
        }
        /// <summary>
        /// Flashへの出力時に参照するプロパティ
        /// NX2K側に保存するアドレス。(Fitと少し変換方法が違う)
        /// </summary>
        public uint NX2KAddress { get; set; }
        public string Name { get; set; }
        public double InitialValue { get; set; }
        public string Comment { get; set; }
        public string Prefix
        {
            // D5 only pads to at least five digits, so address 42 gives um00042 and 1000001 gives
            // um1000001.
            get { return "um" + FitAddress.ToString("D5"); }
        }

        public UserMemory Clone()
        {
            // Every field is a value type or a string, so the shallow copy shares no mutable state
            // with the original.
            return (UserMemory)this.MemberwiseClone();
        }

        /// <summary>
        /// Fitと同じアドレス配置を使ったアクセスをしたい時に使用すする
        /// </summary>
        /// <param name="fitUMAddress"></param>
        public void SetFitAddress(uint fitUMAddress)
        {
            uint calcAdrs;
            uint calcID;
            UMInfo.GetUMAdrsOnNX2K(fitUMAddress, out calcID, out calcAdrs);

            this.UnitID = (int)calcID;
            this.NX2KAddress = calcAdrs;

            this._fitAddress = fitUMAddress;
        }
    }
}
