/*
 * Pairs a part name with its parameter dictionary; the one-argument constructor starts with an
 * empty dictionary, while the two-argument one keeps the caller's instance by reference.
 */
namespace NX_Fit_Lib.Data
{
    // パーツデータ定義クラス
    public class PartsData
    {
        /// <summary>
        /// 名称（パーツ名）
        /// </summary>
        public string Name;
        /// <summary>
        /// パラメータ　データ辞書
        /// </summary>
        public ParamLibrary ParamLibrary = new ParamLibrary();

        public PartsData(string _name)
        {
            Name = _name;
        }
        public PartsData(string _name, ParamLibrary _ParamDic)
        {
            Name = _name;
            ParamLibrary = _ParamDic;
        }
    }
}
