/*
 * Searches every *.output file in one directory, reading each line as a "key=value" record field.
 * Context keys (taskID, partsNo, stepID, kind, comment) are remembered as they pass and decide how
 * later name lines are interpreted. Hits for a search word or a memory number, limited to the
 * chosen categories, gather in a per-file pending list that drops duplicate texts. A next_f line
 * turns each pending hit into a SearchItem with the category label, matched text, file name,
 * comment, task ID and step. At the start of every Search call, MakeSearchNameList rebuilds lookup
 * tables from the ProjectManager's units; the touch-panel table rewrites memName hits as
 * "[panel][nnnn]name".
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NX2K_Project_Navigator.Search {
  public class Searcher {
    /// <summary>
    /// Categories the caller puts in the target list; every hit is tagged with one of them, and
    /// AddResultList turns it into a display label from Msg.
    /// </summary>
    public enum SearchTarget {
      UM = 0, USM, Timer, IO, AD, DA,  Axis, CNT, SCI, TP, COMMENT, UP,
    }
    /// <summary>
    /// Display labels stored in the first slot of every pending match entry, one per SearchTarget
    /// value.
    /// </summary>
    private static class Msg {
      public const string ﾕｰｻﾞﾒﾓﾘ = "ﾕｰｻﾞﾒﾓﾘ";
      public const string 文字列ﾒﾓﾘ = "文字列ﾒﾓﾘ";
      public const string ﾀｲﾏｰ = "ﾀｲﾏｰ";
      public const string I_O = "I/O";
      public const string A_D = "A/D";
      public const string D_A = "D/A";
      public const string 軸 = "軸";
      public const string CNT = "CNT";
      public const string SCI = "SCI";
      public const string ﾀｯﾁﾊﾟﾈﾙ = "ﾀｯﾁﾊﾟﾈﾙ";
      public const string ｺﾒﾝﾄ = "ｺﾒﾝﾄ";
      public const string ﾌﾟﾛｸﾞﾗﾑ = "ﾌﾟﾛｸﾞﾗﾑ";
    }

    ProjectManager m_projectManager;
    /// <summary>
    /// One entry per named input or output bit of every IO board. No counts bits across boards,
    /// starting at 1.
    /// </summary>
    private List<SearchName> SearchNameList_IObit;
    /// <summary>
    /// One entry per touch-panel memory. Parent holds the panel name and No the memory's dictionary
    /// key; memName lines are looked up here.
    /// </summary>
    private List<SearchName> SearchNameList_TP;

    /// <summary>
    /// Name record shared by both lookup tables; Unit and Board record where the name came from.
    /// </summary>
    private class SearchName {
      public int Unit;
      public int Board;
      public string Parent;
      public string Name;
      public int No;
      public SearchName(int unit, int board, string parent, string name, int no) {
        this.Unit = unit;
        this.Board = board;
        this.Parent = parent;
        this.Name = name;
        this.No = no;
      }
    }

    public Searcher(ProjectManager pm) {
      m_projectManager = pm;
    }

    /// <summary>
    /// An empty searchWord turns off text matching, and a searchNo of zero or less turns off number
    /// matching. With both off, only the partsNo 999 comment path and nothing else can add results.
    /// </summary>
    public List<SearchItem> Search(string searchWord, int searchNo, string searchDir, List<SearchTarget> target) {
      List<SearchItem> resultFileList = new List<SearchItem>();
      // A missing directory gives an empty list, and the lookup tables are left as they were.
      if (!Directory.Exists(searchDir))
        return resultFileList;
      // Rebuilt on every call so the tables reflect the project as it is now, not as it was at an
      // earlier search.
      MakeSearchNameList();

      //outputファイルごと
      string[] fileList = Directory.GetFiles(searchDir, "*.output", System.IO.SearchOption.TopDirectoryOnly);
      foreach (string fileName in fileList) {
        // FileShare.ReadWrite lets the file be read even while another process has it open for
        // writing.
        FileStream fin = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        using (StreamReader sr = new StreamReader(fin)) {

        string comment = string.Empty;
        // partsNo and kind start at -1, so no parts-specific or kind-specific branch fires until a
        // partsNo= or kind= line has been read in this file.
        int partsNo = -1;
        int kind = -1;
        // If no stepID line comes before next_f, the step reported is 1.
        int step = 1;
        List<uint> taskID = new List<uint>();
        // Pending hits for the current record. Each entry is {category label, matched text}; they
        // are flushed at next_f, or at once for a partsNo 999 comment.
        List<string[]> match = new List<string[]>();
        //IOビット名を取得するためのスロット番号
        int tempSlotNo = 0;
        string tempChName = "";
        string tempTpName = "";
        // Drops the directory and the last seven characters (".output"); for example
        // "C:\p\main.output" gives "main".
        string  name = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1, fileName.Length - (fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1) - 7);

        //各行
        while (!sr.EndOfStream) {
          string line = sr.ReadLine();
          if (line.Contains("Status=61")) {
            comment = "aaaa";
          }

          if (line.StartsWith("taskID=")) {
            // Replaces the task ID list for every hit that follows in this file, until the next
            // taskID line.
            getTaskID(line, out taskID);
            continue;
          }
          if (line.StartsWith("partsNo=")) { //パーツNo.取得
            getValue(line, out partsNo);
            continue;
          }
          if (line.StartsWith("stepID=")) {
            getValue(line, out step);
            continue;
          }
          if (line.StartsWith("kind=")) { //区分取得
            getValue(line, out kind);
            continue;
          }

          //IOビット
          if (line.StartsWith("bitName=")) {
            if (target.Contains(SearchTarget.IO)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord))
                AddResultList(ref match, SearchTarget.IO, tempChName);
            }
            continue;
          }
          if (line.StartsWith("portName=")) {
            if (target.Contains(SearchTarget.IO)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord))
                AddResultList(ref match, SearchTarget.IO, tempChName);
            }
            continue;
          }
          //軸
          if (line.StartsWith("axisName=")) {
            if (target.Contains(SearchTarget.Axis)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord))
                AddResultList(ref match, SearchTarget.Axis, tempChName);
            }
            continue;
          }

          //チャンネル名
          if (line.StartsWith("chName=")) {
            // What a chName line means depends on the last partsNo read. Parts not listed,
            // including the initial -1, fall to default and the line is skipped.
            switch ((NX_Fit_Lib.Data.StepData.PARTS_NO)partsNo) {

              //移行、補間、JUMP、CALL、終了、戻る、ﾎﾟｲﾝﾀ戻る、サブルーチン戻る
              case NX_Fit_Lib.Data.StepData.PARTS_NO.END:
              // END and P_SUB channel names are never searched.
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SUB:
                continue;

              //A/D条件設定、A/D平均化処理開始、A/D平均化処理停止
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AD_PRESET:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_AD_VAL:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.J_AD_VAL:
                if (!target.Contains(SearchTarget.AD))
                  continue;
                getValue(line, out tempChName);
                if (searchWord != string.Empty && tempChName.Contains(searchWord))
                  AddResultList(ref match, SearchTarget.AD, tempChName);
                continue;

              // D/A条件設定、D/A平均化処理開始、D/A平均化処理停止、D/A条件変更、D/A波形演算
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_OUT_DA:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SLOPE_DA:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SLOPE_STOP_DA:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_DA_VAL:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.J_DA_VAL:
                if (!target.Contains(SearchTarget.DA))
                  continue;
                getValue(line, out tempChName);
                if (searchWord != string.Empty && tempChName.Contains(searchWord))
                  AddResultList(ref match, SearchTarget.DA, tempChName);
                continue;

              // CNT設定、CNT計測開始、CNT計測停止
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_WRITE_CNT_VAL:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_GET_CNT_VAL:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.J_CNT_VAL:
                if (!target.Contains(SearchTarget.CNT))
                  continue;
                getValue(line, out tempChName);
                if (searchWord != string.Empty && tempChName.Contains(searchWord))
                  AddResultList(ref match, SearchTarget.CNT, tempChName);
                continue;

              // 通信開始、1文字送信、
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_SEND:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_GET_DATA:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_DATA_CLEAR:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_GET_RECEIVE_COUNT:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.J_SCI_RECEIVE_COUNT:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.J_SCI_EMG:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.P_SCI_GET_EMG:
              case NX_Fit_Lib.Data.StepData.PARTS_NO.J_SCI_CHECK_SENT:
                if (!target.Contains(SearchTarget.SCI))
                  continue;
                getValue(line, out tempChName);
                if (searchWord != string.Empty && tempChName.Contains(searchWord))
                  AddResultList(ref match, SearchTarget.SCI, tempChName);
                continue;

              default:
                continue;
            }
          }

          //タッチパネル文字名
          if (line.StartsWith("tpName=")) {
            if (target.Contains(SearchTarget.TP)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                AddResultList(ref match, SearchTarget.TP, tempChName);
              }
              tempTpName = tempChName;
            }
            continue;
          }
          //タッチパネルメモ
          else if (line.StartsWith("memName=")) {
            if (target.Contains(SearchTarget.TP)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                // On a word hit, the first table entry with the same panel and memory name
                // rewrites the text as "[panel][nnnn]name". For example, panel "TP1", No 12 and
                // name "Start" give "[TP1][0012]Start". With no such entry, the raw name is added.
                foreach (SearchName sn in SearchNameList_TP) {
                  if ((sn.Parent == tempTpName) && (sn.Name == tempChName)) {
                    tempChName = "[" + tempTpName + "]";
                    tempChName += "[" + string.Format("{0:D4}", sn.No) + "]" + sn.Name;
                    break;
                  }
                }
                AddResultList(ref match, SearchTarget.TP, tempChName);
              }
              // Number search: the first entry with the same panel and name decides. The hit is
              // added only when its No equals searchNo, and the loop stops at that entry either
              // way.
              if (searchNo > 0) {
                foreach (SearchName sn in SearchNameList_TP) {
                  if ((sn.Parent == tempTpName) && (sn.Name == tempChName)) {
                    if (sn.No == searchNo) {
                      tempChName = "[" + tempTpName + "]";
                      tempChName += "[" + string.Format("{0:D4}", sn.No) + "]" + sn.Name;
                      AddResultList(ref match, SearchTarget.TP, tempChName);
                    }
                    break;
                  }
                }
              }
            }
            continue;
          }


          //プログラム名
          else if (line.StartsWith("taskName=") || line.StartsWith("srName=")) {
            if (target.Contains(SearchTarget.UP)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord))
                AddResultList(ref match, SearchTarget.UP, tempChName);
            }
            continue;
          }
          //タイマー名
          else if (line.StartsWith("timerName=")) {
            if (target.Contains(SearchTarget.Timer)) {
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord))
                AddResultList(ref match, SearchTarget.Timer, tempChName);
            }
            continue;
          }
          //ﾕｰｻﾞﾒﾓﾘ
          else if (partsNo == 0x5e && line.StartsWith("value=")) {
            if (target.Contains(SearchTarget.UM)) {
              //文字の方で部分一致した場合
              getValue(line, out tempChName);
              if (searchWord != string.Empty && tempChName.Contains(searchWord))
                AddResultList(ref match, SearchTarget.UM, tempChName);
              //文字の方で部分一致しなかった場合
              if (searchNo > 0) {
                // A number hit is a substring test on "@" or "$" followed by the digits. So
                // searchNo 5 matches "@5" and also "@50".
                if (tempChName.Contains("@" + searchNo) || tempChName.Contains("$" + searchNo)) {
                  AddResultList(ref match, SearchTarget.UM, tempChName);
                }
                else
                {
                  // Otherwise the project's user-memory table gives the name stored under that
                  // number, and the value text must contain it. A missing key or an empty name
                  // adds nothing.
                  if (m_projectManager.Unit.GetHandleUserMemory().ContainsKey((uint)searchNo))
                  {
                    string um = m_projectManager.Unit.GetHandleUserMemory()[(uint)searchNo].Name;
                    if (um != string.Empty && tempChName.Contains(um))
                      AddResultList(ref match, SearchTarget.UM, tempChName);
                  }
                }
              }
            }
            continue;
          }
          else if (line.StartsWith("umName=")) { //【代入】【BCD変換】【HEX変換】【比較】【2進演算】【文字列処理】【四則演算】
            // Under partsNo 0x79 with kind 1, umName goes to the string-memory category; every
            // other umName line counts as user memory.
            if (partsNo == 0x79 && kind == 1) {//【文字列処理】==>文字列ﾒﾓﾘ
              if (target.Contains(SearchTarget.USM)) {
                // getUM splits "key=[nnnnnnn]label" into the seven-digit number and the label.
                // When the line does not fit, it yields -1 and an empty string, so neither test
                // can hit.
                getUM(line, out tempChName, out tempSlotNo);
                if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                  // The hit is stored with its number in front, zero-padded to seven digits: slot
                  // 42 with label "Cnt" becomes "[0000042]Cnt".
                  tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                  AddResultList(ref match, SearchTarget.USM, tempChName);
                }

                if ((searchNo > 0) && (tempSlotNo == searchNo)) {
                  tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                  AddResultList(ref match, SearchTarget.USM, tempChName);
                }
              }
            }
            else {
              if (target.Contains(SearchTarget.UM)) {
                getUM(line, out tempChName, out tempSlotNo);
                if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                  tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                  AddResultList(ref match, SearchTarget.UM, tempChName);
                }

                if ((searchNo > 0) && (tempSlotNo == searchNo)) {
                  tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                  AddResultList(ref match, SearchTarget.UM, tempChName);
                }
              }
            }
            continue;
          }
          else if (Regex.IsMatch(line, "mmName\\d?=") || Regex.IsMatch(line, "string\\d?=") || ((line.StartsWith("value1=")) && (partsNo == 0x8a))) { //同報通信で使われている
            if ((kind == 1) && (target.Contains(SearchTarget.USM))) {//文字列ﾒﾓﾘ
              getUM(line, out tempChName, out tempSlotNo);
              if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                AddResultList(ref match, SearchTarget.USM, tempChName);
              }
              if (searchNo > 0 && tempSlotNo == searchNo) {
                tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                AddResultList(ref match, SearchTarget.USM, tempChName);
              }
            }
            else if ((kind == 2) && (target.Contains(SearchTarget.UM))) {//ﾕｰｻﾞﾒﾓﾘ
              getUM(line, out tempChName, out tempSlotNo);
              if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                AddResultList(ref match, SearchTarget.UM, tempChName);
              }
              if (searchNo > 0 && tempSlotNo == searchNo) {
                tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                AddResultList(ref match, SearchTarget.UM, tempChName);
              }
            }
            continue;
          }
          else if (Regex.IsMatch(line, @".+=\[\d\d\d\d\d\d\d\]")) {
            if (target.Contains(SearchTarget.UM)) {
              getUM(line, out tempChName, out tempSlotNo);
              if (searchWord != string.Empty && tempChName.Contains(searchWord)) {
                tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                AddResultList(ref match, SearchTarget.UM, tempChName);
              }
              if (searchNo > 0 && tempSlotNo == searchNo) {
                tempChName = "[" + tempSlotNo.ToString("D7") + "]" + tempChName;
                AddResultList(ref match, SearchTarget.UM, tempChName);
              }
            }
            continue;
          }

          //コメント
          else if (line.StartsWith("comment=")) {
            // The comment is stored whatever the targets are, because it is attached to every hit
            // flushed later for this record.
            getValue(line, out comment);
            //検索対象にコメントがあればコメントで完全一致しなくても検索文字列がコメントの中にあれば結果にくわえる
            if (target.Contains(SearchTarget.COMMENT)) {
              if (searchWord != string.Empty && comment.Contains(searchWord)) {
                // A COMMENT hit always has an empty text, so AddResultList keeps at most one per
                // pending list. No entry is added while partsNo is 0.
                if (partsNo != 0x0)
                  AddResultList(ref match, SearchTarget.COMMENT, "");

                // For partsNo 999, an item is emitted at once from the first pending entry's
                // label, with empty matched text. The list is then cleared, so next_f has nothing
                // left to flush for this record.
                if (partsNo == 999) {
                  List<string> tempList = new List<string>();
                  tempList.Add(match[0][0]);
                  tempList.Add("");
                  tempList.Add(name);
                  tempList.Add(comment);
                  resultFileList.Add(new SearchItem(tempList, taskID, step));
                  match.Clear(); //次の命令文検索のためにクリア
                }
              }
            }
            continue;
          }
          else if (line.StartsWith("next_f=")) {
            while (match.Count > 0) {
              List<string> tempList = new List<string>();
              tempList.Add(match[0][0]);
              if (match[0][1] != "")
                tempList.Add(match[0][1]);
              else
                tempList.Add("");
              tempList.Add(name);
              tempList.Add(comment);
              resultFileList.Add(new SearchItem(tempList, taskID, step));
              match.RemoveAt(0);
            }
          }
        }
        }
      }
      return resultFileList;
    }

    /// <summary>
    /// Reads only the piece between the first and second '='. Text that is not a number leaves 0
    /// through TryParse, and a line without '=' gives 0.
    /// </summary>
    private void getValue(string line, out int step) {
      string[] str = line.Split('=');
      if (str.Length > 1)
        int.TryParse(str[1], out step);
      else
        step = 0;
    }
    /// <summary>
    /// Unlike the string getValue, the label here is everything after the closing bracket, and '='
    /// characters inside it are kept.
    /// </summary>
    private static void getUM(string line, out string umName, out int umNo) {
      // 検索文字列によっては@????にも引っかかってしまう
      Regex r = new Regex(@".+=\[(?<umNo>\d\d\d\d\d\d\d)\](?<umName>.*)");
      Match m = r.Match(line);
      if (m.Success) {
        int.TryParse(m.Groups["umNo"].Value, out umNo);
        umName = m.Groups["umName"].Value;
      }
      else {
        umNo = -1;
        umName = string.Empty;
      }
    }
    /// <summary>
    /// Keeps everything after the first '=', so values containing '=' stay whole. Escaped and real
    /// carriage returns are removed, and escaped and real line feeds become spaces: "a\nb" becomes
    /// "a b".
    /// </summary>
    private void getValue(string line, out string str) {
      string[] sp_str = line.Split('=');
      if (sp_str.Length > 1) {
        str = line.Substring(line.IndexOf("=") + 1);
        str = str.Replace("\\r", "");
        str = str.Replace("\\n", " ");
        str = str.Replace("\r", "");
        str = str.Replace("\n", " ");
      }
      else
        str = string.Empty;
    }

    //タスクIDを取得
    public void getTaskID(string line, out List<uint> task) {
      task = new List<uint>();
      uint temp;
      string[] str = line.Split('=');
      string strID = string.Join("", str[1].Split('-'));
      for (int i = 0; i < 4; i++) {
        uint.TryParse(strID.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out temp);
        task.Add(temp);
      }
    }


    /// <summary>
    /// 検索結果リストに追加する（同じ文字列は追加しない）
    /// </summary>
    private void AddResultList(ref List<string[]> list, SearchTarget target, string text) {
      // Duplicates are found by text alone, so the same text under a second category is dropped
      // too.
      for (int i = 0; i < list.Count; i++) {
        if (list[i][1] == text)
          return;
      }
      string[] temp = new string[2];

      switch (target) {
      case SearchTarget.UM:
        temp[0] = Msg.ﾕｰｻﾞﾒﾓﾘ;
        break;
      case SearchTarget.USM:
        temp[0] = Msg.文字列ﾒﾓﾘ;
        break;
      case SearchTarget.Timer:
        temp[0] = Msg.ﾀｲﾏｰ;
        break;
      case SearchTarget.IO:
        temp[0] = Msg.I_O;
        break;
      case SearchTarget.AD:
        temp[0] = Msg.A_D;
        break;
      case SearchTarget.DA:
        temp[0] = Msg.D_A;
        break;
      case SearchTarget.Axis:
        temp[0] = Msg.軸;
        break;
      case SearchTarget.CNT:
        temp[0] = Msg.CNT;
        break;
      case SearchTarget.SCI:
        temp[0] = Msg.SCI;
        break;
      case SearchTarget.TP:
        temp[0] = Msg.ﾀｯﾁﾊﾟﾈﾙ;
        break;
      case SearchTarget.COMMENT:
        temp[0] = Msg.ｺﾒﾝﾄ;
        break;
      case SearchTarget.UP:
        temp[0] = Msg.ﾌﾟﾛｸﾞﾗﾑ;
        break;
      // A value with no label leaves the list unchanged.
      default:
        return;
      }
      temp[1] = text;
      list.Add(temp);
    }

    /// <summary>
    /// 検索用名前リストを作成する
    /// </summary>
    private void MakeSearchNameList() {
      // New lists replace the old ones, so entries from an earlier search never carry over.
      SearchNameList_IObit = new List<SearchName>();
      SearchNameList_TP = new List<SearchName>();

      // board_num counts only IO boards, across all units in order, so bit numbers keep rising
      // from unit to unit. For example, bit 3 of the second IO board gets 1*16+3+1 = 20.
      int board_num = 0;
      // Units are numbered from 1 to UnitNum inclusive.
      for (int i = 1; i <= m_projectManager.UnitNum; i++) {
        NX2K_Project_Navigator.BoardInformation.Unit unit = m_projectManager.Unit.GetHandleUnit(i);
        for (int j = 0; j < unit.boardList.Count; j++) {
          NX2K_Project_Navigator.BoardInformation.ExtensionBoard board = unit.GetHandleBoard(j);
          if (board is NX2K_Project_Navigator.BoardInformation.IOBoard) {
            SetSearchNameList_IO((NX2K_Project_Navigator.BoardInformation.IOBoard)board, board_num);
            board_num++;
          }
        }
        for (int j = 0; j < unit.touchPanelList.Count; j++) {
          SetSearchNameList_TP(unit.touchPanelList[j]);
        }
      }
      return;
    }

    private void SetSearchNameList_IO(NX2K_Project_Navigator.BoardInformation.IOBoard board, int board_num) {
      List<string> pList = board.GetPropertyNameList();
      // Each board has 16 bit slots, and an input bit and an output bit with the same index share
      // one No. Keys the board does not expose are skipped.
      for (int i = 0; i < 16; i++) {
        string tempKey = "in_bit" + i.ToString("D2") + "Name";
        if (pList.Contains(tempKey)) {
          string tempLabel = (string)board.GetProperty("in_bit" + i.ToString("D2") + "Name");
          SearchNameList_IObit.Add(new SearchName(board.UnitID, board.BoardID, "", tempLabel, board_num * 16 + i + 1));
        }
        tempKey = "out_bit" + i.ToString("D2") + "Name";
        if (pList.Contains(tempKey)) {
          string tempLabel = (string)board.GetProperty("out_bit" + i.ToString("D2") + "Name");
          SearchNameList_IObit.Add(new SearchName(board.UnitID, board.BoardID, "", tempLabel, board_num * 16 + i + 1));
        }
      }
    }

    private void SetSearchNameList_TP(NX2K_Project_Navigator.BoardInformation.TouchPanel board) {
      System.Collections.Generic.Dictionary<int, NX2K_Project_Navigator.BoardInformation.TouchPanelMemory> mems = board.UserMemories;
      // The UserMemories key becomes No, and it is what memName number searches compare with
      // searchNo.
      foreach(int i in mems.Keys){
        string tempLabel = mems[i].Name;
        SearchNameList_TP.Add(new SearchName(board.UnitID, board.TouchPanelID, board.Name, tempLabel, i));
      }
    }
  }
}
