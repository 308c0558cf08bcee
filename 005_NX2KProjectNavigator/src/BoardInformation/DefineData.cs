/*
 * Names the tags and attributes used by the extension-board definitions in UnitData.xml, gathered
 * in one enum under a static class.
 */
namespace NX2K_Project_Navigator.BoardInformation
{
    /// <summary>
    /// UnitData.xml の定義
    /// </summary>
    public static class DefineData
    {
        /// <summary>
        /// 拡張ボード情報のXMLタグ名・属性名
        /// </summary>
        public enum XmlTag
        {
            FunctionBoard,
            BoardType,
            UnitNo,
            BoardNo,
            Property,
            Name,
            Type,
        }
    }
}
