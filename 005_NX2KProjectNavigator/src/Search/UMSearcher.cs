/*
 * Searches only user memory in the same *.output files. Every line whose value holds a bracketed
 * seven-digit number is checked against the word and against the number. At each next_f line, one
 * SearchItem whose single string reads "label : file - comment" is emitted for each kind of match
 * that occurred. Only the last matching label of a record is kept, and a record that matches both
 * word and number yields two identical items.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace NX2K_Project_Navigator.Search {

  /// <summary>
  /// ﾕｰｻﾞﾒﾓﾘの検索
  /// </summary>
  internal static class UMSearcher {
    public static List<SearchItem> SearchUM(string searchWord, int searchNo, string searchDir) {
      //結果格納用
      List<SearchItem> resultFileList = new List<SearchItem>();

      //ディレクトリが存在しない場合は何もしないで終了
      if (!Directory.Exists(searchDir))
        return resultFileList;

      //outputファイルのリストを作成
      string[] fileList = Directory.GetFiles(searchDir, "*.output", System.IO.SearchOption.TopDirectoryOnly);

      //outputファイルごとに処理
      foreach (string fileName in fileList) {
        // temp1 holds the last matched label, temp2 the latest comment, and temp3 the label just
        // parsed, later reused for the result text.
        string temp1 = string.Empty,
               name,
               temp2 = string.Empty,
               temp3 = string.Empty;
        int slotNo = -1,
            step = 1;
        bool matchName = false;
        bool matchNo = false;
        List<uint> taskID = new List<uint>();

        FileStream fin = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        StreamReader sr = new StreamReader(fin);

        //z:に置いた場合file:///の後に表示されるせいで
        //ファイル名に/が入っているとnameが正しく表示されないので対策
        //任意でファイル指定してできた場合は大丈夫なはずなので対策しない
        name = fileName.Substring(fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1, fileName.Length - (fileName.LastIndexOf(Path.DirectorySeparatorChar) + 1) - 7);

        while (!sr.EndOfStream) {
          string line = sr.ReadLine();

          if (Regex.IsMatch(line, ".+=\\[\\d\\d\\d\\d\\d\\d\\d\\]")) { //以下のパラメータはすべてumNameに引っかかるので分けて後処理する
            //【代入】【四則演算】ﾕｰｻﾞﾒﾓﾘ            文字ﾗﾍﾞﾙ
            //【BCD変換】BCDﾃﾞｰﾀ  「    」ﾕｰｻﾞﾒﾓﾘ   文字ﾗﾍﾞﾙ
            //【HEX変換】16進ﾃﾞｰﾀ 「    」ﾕｰｻﾞﾒﾓﾘ   文字ﾗﾍﾞﾙ
            //【比較】【2進演算】【文字列処理】ﾕｰｻﾞﾒﾓﾘ 文字ﾗﾍﾞﾙ

            getUM(line, ref temp3, ref slotNo);
            if (searchWord != string.Empty && temp3.Contains(searchWord)) {
              matchName = true;
              temp1 = temp3;
            }
            //検索文字が数値(ﾕｰｻﾞﾒﾓﾘ番号)の場合、部分一致でも表示
            if (searchNo > 0 && slotNo == searchNo) {
              matchNo = true;
              temp1 = temp3;
            }
          }
          else if (line.StartsWith("stepID=")) {
            getValue(line, out step);
          }
          else if (line.StartsWith("comment=")) {
            getValue(line, out temp2);
          }
          else if (line.StartsWith("taskID=")) {
            getTaskID(line, out taskID);
          }
          else if (line.StartsWith("next_f=")) {
            // temp1 and temp2 are not cleared after a record, so a record without its own comment
            // shows the previous one. For example, "Cnt : main - start" might be produced.
            temp3 = temp1 + " : " + name + " - " + temp2;
            if (matchName) {
              resultFileList.Add(new SearchItem(new List<string>(new string[] { temp3 }), taskID, step));
              matchName = false;
            }
            if (matchNo) {
              resultFileList.Add(new SearchItem(new List<string>(new string[] { temp3 }), taskID, step));
              matchNo = false;
            }
          }
        }
        sr.Close();
      }//foreach
      return resultFileList;
    }

    private static void getValue(string line, out int step) {
      string[] str = line.Split('=');
      if (str.Length > 1)
        int.TryParse(str[1], out step);
      else
        step = 0;
    }
    /// <summary>
    /// Because the parameters are ref, a line that does not fit leaves the caller's values as they
    /// were.
    /// </summary>
    private static void getUM(string line, ref string umName, ref int umNo) {
      Regex r;
      Match m;     // 検索文字列によっては@????にも引っかかってしまう
      r = new Regex(@".+=\[(?<umNo>\d\d\d\d\d\d\d)\](?<umName>.*)");
      m = r.Match(line);
      if (m.Success) {
        int.TryParse(m.Groups["umNo"].Value, out umNo);
        umName = m.Groups["umName"].Value;
      }
    }
    private static void getValue(string line, out string str) {
      string[] sp_str = line.Split('=');
      if (sp_str.Length > 1) {
        // Only the text between the first and second '=' is kept, so "comment=a=b" gives "a".
        str = line.Split('=')[1];
        str = str.Replace("\\r", "");
        str = str.Replace("\\n", " ");
        str = str.Replace("\r", "");
        str = str.Replace("\n", " ");
      }
      else
        str = string.Empty;
    }
    /// <summary>
    /// Removes the hyphens and parses four groups of eight hex digits. A failed group becomes 0,
    /// and fewer than 32 digits make Substring throw.
    /// </summary>
    private static void getTaskID(string line, out List<uint> task) {
      task = new List<uint>();
      uint t;
      string[] str = line.Split('=');
      string strID = string.Join("", str[1].Split('-'));
      for (int i = 0; i < 4; i++) {
        uint.TryParse(strID.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out t);
        task.Add(t);
      }
    }
  }
}
