/*
 * Event data for one control command on a board channel: unit, board, board name and channel
 * number, plus parallel arrays of every channel's value and its display comment. ToString renders
 * all of it as multi-line text.
 */
using System;

namespace NX2K_Project_Navigator.UI
{
  /// <summary>
  /// コントロールコマンドのイベント引数
  /// CtrlCommandEventArgsクラス
  /// </summary>
  public class CtrlCommandEventArgs : EventArgs
  {
    /// <summary>
    /// 所属する装置のUnitNo取得
    /// </summary>
    public int UnitID { get; set; }

    /// <summary>
    /// 所属する拡張ポートのBoardNo取得
    /// </summary>
    public int BoardID { get; set; }

    /// <summary>
    /// ユニット位置付きボード名取得
    /// </summary>
    public string BoardName { get; set; }

    /// <summary>
    /// チャンネル番号
    /// </summary>
    public int ChNo { get; set; }

    /// <summary>
    /// コントロールコマンドの全チャンネル値配列
    /// </summary>
    public object[] Values { get; set; }

    /// <summary>
    /// コントロールコマンドの全チャンネル値の表示文字列配列
    /// </summary>
    public string[] ValueComments { get; set; }


    /// <summary>
    /// コントロールコマンドのイベント引数のコンストラクタ
    /// </summary>
    public CtrlCommandEventArgs(int n)
    {
      // Both arrays are sized n, so Values[i] pairs with ValueComments[i]; ToString indexes both
      // with the same i.
      Values = new object[n];
      ValueComments = new string[n];
    }

    public override string ToString()
    {
      string eventDetail = string.Empty;

      eventDetail += "CtrlCommandEventArgs\r\n";
      eventDetail += string.Format("UnitNo    = {0}\r\n", UnitID);
      eventDetail += string.Format("BoardNo   = {0}\r\n", BoardID);
      eventDetail += string.Format("BoardName = {0}\r\n", BoardName);

      eventDetail += "\r\n";

      eventDetail += string.Format("ChNo = {0}\r\n", ChNo);

      // Each value gets its own line, followed by an indented line holding its comment; a null
      // value or comment prints as empty.
      for (int i = 0; i < Values.Length; i++) {
        eventDetail += string.Format("Values[{0}] = {1}\r\n\t//{2}\r\n", i, Values[i], ValueComments[i]);
      }

      return eventDetail;
    }
  }
}
