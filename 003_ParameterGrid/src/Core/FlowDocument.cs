/*
 * Holds one flow as a header plus a list of steps, and converts it to and from two text forms.
 * AddStep gives each new step an ID one above the current largest and fills its parameters in the
 * order ParamNames returns. RemoveStep clears any links that point at the removed step.
 * ToDesignText and FromDesignText round-trip the editor drawing as name=value lines, with each
 * step opened by a [step] line. ToOutputText writes the compiler form, where memory names get a
 * bracketed number taken from a map. Save writes the design, builds that map from input.txt,
 * writes the output, then hands the folder to FlowImageExport.Write.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NX_Fit_Lib.Data;

namespace Core
{
    /// <summary>ステップのパラメータ（kind：引数の種類 TypeBase.TYPE_KIND 0 定数／1 UM・名称／2 UM間接、名称、値）</summary>
    public class FlowParam
    {
        public string Name;
        /// <summary>
        /// Zero means a constant: ToOutputText skips the memory-number lookup for it. AddStep
        /// starts every parameter at TypeBase.DATA_KIND.IMM.
        /// </summary>
        public int Kind;
        /// <summary>
        /// Starts as empty text, not null, so both writers can concatenate it directly.
        /// </summary>
        public string Value = "";
    }

    /// <summary>フローのステップ（パーツ1個）：位置、コメント、パラメータ、接続先（next_t / next_f、未接続は -1）</summary>
    public class FlowStep
    {
        /// <summary>
        /// Other steps' NextT and NextF hold this value. AddStep keeps it unique by taking one more
        /// than the largest ID present.
        /// </summary>
        public int StepID;
        public int PartsNo;
        public int X;
        public int Y;
        public string Comment = "";
        /// <summary>
        /// -1 means unlinked. RemoveStep also writes -1 here when the target step goes away.
        /// </summary>
        public int NextT = -1;
        public int NextF = -1;
        public List<FlowParam> Params = new List<FlowParam>();
        /// <summary>プロパティ（PartProperty）：幅、高さ、文字サイズ、部位色・背景色・文字色（Color.Empty：オプションのグループの色）</summary>
        public int Width = vpc.TaskViewProc.PART_WIDTH;
        public int Height = vpc.TaskViewProc.PART_HEIGHT;
        public int FontSize = vpc.TaskViewProc.FONT_SIZE;
        /// <summary>
        /// Default is Color.Empty, which ColorText saves as an empty field and ParseColor reads
        /// back as Empty.
        /// </summary>
        public System.Drawing.Color PartColor;
        public System.Drawing.Color BackColor;
        public System.Drawing.Color TextColor;

        /// <summary>判断パーツは真・偽の2本の接続を持つ</summary>
        public bool IsJudge
        {
            // A throwaway StepData is built only to reuse its GetPartsKind classification for this
            // PartsNo.
            get { return new StepData { PartsNo = PartsNo }.GetPartsKind() == StepData.PARTS_KIND.JUDGE; }
        }

        public bool IsEnd
        {
            get { return PartsNo == (int)StepData.PARTS_NO.END; }
        }

        public string PartsName
        {
            get
            {
                PartsData data;
                // A part number missing from the library is shown as its number in text, so the
                // name is never null.
                return PartsLibrary.Data.TryGetValue((StepData.PARTS_NO)PartsNo, out data) ? data.Name : PartsNo.ToString();
            }
        }

        public FlowStep Clone()
        {
            // MemberwiseClone copies the value fields and colours but shares the Params list, so
            // the list and each FlowParam are rebuilt below; editing the clone's parameters then
            // leaves the original untouched.
            FlowStep step = (FlowStep)MemberwiseClone();
            step.Params = new List<FlowParam>();
            foreach (FlowParam p in Params)
            {
                step.Params.Add(new FlowParam { Name = p.Name, Kind = p.Kind, Value = p.Value });
            }
            return step;
        }
    }

    /// <summary>
    /// フロー（タスク）1本。保存は2つのファイル：
    /// 名称.design（エディタの図面：1行1項目の「名前=値」、ステップごとに [step] 行で始まる）と
    /// 名称.output（コンパイラ・検索・文書が読む形式、FlowchartOutputDataReader 参照）
    /// </summary>
    public class FlowDocument
    {
        /// <summary>タスク種別（FlowTaskData.TaskKind）：通常・非常停止・サブルーチン</summary>
        public const int TS_NORMAL = 0;
        public const int TS_EMERGENCY_STOP = 1;
        public const int TS_SUBROUTINE = 2;

        /// <summary>
        /// A fresh hyphenated GUID per new document. FromDesignText replaces it when the file has a
        /// taskID line.
        /// </summary>
        public string TaskID = Guid.NewGuid().ToString("D");
        public string Name = "";
        public int TaskKind;
        public int StartState;
        public int EmgState;
        /// <summary>用紙設定（FrameProperty）：用紙 0 A4／1 A3、向き 0 縦／1 横、スケール</summary>
        public int Paper;
        public int Orientation;
        public double Scale = 1.0;
        public List<FlowStep> Steps = new List<FlowStep>();

        public FlowStep Find(int step_id)
        {
            // Returns null when no step has this ID, or the first match if IDs repeat.
            return Steps.Find(s => s.StepID == step_id);
        }

        static readonly string[] s_calc1 = { "umName", "value" };
        /// <summary>
        /// Two parameters with the same name, "value", read in this order. Any lookup by name finds
        /// only the first of them.
        /// </summary>
        static readonly string[] s_calc2 = { "umName", "value", "value" };

        /// <summary>
        /// パラメータの並びが PartsLibrary の名称の並びと違うパーツ：コンパイラ（Compiler の SetParam_*）の読む順。
        /// PartsLibrary は表示用の名称の一覧（同じ名称は1つ）で、パラメータの並びではない
        /// </summary>
        static readonly Dictionary<StepData.PARTS_NO, string[]> s_param_layout = new Dictionary<StepData.PARTS_NO, string[]>
        {
            { StepData.PARTS_NO.P_CALC_ADD, s_calc2 }, { StepData.PARTS_NO.P_CALC_SUB, s_calc2 }, { StepData.PARTS_NO.P_CALC_MUL, s_calc2 },
            { StepData.PARTS_NO.P_CALC_DIV, s_calc2 }, { StepData.PARTS_NO.P_CALC_MOD, s_calc2 },
            { StepData.PARTS_NO.P_CALC_ABS, s_calc1 }, { StepData.PARTS_NO.P_CALC_SQRT, s_calc1 }, { StepData.PARTS_NO.P_CALC_SIN, s_calc1 },
            { StepData.PARTS_NO.P_CALC_COS, s_calc1 }, { StepData.PARTS_NO.P_CALC_TAN, s_calc1 }, { StepData.PARTS_NO.P_CALC_ASIN, s_calc1 },
            { StepData.PARTS_NO.P_CALC_ACOS, s_calc1 }, { StepData.PARTS_NO.P_CALC_ATAN, s_calc1 }, { StepData.PARTS_NO.P_CALC_AND, s_calc1 },
            { StepData.PARTS_NO.P_CALC_OR, s_calc1 }, { StepData.PARTS_NO.P_CALC_NOT, s_calc1 }, { StepData.PARTS_NO.P_CALC_XOR, s_calc1 },
            { StepData.PARTS_NO.P_CALC_SHIFTR, s_calc1 }, { StepData.PARTS_NO.P_CALC_SHIFTL, s_calc1 }, { StepData.PARTS_NO.P_CALC_MOVE, s_calc1 },
            { StepData.PARTS_NO.J_CALC_UM, new string[] { "judge", "umName", "value" } },
            // ドウェル：先頭の項目（コンパイラは読まない、グリッドにも出さない）と時間
            { StepData.PARTS_NO.P_TIMER_DWELL, new string[] { "name", "value" } },
            { StepData.PARTS_NO.P_GET_TIMER_VALUE, new string[] { "umName", "timerName" } },
            // ユーザメモリコピー：個数（数値またはUM）、格納先頭、コピー元（コンパイラは個数を先頭で読み、検査する）
            { StepData.PARTS_NO.P_UM_COPY, new string[] { "num", "umName1", "umName2" } },
            { StepData.PARTS_NO.P_SCI_GET_RECEIVE_COUNT, new string[] { "chName", "umName" } },
            { StepData.PARTS_NO.J_STR_CMP, new string[] { "string1", "judge", "string2" } },
        };

        /// <summary>PartsLibrary に名称のないパラメータの表示名</summary>
        static readonly Dictionary<string, string> s_param_labels = new Dictionary<string, string>
        {
            { "umName1", "格納先頭ユーザメモリ" }, { "umName2", "コピー元ユーザメモリ" }, { "num", "個数" },
        };

        /// <summary>パーツのパラメータの名称の並び（コンパイラの読む順、名称の空の項目は持たない）</summary>
        public static List<string> ParamNames(int parts_no)
        {
            string[] layout;
            if (s_param_layout.TryGetValue((StepData.PARTS_NO)parts_no, out layout))
            {
                // A new list is returned, so callers cannot change the shared static arrays.
                return new List<string>(layout);
            }
            List<string> names = new List<string>();
            PartsData data;
            if (PartsLibrary.Data.TryGetValue((StepData.PARTS_NO)parts_no, out data))
            {
                names.AddRange(data.ParamLibrary.Keys);
                // The library keys are display entries. The empty key, if present, is not a
                // parameter and is dropped. An unknown part number yields an empty list.
                names.Remove("");
            }
            return names;
        }

        /// <summary>パラメータの表示名（null：グリッドに出さない項目）</summary>
        public static string ParamLabel(int parts_no, string name)
        {
            PartsData data;
            string label;
            // The library label wins. Names absent there, such as the copy part's umName1, umName2
            // and num, fall back to the local table, and a name in neither gives null, which hides
            // it from the grid.
            if (PartsLibrary.Data.TryGetValue((StepData.PARTS_NO)parts_no, out data) && data.ParamLibrary.TryGetValue(name, out label))
            {
                return label;
            }
            return s_param_labels.TryGetValue(name, out label) ? label : null;
        }

        /// <summary>パーツを置く（パラメータは ParamNames の並びで、即値・空の値。選択肢はグリッドの表示と同じ先頭の選択肢）</summary>
        public FlowStep AddStep(int parts_no, int x, int y)
        {
            FlowStep step = new FlowStep { PartsNo = parts_no, X = x, Y = y };
            // The new ID is at least 1 and above every existing ID. For IDs 1, 4, 2 the result is
            // 5; for an empty flow it is 1. A gap left by a removed step is not refilled.
            step.StepID = 1;
            foreach (FlowStep s in Steps)
            {
                step.StepID = Math.Max(step.StepID, s.StepID + 1);
            }
            foreach (string name in ParamNames(parts_no))
            {
                string[] codes = Module1.GetParamCodes(name);
                // For a parameter with a choice list the value starts at the first code, matching
                // what the grid shows first. Otherwise the value is empty.
                step.Params.Add(new FlowParam { Name = name, Kind = (int)TypeBase.DATA_KIND.IMM, Value = (codes == null) ? "" : codes[0] });
            }
            Steps.Add(step);
            return step;
        }

        /// <summary>ステップを消す（そこへの接続も外す）</summary>
        public void RemoveStep(FlowStep step)
        {
            // The step is removed first, then links are cleared in the remaining steps only. The
            // clearing loop runs even if the step was not in the list.
            Steps.Remove(step);
            foreach (FlowStep s in Steps)
            {
                if (s.NextT == step.StepID) s.NextT = -1;
                if (s.NextF == step.StepID) s.NextF = -1;
            }
        }

        static string Escape(string text)
        {
            // CRLF is replaced before a bare LF, so both become the literal four characters
            // backslash r backslash n and the value stays on one line. For example, "a\nb" becomes
            // "a\r\nb" written out with literal backslashes.
            return (text ?? "").Replace("\r\n", "\\r\\n").Replace("\n", "\\r\\n");
        }

        static string Unescape(string text)
        {
            // Reverses Escape, so a text saved with a bare LF comes back with CRLF.
            return text.Replace("\\r\\n", "\r\n");
        }

        static string ColorText(System.Drawing.Color color)
        {
            // A colour is stored as its signed ARGB integer. Opaque white, for example, is -1.
            return color.IsEmpty ? "" : color.ToArgb().ToString();
        }

        static System.Drawing.Color ParseColor(string text)
        {
            // Any stored number, even 0, gives a non-empty colour. Only an empty field restores
            // Color.Empty.
            return (text == "") ? System.Drawing.Color.Empty : System.Drawing.Color.FromArgb(int.Parse(text));
        }

        public string ToDesignText()
        {
            StringBuilder sb = new StringBuilder();
            // FromDesignText throws FormatException unless a "design" key appears before the first
            // [step] line.
            sb.AppendLine("design=1");
            sb.AppendLine("taskID=" + TaskID);
            sb.AppendLine("name=" + Name);
            sb.AppendLine("taskKind=" + TaskKind);
            sb.AppendLine("startState=" + StartState);
            sb.AppendLine("emgState=" + EmgState);
            sb.AppendLine("paper=" + Paper);
            sb.AppendLine("orientation=" + Orientation);
            // The invariant culture keeps a dot as the decimal separator, so "1.5" is not written
            // as "1,5"; FromDesignText parses with the same culture.
            sb.AppendLine("scale=" + Scale.ToString(System.Globalization.CultureInfo.InvariantCulture));
            foreach (FlowStep s in Steps)
            {
                sb.AppendLine("[step]");
                sb.AppendLine("stepID=" + s.StepID);
                sb.AppendLine("partsNo=" + s.PartsNo);
                sb.AppendLine("x=" + s.X);
                sb.AppendLine("y=" + s.Y);
                sb.AppendLine("next_t=" + s.NextT);
                sb.AppendLine("next_f=" + s.NextF);
                sb.AppendLine("comment=" + Escape(s.Comment));
                // Six comma-separated fields. Their order must match indices 0 to 5 in
                // FromDesignText, and empty colour fields keep their commas.
                sb.AppendLine("property=" + s.Width + "," + s.Height + "," + s.FontSize + "," + ColorText(s.PartColor) + ","
                    + ColorText(s.BackColor) + "," + ColorText(s.TextColor));
                foreach (FlowParam p in s.Params)
                {
                    // The value comes last, so FromDesignText can split into at most three fields
                    // and keep any commas in the value. The name must not contain a comma.
                    sb.AppendLine("param=" + p.Kind + "," + p.Name + "," + Escape(p.Value));
                }
            }
            return sb.ToString();
        }

        /// <summary>design テキストを読む（形式が違えば FormatException）</summary>
        public static FlowDocument FromDesignText(string text)
        {
            FlowDocument doc = new FlowDocument();
            FlowStep step = null;
            bool header = false;
            foreach (string raw in text.Split('\n'))
            {
                // Splitting on LF and trimming a trailing CR reads both LF and CRLF files.
                string line = raw.TrimEnd('\r');
                if (line == "")
                {
                    continue;
                }
                if (line == "[step]")
                {
                    // Every following key belongs to this step. A header key appearing after the
                    // first [step] line is treated as a step key and ignored.
                    step = new FlowStep();
                    doc.Steps.Add(step);
                    continue;
                }
                // Only the first '=' splits the line, so a value may itself contain '='.
                int eq = line.IndexOf('=');
                if (eq < 0)
                {
                    throw new FormatException(line);
                }
                string name = line.Substring(0, eq);
                string value = line.Substring(eq + 1);
                if (step == null)
                {
                    switch (name)
                    {
                        // Only the presence of the key is checked; its value is not read.
                        case "design": header = true; break;
                        case "taskID": doc.TaskID = value; break;
                        case "name": doc.Name = value; break;
                        // Unknown header names fall through and are ignored. A non-numeric value
                        // makes int.Parse throw.
                        case "taskKind": doc.TaskKind = int.Parse(value); break;
                        case "startState": doc.StartState = int.Parse(value); break;
                        case "emgState": doc.EmgState = int.Parse(value); break;
                        case "paper": doc.Paper = int.Parse(value); break;
                        case "orientation": doc.Orientation = int.Parse(value); break;
                        case "scale": doc.Scale = double.Parse(value, System.Globalization.CultureInfo.InvariantCulture); break;
                    }
                    continue;
                }
                switch (name)
                {
                    case "stepID": step.StepID = int.Parse(value); break;
                    case "partsNo": step.PartsNo = int.Parse(value); break;
                    case "x": step.X = int.Parse(value); break;
                    case "y": step.Y = int.Parse(value); break;
                    case "next_t": step.NextT = int.Parse(value); break;
                    case "next_f": step.NextF = int.Parse(value); break;
                    case "comment": step.Comment = Unescape(value); break;
                    case "property":
                        // Fewer than six fields throws IndexOutOfRangeException.
                        string[] values = value.Split(',');
                        step.Width = int.Parse(values[0]);
                        step.Height = int.Parse(values[1]);
                        step.FontSize = int.Parse(values[2]);
                        step.PartColor = ParseColor(values[3]);
                        step.BackColor = ParseColor(values[4]);
                        step.TextColor = ParseColor(values[5]);
                        break;
                    case "param":
                        // A limit of 3 keeps commas inside the value. A line with fewer than three
                        // fields throws IndexOutOfRangeException.
                        string[] fields = value.Split(new char[] { ',' }, 3);
                        step.Params.Add(new FlowParam { Kind = int.Parse(fields[0]), Name = fields[1], Value = Unescape(fields[2]) });
                        break;
                }
            }
            // The check runs after the loop, so empty text, or text lacking the design line,
            // throws even when steps were parsed.
            if (!header)
            {
                throw new FormatException("design");
            }
            return doc;
        }

        /// <summary>
        /// コンパイラ向けの出力（開始が先頭：コンパイラは先頭のステップを開始として読む、ほかはステップID順、エンドはコメントで終わる）。
        /// ユーザメモリ・ユーザ文字列メモリの名称は「[番号7桁]名称」（numbers：um／usm と名称 → [番号]、検索とコンパイラの読む形）
        /// </summary>
        public string ToOutputText(Dictionary<string, string> numbers)
        {
            // Name, paper settings, coordinates and properties are not written here; only the
            // design file keeps them.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("taskID=" + TaskID);
            sb.AppendLine("taskKind=" + TaskKind);
            sb.AppendLine("startState=" + StartState);
            sb.AppendLine("emgState=" + EmgState);
            // A copy is sorted, so the editor's Steps order is unchanged.
            List<FlowStep> steps = new List<FlowStep>(Steps);
            // START sorts with key 0 and every other step by its StepID. For a START with ID 7 and
            // steps 1 and 3, the order is START, 1, 3.
            steps.Sort((a, b) => (a.PartsNo == (int)StepData.PARTS_NO.START ? 0 : a.StepID).CompareTo(b.PartsNo == (int)StepData.PARTS_NO.START ? 0 : b.StepID));
            foreach (FlowStep s in steps)
            {
                sb.AppendLine("partsNo=" + s.PartsNo);
                sb.AppendLine("stepID=" + s.StepID);
                foreach (FlowParam p in s.Params)
                {
                    // 定数でもボード等の名称の項目でもない値（文字列メモリの項目は usm から探す）
                    string[] sections = Module1.GetParamSections(p.Name);
                    string number = "";
                    // The lookup runs only for a non-constant parameter whose sections are unknown
                    // or whose first section ends in "UM". Names starting "mm" try usm first and
                    // others try um first; on a miss the other table is tried.
                    if (p.Kind != 0 && (sections == null || sections[0].EndsWith("UM"))
                        && !numbers.TryGetValue((p.Name.StartsWith("mm") ? "usm=" : "um=") + p.Value, out number))
                    {
                        numbers.TryGetValue((p.Name.StartsWith("mm") ? "um=" : "usm=") + p.Value, out number);
                    }
                    sb.AppendLine("kind=" + p.Kind);
                    // A failed TryGetValue leaves number null, which concatenation treats as
                    // empty, so the value is written bare. A hit on "um=Counter" mapped to
                    // "[0000012]" gives "umName=[0000012]Counter".
                    sb.AppendLine(p.Name + "=" + number + p.Value);
                }
                sb.AppendLine("comment=" + Escape(s.Comment));
                // The END step's record ends with its comment line and carries no next_t or
                // next_f.
                if (!s.IsEnd)
                {
                    sb.AppendLine("next_t=" + s.NextT);
                    sb.AppendLine("next_f=" + s.NextF);
                }
            }
            return sb.ToString();
        }

        /// <summary>フォルダに 名称.design と 名称.output を書く（ドキュメント用の画像と一覧も：FlowImageExport）</summary>
        public void Save(string folder)
        {
            // The folder is created if needed. Name is used as the file name as it stands.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, Name + ".design"), ToDesignText(), Encoding.UTF8);
            // メモリの番号はナビゲータの書く input.txt（um＜番号＞Name=名称、usm＜番号＞Name=名称）から
            Dictionary<string, string> numbers = new Dictionary<string, string>();
            string input = Path.Combine(folder, "input.txt");
            // Without input.txt the map stays empty, and every memory name is written without a
            // number.
            foreach (string line in File.Exists(input) ? File.ReadAllLines(input, Encoding.UTF8) : new string[0])
            {
                System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(line, "^(um|usm)(\\d+)Name=(.+)$");
                if (m.Success)
                {
                    // "um12Name=Counter" yields the key "um=Counter" and the value "[0000012]". A
                    // later line with the same key overwrites the earlier one, and a number over
                    // uint range throws OverflowException.
                    numbers[m.Groups[1].Value + "=" + m.Groups[3].Value] = "[" + uint.Parse(m.Groups[2].Value).ToString("D7") + "]";
                }
            }
            // The output is written before FlowImageExport.Write runs, because that method lists
            // flows by their .output files and must find this one.
            File.WriteAllText(Path.Combine(folder, Name + ".output"), ToOutputText(numbers), Encoding.UTF8);
            FlowImageExport.Write(folder, this);
        }

        public static FlowDocument Load(string design_path)
        {
            return FromDesignText(File.ReadAllText(design_path, Encoding.UTF8));
        }
    }
}
