/*
 * Edits a start code as four two-character parts, each picked from a drop-down list. The
 * constructor splits the given string into pairs and preselects the matching items. The OK button
 * rebuilds the code by concatenating the four combo texts and sets m_result to 1. The return
 * button sets m_result to -1 and leaves the code unchanged.
 */
using System;
using System.Windows.Forms;

namespace NX2K_Project_Navigator.UI
{
  public partial class FormNaviSCIBoardInfo8 : FormNavi
  {
    private static class Msg
    {
      internal const string ユニットID__拡張ボードID__前 = "ユニットID";
      internal const string ユニットID__拡張ボードID__中 = "\u3000拡張ボードID";
      internal const string ユニットID__拡張ボードID__後 = "";
    }

    private string m_startCode;

    public string StartCode
    {
      get { return m_startCode; }
    }

    public FormNaviSCIBoardInfo8(
      int unitID,
      int boardID,
      int ch,
      string startCode)
    {
      InitializeComponent();

      label3.Text = Msg.ユニットID__拡張ボードID__前 + unitID + Msg.ユニットID__拡張ボードID__中 + boardID + Msg.ユニットID__拡張ボードID__後;
      label1.Text = label1.Text.Replace("CH1", "CH" + ch);

      m_startCode = startCode;
      // A pair is read only when the string is long enough, so a shorter code leaves the later
      // boxes unselected; for example, "\\s\\r" (four characters) selects index 1 in box 1 and
      // index 10 in box 2.
      if (2 <= startCode.Length) comboBox_startCode1.SelectedIndex = GetComboBoxSelectedIndex(startCode[0] + startCode[1].ToString());
      if (4 <= startCode.Length) comboBox_startCode2.SelectedIndex = GetComboBoxSelectedIndex(startCode[2] + startCode[3].ToString());
      if (6 <= startCode.Length) comboBox_startCode3.SelectedIndex = GetComboBoxSelectedIndex(startCode[4] + startCode[5].ToString());
      if (8 <= startCode.Length) comboBox_startCode4.SelectedIndex = GetComboBoxSelectedIndex(startCode[6] + startCode[7].ToString());
    }

    private void button_ok_Click(object sender, EventArgs e)
    {
      // m_modified is only ever set to true here and is never cleared.
      if (m_startCode != comboBox_startCode1.Text + comboBox_startCode2.Text + comboBox_startCode3.Text + comboBox_startCode4.Text) m_modified = true;
      m_startCode = comboBox_startCode1.Text + comboBox_startCode2.Text + comboBox_startCode3.Text + comboBox_startCode4.Text;
      m_result = 1;
    }

    private void button_return_Click(object sender, EventArgs e)
    {
      m_result = -1;
    }

    private int GetComboBoxSelectedIndex(string str)
    {
      int result = 0;
      // Any pair not listed, including an empty part, maps to index 0, the first item in the list.
      switch (str)
      {
        case "\\s": result = 1; break;
        case "\\e": result = 2; break;
        case "\\0": result = 3; break;
        case "\\a": result = 4; break;
        case "\\b": result = 5; break;
        case "\\t": result = 6; break;
        case "\\n": result = 7; break;
        case "\\v": result = 8; break;
        case "\\f": result = 9; break;
        case "\\r": result = 10; break;
      }
      return result;
    }
  }
}
