/*
 * Acts as the flowchart editor's controller: one shared EventListener attaches to feh.EventManager
 * and turns main-window commands, task-window input and startup or save requests into operations
 * on the open TaskForm windows and their FlowDocument objects. Initialize must run first, because
 * it binds the MainForm from a window handle, subscribes the handlers, fills the part palette and
 * reads input.txt; Terminate detaches the handlers and frees the per-window unmanaged WinView
 * blocks. Paste, delete and add-all-parts push the current document onto the task's command stack
 * before changing it, then mark the task unsaved; saving commits the pending parameter edit first.
 * Shared state is the copied-step clipboard, the input.txt name tables read by parameter screens
 * and the replace dialog, and the part colour groups edited in the options dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using fe;
using NX_Fit_Lib.Data;
using Core.vpc;

namespace Core
{
    /// <summary>
    /// エディタ本体：feh.EventManager のイベント（メインウインドウのコマンド、タスクウインドウの操作、ナビゲータからの
    /// メッセージ）を受けて、フロー（TaskForm）の作成・編集・保存を行う。feh.Api.Initialize で始まり Terminate で終わる。
    /// </summary>
    public unsafe partial class EventListener
    {
        /// <summary>
        /// The constructor is private, so this is the only instance; it is built on first use of
        /// the type, which is when the constructor reads PartsLibrary.Data to fill the part name
        /// and group tables.
        /// </summary>
        public static EventListener Instance = new EventListener();

        /// <summary>
        /// Values of Mode; UpdateMenu checks exactly one of the three mode toolbar buttons by
        /// comparing Mode with these.
        /// </summary>
        public const int MODE_SELECT = 0;
        public const int MODE_CONNECTOR = 1;
        public const int MODE_HAND = 2;

        /// <summary>起動モード（/proc）：通常と、入力情報の差分だけを反映して終わるモード</summary>
        public const string PROC_NORMAL = "normal";
        /// <summary>
        /// Compared with m_proc in Initialize; any other value, including PROC_NORMAL, gives the
        /// ordinary interactive start.
        /// </summary>
        public const string PROC_UPDATE_INPUT_DIFF = "update_input_diff";

        /// <summary>
        /// Windows message number of WM_COPYDATA, the message that carries a COPYDATASTRUCT block
        /// to another window through SendMessage.
        /// </summary>
        const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Mirrors the native COPYDATASTRUCT, so field order and sizes must stay as they are: a
        /// pointer-sized user value, the byte count of the data, then the pointer to the data.
        /// </summary>
        struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public uint cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// CharSet.Unicode binds to the wide-character SendMessage entry point; the struct is
        /// passed by reference so the native side receives its address.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        static class Msg
        {
            /// <summary>
            /// Used in OpenTask as the label part of the file dialog filter for *.design files.
            /// </summary>
            public const string フローチャート = "フローチャート";
        }

        /// <summary>
        /// Null until Initialize binds it; most members dereference it without checking, so they
        /// must not be called before a successful Initialize.
        /// </summary>
        MainForm m_main_form;
        /// <summary>
        /// Startup mode passed to Initialize; only its comparison with PROC_UPDATE_INPUT_DIFF
        /// matters in this code.
        /// </summary>
        string m_proc = "";
        /// <summary>
        /// Root for input.txt, for the *.design files listed by OnOpenAllPrg, AllDocuments and the
        /// open dialog, for new-name checks, and for saving documents that are not open.
        /// </summary>
        string m_project = "";
        IntPtr m_navigator = IntPtr.Zero;
        /// <summary>
        /// Holds Clone results of the last copied selection; Paste reads it without emptying it, so
        /// the same steps can be pasted many times, and a non-empty list is what enables paste in
        /// menus.
        /// </summary>
        List<FlowStep> m_clipboard = new List<FlowStep>();
        /// <summary>
        /// One unmanaged block per TaskForm, allocated lazily by GetWinView and released either in
        /// OnTaskClosing or in Terminate; the pointer handed out stays valid only until one of
        /// those frees it.
        /// </summary>
        Dictionary<TaskForm, IntPtr> m_win_views = new Dictionary<TaskForm, IntPtr>();
        /// <summary>
        /// Section prefix of input.txt to the non-empty Name values under it, in file order;
        /// duplicates are kept, and lines before the first section go under the empty key.
        /// </summary>
        Dictionary<string, List<string>> m_inputs = new Dictionary<string, List<string>>();
        /// <summary>ユーザメモリ・ユーザ文字列メモリ：キー（um00012Name）→ 名称、置換画面の一覧（[0000012]名称）</summary>
        Dictionary<string, string> m_memory_names = new Dictionary<string, string>();
        /// <summary>
        /// Entries formatted as "[number in 7 digits]name" for the replace dialog, user memory and
        /// user string memory kept apart.
        /// </summary>
        List<string> m_um_items = new List<string>();
        List<string> m_usm_items = new List<string>();
        /// <summary>
        /// Starts at 1 and is only changed by a unitNum= line; ReadInput does not reset it, and a
        /// value that int.TryParse rejects sets it to 0 because TryParse writes 0 on failure.
        /// </summary>
        int m_unit_num = 1;

        /// <summary>マウス操作のモード（選択／コネクタ／ハンド）</summary>
        public int Mode = MODE_SELECT;
        /// <summary>
        /// Flipped by the grid and snap toolbar commands and reflected back into the button check
        /// state by UpdateMenu.
        /// </summary>
        public bool ShowGrid;
        public bool SnapToGrid;
        /// <summary>
        /// While true, Paste, DeleteSelection and Undo do nothing, the context menu disables
        /// editing items and adds set-next-statement; Initialize resets it to false.
        /// </summary>
        public bool IsDebugging;

        /// <summary>パレットのグループ（タブ）の順：io, axis, ad, da, counter, sci, operation, string, other</summary>
        static readonly string[] s_palette = { "listView_io", "listView_axis", "listView_ad", "listView_da", "listView_counter",
            "listView_sci", "listView_operation", "listView_string", "listView_other" };
        /// <summary>
        /// パーツの色分け（オプション）：グループの名称・パーツ（PartsLibrary の名称の添え字）・パーツの色・文字の背景色・文字の色。
        /// 始めはパレットのタブごとのグループ
        /// </summary>
        public List<string> GroupNames = new List<string> { "I/O", "軸", "AD", "DA", "カウンタ", "SCI", "演算", "文字列", "その他" };
        /// <summary>
        /// Part names in PartsLibrary.Data enumeration order; PartGroups stores positions in this
        /// list, not part numbers.
        /// </summary>
        public List<string> PartNames = new List<string>();
        /// <summary>
        /// One list per group, each holding PartNames indices; GetPartGroup picks the first group
        /// that contains a part's index.
        /// </summary>
        public List<List<int>> PartGroups = new List<List<int>>();
        /// <summary>
        /// One colour per initial group, nine in all, matching the nine GroupNames entries by
        /// position.
        /// </summary>
        public List<Color> PartColors = new List<Color> { Color.LightSkyBlue, Color.LightGreen, Color.Khaki, Color.Wheat,
            Color.Plum, Color.PaleTurquoise, Color.LightSalmon, Color.Pink, Color.Gainsboro };
        /// <summary>
        /// Filled by the constructor with one entry per group name, Transparent for the background
        /// and Black for text.
        /// </summary>
        public List<Color> BackColors = new List<Color>();
        public List<Color> TextColors = new List<Color>();

        /// <summary>
        /// Builds the initial colour grouping from the palette tabs: parallel per-group lists
        /// first, then each part's index is added to its palette group before the name is appended,
        /// so the stored index equals that name's position; the third part enumerated, for example,
        /// is recorded as 2.
        /// </summary>
        private EventListener()
        {
            foreach (string name in GroupNames)
            {
                PartGroups.Add(new List<int>());
                BackColors.Add(Color.Transparent);
                TextColors.Add(Color.Black);
            }
            foreach (StepData.PARTS_NO no in PartsLibrary.Data.Keys)
            {
                PartGroups[PaletteGroup((int)no)].Add(PartNames.Count);
                PartNames.Add(PartsLibrary.Data[no].Name);
            }
        }

        public MainForm GetMainForm()
        {
            return m_main_form;
        }

        /// <summary>プロジェクトの FlowChart フォルダ</summary>
        public string ProjectFolder
        {
            get { return m_project; }
        }

        #region 起動・終了
        /// <summary>
        /// Returns false and leaves nothing subscribed when the handle does not belong to a
        /// MainForm. The steps depend on m_main_form being set: the palette lookup searches its
        /// controls, and input.txt is read before a diff merge can use it.
        /// </summary>
        public bool Initialize(int hwnd, string proc, string debugger, string project)
        {
            m_main_form = Control.FromHandle((IntPtr)hwnd) as MainForm;
            if (m_main_form == null)
            {
                return false;
            }
            m_proc = proc;
            m_project = project;
            IsDebugging = false;
            Mode = MODE_SELECT;
            // Called before subscribing so no parameter state from an earlier run is left when the
            // handlers start firing.
            ReleaseParam();
            Subscribe(true);
            FillPalette();
            ReadInput();
            if (PROC_UPDATE_INPUT_DIFF == m_proc)
            {
                // 差分を反映したら、表示しないまま終わる
                m_main_form.BeginInvoke(new MethodInvoker(delegate
                {
                    MergeInputDiff();
                    m_main_form.Close();
                }));
            }
            UpdateMenu();
            return true;
        }

        /// <summary>
        /// After this, WinView pointers obtained from GetWinView point to freed memory, and the
        /// dictionary is emptied so no block is freed twice.
        /// </summary>
        public void Terminate()
        {
            Subscribe(false);
            foreach (IntPtr p in m_win_views.Values)
            {
                Marshal.FreeHGlobal(p);
            }
            m_win_views.Clear();
        }

        /// <summary>
        /// Removing a delegate that is not attached has no effect, so each call first leaves zero
        /// subscriptions and then, when on is true, exactly one per handler; calling it with true
        /// twice does not double events.
        /// </summary>
        void Subscribe(bool on)
        {
            feh.EventManager em = feh.EventManager.Instance;
            // 二重登録を避けるため、いったん外してから付ける
            em.OnMainToolChanged -= OnMainToolChanged;
            em.OnMainTick -= OnMainTick;
            em.OnMainClosing -= OnMainClosing;
            em.OnMainWndProc -= OnMainWndProc;
            em.OnSetInquireStartup -= OnSetInquireStartup;
            em.OnGetInquireStartup -= OnGetInquireStartup;
            em.OnCheckModified -= OnCheckModified;
            em.OnEditPrgTopMost -= OnEditPrgTopMost;
            em.OnSaveAllPrg -= OnSaveAllPrg;
            em.OnSaveAllPrgEX -= OnSaveAllPrgEX;
            em.OnOpenAllPrg -= OnOpenAllPrg;
            em.OnTaskPaint -= OnTaskPaint;
            em.OnTaskMouseDown -= OnTaskMouseDown;
            em.OnTaskMouseMove -= OnTaskMouseMove;
            em.OnTaskMouseUp -= OnTaskMouseUp;
            em.OnTaskMouseDoubleClick -= OnTaskMouseDoubleClick;
            em.OnTaskMouseWheel -= OnTaskMouseWheel;
            em.OnTaskKeyDown -= OnTaskKeyDown;
            // Drag-enter and drag-over share one handler, so entering a window is handled like the
            // first drag-over.
            em.OnTaskDragEnter -= OnTaskDragOver;
            em.OnTaskDragOver -= OnTaskDragOver;
            em.OnTaskDragDrop -= OnTaskDragDrop;
            em.OnTaskActivated -= OnTaskActivated;
            em.OnTaskClosing -= OnTaskClosing;
            if (!on)
            {
                return;
            }
            em.OnMainToolChanged += OnMainToolChanged;
            em.OnMainTick += OnMainTick;
            em.OnMainClosing += OnMainClosing;
            em.OnMainWndProc += OnMainWndProc;
            em.OnSetInquireStartup += OnSetInquireStartup;
            em.OnGetInquireStartup += OnGetInquireStartup;
            em.OnCheckModified += OnCheckModified;
            em.OnEditPrgTopMost += OnEditPrgTopMost;
            em.OnSaveAllPrg += OnSaveAllPrg;
            em.OnSaveAllPrgEX += OnSaveAllPrgEX;
            em.OnOpenAllPrg += OnOpenAllPrg;
            em.OnTaskPaint += OnTaskPaint;
            em.OnTaskMouseDown += OnTaskMouseDown;
            em.OnTaskMouseMove += OnTaskMouseMove;
            em.OnTaskMouseUp += OnTaskMouseUp;
            em.OnTaskMouseDoubleClick += OnTaskMouseDoubleClick;
            em.OnTaskMouseWheel += OnTaskMouseWheel;
            em.OnTaskKeyDown += OnTaskKeyDown;
            em.OnTaskDragEnter += OnTaskDragOver;
            em.OnTaskDragOver += OnTaskDragOver;
            em.OnTaskDragDrop += OnTaskDragDrop;
            em.OnTaskActivated += OnTaskActivated;
            em.OnTaskClosing += OnTaskClosing;
        }

        /// <summary>パレット：PartsLibrary のパーツをパーツ番号でグループ（タブ）に分けて並べる</summary>
        void FillPalette()
        {
            // Each part goes to the list view of its palette group; parts whose list view is
            // missing are skipped, and a name already present as an item key is skipped, so
            // running this again adds no duplicates.
            foreach (KeyValuePair<StepData.PARTS_NO, PartsData> pair in PartsLibrary.Data)
            {
                ListView list = FindControl(s_palette[PaletteGroup((int)pair.Key)]) as ListView;
                if (list == null || list.Items.ContainsKey(pair.Value.Name))
                {
                    continue;
                }
                // Image index: 0 for START and END, 2 for P_SUB, 3 for judge-kind parts, otherwise
                // 1; START and END are tested before the kind, so they keep image 0 whatever
                // GetPartsKind returns.
                int image = 1;
                // A throwaway StepData exists only so GetPartsKind can be asked about this part
                // number.
                StepData step = new StepData { PartsNo = (int)pair.Key };
                if (pair.Key == StepData.PARTS_NO.START || pair.Key == StepData.PARTS_NO.END) image = 0;
                else if (pair.Key == StepData.PARTS_NO.P_SUB) image = 2;
                else if (step.GetPartsKind() == StepData.PARTS_KIND.JUDGE) image = 3;
                // The name is both the item key, which ContainsKey checks above, and the displayed
                // text.
                list.Items.Add(pair.Value.Name, pair.Value.Name, image);
            }
        }

        /// <summary>パーツ番号のグループ（s_palette の添え字）</summary>
        public static int PaletteGroup(int parts_no)
        {
            // Returns the first range that matches; the ranges do not overlap, so the order of
            // tests does not change the result. For example 72 gives 6 (operation), 125 gives 5
            // (sci), and a number in no range, such as 9 or 45, gives 8 (other).
            if (1 <= parts_no && parts_no <= 8) return 0;
            if (10 <= parts_no && parts_no <= 35) return 1;
            if (40 <= parts_no && parts_no <= 42) return 2;
            if (50 <= parts_no && parts_no <= 54) return 3;
            if (60 <= parts_no && parts_no <= 62) return 4;
            if (120 <= parts_no && parts_no <= 128) return 5;
            if (70 <= parts_no && parts_no <= 94) return 6;
            if (130 <= parts_no && parts_no <= 138) return 7;
            return 8;
        }

        /// <summary>パーツの属するグループ（オプションの色分け）</summary>
        public int GetPartGroup(int parts_no)
        {
            // A part number missing from PartsLibrary gives index -1, which no group contains;
            // that case, and a part removed from every group in the options dialog, both fall
            // through to the last group. Parts are found by name, so two parts with the same name
            // share the first one's index.
            PartsData data;
            int index = PartsLibrary.Data.TryGetValue((StepData.PARTS_NO)parts_no, out data) ? PartNames.IndexOf(data.Name) : -1;
            for (int group = 0; group < PartGroups.Count; group++)
            {
                if (PartGroups[group].Contains(index)) return group;
            }
            return PartGroups.Count - 1;
        }

        public Color GetPartColor(int parts_no)
        {
            // Relies on PartColors having an entry for every group index GetPartGroup can return.
            return PartColors[GetPartGroup(parts_no)];
        }

        /// <summary>オプション：パーツの色分けを OptionEnvPartsColorControl で編集し、OK で反映する</summary>
        void ShowOptions()
        {
            // The dialog works on copies, including new inner group lists, so Cancel or closing
            // the window leaves the current grouping untouched.
            List<List<int>> groups = PartGroups.ConvertAll(g => new List<int>(g));
            List<string> names = new List<string>(GroupNames);
            List<Color> part = new List<Color>(PartColors), back = new List<Color>(BackColors), text = new List<Color>(TextColors);
            using (Form form = new Form())
            {
                OptionEnvPartsColorControl control = new OptionEnvPartsColorControl();
                control.Dock = DockStyle.Fill;
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                // 大きさはコントロールを置く前に取る（置くと Fill で既定の大きさのフォームに合わされる）
                form.ClientSize = new Size(control.Width, control.Height + ok.Height);
                form.Controls.Add(control);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                form.Text = fe.Resources.GetString("IDS_PART_COLOR");
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterParent;
                // Only changes made inside these list objects reach the fields below, since these
                // same instances are what is assigned back after OK.
                control.SetData(names.Count, names, PartNames, groups, part, back, text);
                // Anything other than OK, including closing the dialog from its title bar, returns
                // before the copies are assigned.
                if (form.ShowDialog(m_main_form) != DialogResult.OK)
                {
                    return;
                }
            }
            GroupNames = names;
            PartGroups = groups;
            PartColors = part;
            BackColors = back;
            TextColors = text;
        }

        Control FindControl(string name)
        {
            // Searches all nested controls and returns the first match, or null when nothing has
            // that name.
            Control[] found = m_main_form.Controls.Find(name, true);
            return (0 < found.Length) ? found[0] : null;
        }

        ToolStripItem FindToolItem(string name)
        {
            // Only items of toolStrip1 are searched; Items[name] gives null when no item has that
            // key, and callers treat null as nothing to update.
            ToolStrip strip = FindControl("toolStrip1") as ToolStrip;
            return (strip == null) ? null : strip.Items[name];
        }
        #endregion

        #region 入力情報（input.txt）
        /// <summary>
        /// ナビゲータが書く FlowChart\input.txt（[セクション] と 名前=値）から、名称（…Name=）をセクションの種類ごとに集める
        /// </summary>
        void ReadInput()
        {
            // All four tables are cleared first, so a reread replaces earlier data; with no file
            // they stay empty.
            m_inputs.Clear();
            m_memory_names.Clear();
            m_um_items.Clear();
            m_usm_items.Clear();
            string path = Path.Combine(m_project, "input.txt");
            if (!File.Exists(path))
            {
                return;
            }
            string section = "";
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                // Only the part of the section name before the first underscore is kept, so
                // numbered sections of one kind share a single list.
                if (line.StartsWith("["))
                {
                    // [IO_1_2] → IO、[UM] → UM、[Axis_1_3_1] → Axis
                    section = line.Trim('[', ']').Split('_')[0];
                    continue;
                }
                int eq = line.IndexOf('=');
                // unitNum= is read in any section; the line then fails the Name test below and is
                // not added to any list.
                if (line.StartsWith("unitNum="))
                {
                    int.TryParse(line.Substring(eq + 1), out m_unit_num);
                }
                // Skips lines without '=', keys not ending in Name, and empty values; for example
                // io3Name= adds nothing.
                if (eq < 0 || !line.Substring(0, eq).EndsWith("Name") || eq == line.Length - 1)
                {
                    continue;
                }
                // Example: um12Name=Count stores Count under key um12Name and adds [0000012]Count
                // to the user memory list; the digit run is read as uint, so a run beyond its
                // range makes uint.Parse throw.
                Match memory = Regex.Match(line.Substring(0, eq), "^(um|usm)(\\d+)Name$");
                if (memory.Success)
                {
                    m_memory_names[line.Substring(0, eq)] = line.Substring(eq + 1);
                    (memory.Groups[1].Value == "um" ? m_um_items : m_usm_items).Add(
                        "[" + uint.Parse(memory.Groups[2].Value).ToString("D7") + "]" + line.Substring(eq + 1));
                }
                // Memory lines fall through to here as well, so their names also appear in the
                // list of their section.
                List<string> list;
                if (!m_inputs.TryGetValue(section, out list))
                {
                    m_inputs[section] = list = new List<string>();
                }
                list.Add(line.Substring(eq + 1));
            }
        }

        /// <summary>input.txt のセクション（IO、Axis、UM、USM、TIMER、TP…）の名称</summary>
        public string[] GetInputStrings(string section)
        {
            List<string> list;
            // Returns a new array each call, or an empty one for an unknown section.
            return m_inputs.TryGetValue(section, out list) ? list.ToArray() : new string[0];
        }

        /// <summary>ユニット数（input.txt の unitNum）</summary>
        public int UnitNum
        {
            get { return m_unit_num; }
        }

        /// <summary>ユーザメモリの一覧（[番号]名称）</summary>
        public string[] UMItems
        {
            get { return m_um_items.ToArray(); }
        }

        /// <summary>機能種別の入力名称：SW・UM・SCAL はユーザメモリ、STRING はユーザ文字列メモリ、Axis は軸</summary>
        public string[] GetInputStrings(Instructions.InputType.Value value)
        {
            // Every value other than Axis and STRING reads the UM section.
            string section = "UM";
            if (value == Instructions.InputType.Value.Axis) section = "Axis";
            else if (value == Instructions.InputType.Value.STRING) section = "USM";
            List<string> list;
            return m_inputs.TryGetValue(section, out list) ? list.ToArray() : new string[0];
        }
        #endregion

        #region メインウインドウのコマンド
        bool Is(object sender, string keyword)
        {
            // Senders that are not tool strip items, such as the zoom combo handled separately,
            // never match a keyword.
            ToolStripItem item = sender as ToolStripItem;
            return item != null && Module1.MatchMenuText(keyword, item.Text);
        }

        public TaskForm ActiveTask
        {
            // Null when no main form is bound or the active MDI child is not a TaskForm.
            get { return (m_main_form == null) ? null : m_main_form.ActiveMdiChild as TaskForm; }
        }

        public List<TaskForm> Tasks
        {
            get
            {
                // Builds a new list on each call, so callers such as close_all can close forms
                // while iterating without touching MdiChildren.
                List<TaskForm> list = new List<TaskForm>();
                foreach (Form f in m_main_form.MdiChildren)
                {
                    if (f is TaskForm) list.Add((TaskForm)f);
                }
                return list;
            }
        }

        /// <summary>
        /// A combo box sender is the zoom box; anything else goes through the keyword chain, where
        /// the first match wins. Whatever happened, or if nothing matched, every MDI child is
        /// repainted and the menu state refreshed.
        /// </summary>
        void OnMainToolChanged(object sender, EventArgs e)
        {
            TaskForm task = ActiveTask;
            if (sender is ToolStripComboBox)
            {
                // 倍率：「150%」
                float percent;
                // Example: "150%" trims to 150 and sets zoom 1.5; Trim only strips the ends, and
                // float.TryParse uses the current culture.
                if (task != null && float.TryParse(((ToolStripComboBox)sender).Text.Trim('%', ' '), out percent))
                {
                    SetZoom(task, percent / 100.0f);
                }
            }
            else if (Is(sender, "new")) NewTask();
            else if (Is(sender, "open")) OpenTask();
            else if (Is(sender, "save")) { if (task != null) SaveTask(task); }
            else if (Is(sender, "save_as")) { if (task != null) SaveTaskAs(task); }
            else if (Is(sender, "save_all")) SaveAll(false);
            else if (Is(sender, "exit")) m_main_form.Close();
            else if (Is(sender, "cut")) { Copy(task); DeleteSelection(task); }
            else if (Is(sender, "copy")) Copy(task);
            else if (Is(sender, "paste")) Paste(task);
            else if (Is(sender, "delete")) DeleteSelection(task);
            else if (Is(sender, "undo")) Undo(task, true);
            else if (Is(sender, "redo")) Undo(task, false);
            else if (Is(sender, "zoom_in")) { if (task != null) SetZoom(task, task.Zoom * 1.25f); }
            else if (Is(sender, "zoom_out")) { if (task != null) SetZoom(task, task.Zoom * 0.8f); }
            else if (Is(sender, "reset_zoom")) { if (task != null) SetZoom(task, 1.0f); }
            else if (Is(sender, "fit_content")) FitContent(task);
            else if (Is(sender, "grid")) ShowGrid = !ShowGrid;
            else if (Is(sender, "snap_lines")) SnapToGrid = !SnapToGrid;
            else if (Is(sender, "selection_mode")) Mode = MODE_SELECT;
            else if (Is(sender, "connector_mode")) Mode = MODE_CONNECTOR;
            else if (Is(sender, "hand_mode")) Mode = MODE_HAND;
            else if (Is(sender, "cascade")) m_main_form.LayoutMdi(MdiLayout.Cascade);
            else if (Is(sender, "tile_vertically")) m_main_form.LayoutMdi(MdiLayout.TileVertical);
            else if (Is(sender, "close_all")) { foreach (TaskForm t in Tasks) t.Close(); }
            else if (Is(sender, "search")) Send("ShowSearch");
            else if (Is(sender, "replace")) Replace();
            else if (Is(sender, "option")) ShowOptions();
            else if (Is(sender, "delete_all_breakpoints")) DeleteAllBreakpoints();
            else if (Is(sender, "about"))
            {
                MessageBox.Show(m_main_form, fe.Resources.GetString("IDS_FLOWCHART_EDITOR"), fe.Resources.GetString("IDS_FLOWCHART_EDITOR"));
            }
            else if (Is(sender, "add_all_parts")) AddAllParts(task);
            foreach (Form f in m_main_form.MdiChildren)
            {
                f.Invalidate();
            }
            UpdateMenu();
        }

        /// <summary>
        /// Refreshes the enabled and checked state on every tick, which picks up changes made
        /// outside the command handlers.
        /// </summary>
        void OnMainTick(object sender, EventArgs e)
        {
            UpdateMenu();
        }

        void OnMainClosing(object sender, FormClosingEventArgs e)
        {
            // The parameter form may not exist yet, so it is hidden only when present.
            if (m_main_form.parameter_form != null)
            {
                m_main_form.parameter_form.Hide();
            }
        }

        /// <summary>起動時に質問するか：ユーザごとの設定ファイル（InquireStartup=True/False）に持つ</summary>
        static string SettingPath
        {
            // Per-user application data folder, subfolder flowchart_editor, file setting.txt.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "flowchart_editor", "setting.txt"); }
        }

        void OnSetInquireStartup(bool data)
        {
            // CreateDirectory does nothing when the folder exists; the file is rewritten with
            // InquireStartup=True or InquireStartup=False from bool.ToString.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingPath));
            File.WriteAllText(SettingPath, "InquireStartup=" + data + "\r\n");
        }

        bool OnGetInquireStartup()
        {
            // Defaults to true: only an existing file containing InquireStartup=False turns the
            // startup question off.
            return !File.Exists(SettingPath) || !File.ReadAllText(SettingPath).Contains("InquireStartup=False");
        }

        /// <summary>
        /// True when any open TaskForm is Modified.
        /// </summary>
        bool OnCheckModified()
        {
            foreach (TaskForm t in Tasks)
            {
                if (t.Modified) return true;
            }
            return false;
        }

        /// <summary>未保存のフローを手前に出す</summary>
        void OnEditPrgTopMost()
        {
            // Activates only the first modified flow in MDI child order.
            foreach (TaskForm t in Tasks)
            {
                if (t.Modified)
                {
                    t.Activate();
                    break;
                }
            }
        }

        void OnSaveAllPrg(object sender, EventArgs e)
        {
            SaveAll(false);
        }

        /// <summary>未保存のフローをすべて保存する（ナビゲータの終了・保存時）</summary>
        void OnSaveAllPrgEX(object sender, EventArgs e)
        {
            SaveAll(true);
        }

        /// <summary>プロジェクトのフローをすべて開く</summary>
        void OnOpenAllPrg()
        {
            // Does nothing when the folder is missing. Files are sorted with the default string
            // comparison, so they open in that order; a flow already open is just activated by
            // OpenTaskFile.
            if (!Directory.Exists(m_project))
            {
                return;
            }
            string[] files = Directory.GetFiles(m_project, "*.design");
            Array.Sort(files);
            foreach (string path in files)
            {
                OpenTaskFile(path);
            }
        }

        /// <summary>メニュー・ツールバーの有効状態（002 の MainForm.UpdateMenu）とモード・表示ボタンの状態</summary>
        public void UpdateMenu()
        {
            // Called from timers and deferred invokes, so it returns quietly once the form is
            // gone.
            if (m_main_form == null || m_main_form.IsDisposed)
            {
                return;
            }
            TaskForm task = ActiveTask;
            // Cut and copy are both enabled by the same selected flag; paste needs a non-empty
            // clipboard.
            bool selected = task != null && 0 < task.Selection.Count;
            m_main_form.UpdateMenu(IsDebugging, selected, selected, 0 < m_clipboard.Count);
            SetChecked("toolStripButton_grid", ShowGrid);
            SetChecked("toolStripButton_snap_lines", SnapToGrid);
            SetChecked("toolStripButton_selection_mode", Mode == MODE_SELECT);
            SetChecked("toolStripButton_connector_mode", Mode == MODE_CONNECTOR);
            SetChecked("toolStripButton_hand_mode", Mode == MODE_HAND);
        }

        void SetChecked(string name, bool value)
        {
            // Buttons missing from the tool strip are ignored.
            ToolStripButton button = FindToolItem(name) as ToolStripButton;
            if (button != null && button.Checked != value)
            {
                button.Checked = value;
            }
        }
        #endregion

        #region ファイル
        public TaskForm NewTask()
        {
            // Returns null on Cancel or when the name is taken, either by a .design file in the
            // project folder or by an open window; the new flow is only marked unsaved, and
            // nothing is written until it is saved.
            TaskConfigForm config = new TaskConfigForm();
            if (config.ShowDialog(m_main_form) != DialogResult.OK)
            {
                return null;
            }
            string name = config.textBox_task_name.Text;
            if (File.Exists(Path.Combine(m_project, name + ".design")) || FindTask(name) != null)
            {
                MessageBox.Show(m_main_form, fe.Resources.GetString("IDS_MSG_DOCUMENT_EXISTS_ON_SAVING"),
                    fe.Resources.GetString("IDS_FLOWCHART_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            FlowDocument document = new FlowDocument
            {
                Name = name,
                TaskKind = config.comboBoxType.SelectedIndex,
                StartState = config.comboBoxStartup.SelectedIndex,
                EmgState = config.comboBoxEmergency.SelectedIndex,
            };
            TaskForm task = ShowTask(document);
            Module1.MarkTaskUnsaved(task);
            return task;
        }

        TaskForm ShowTask(FlowDocument document)
        {
            // MdiParent is set before Show so the window opens inside the main window; UpdateMenu
            // then reflects the newly active task.
            TaskForm task = new TaskForm(document, m_project);
            task.MdiParent = m_main_form;
            task.Show();
            task.Activate();
            UpdateMenu();
            return task;
        }

        public TaskForm FindTask(string name)
        {
            foreach (TaskForm t in Tasks)
            {
                // Exact name match; the first open window with that name is returned.
                if (t.Document.Name == name) return t;
            }
            return null;
        }

        void OpenTask()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = m_project;
                dialog.Filter = Msg.フローチャート + " (*.design)|*.design";
                // Several files can be chosen; each is opened on its own, so a failed load shows
                // its message and the remaining files are still opened.
                dialog.Multiselect = true;
                if (dialog.ShowDialog(m_main_form) != DialogResult.OK)
                {
                    return;
                }
                foreach (string path in dialog.FileNames)
                {
                    OpenTaskFile(path);
                }
            }
        }

        /// <summary>design ファイルを開く（開いていればそのウインドウを手前に）</summary>
        public TaskForm OpenTaskFile(string path)
        {
            // Lookup is by file name without extension, so a same-named file from another folder
            // brings the already open window forward instead of loading.
            TaskForm task = FindTask(Path.GetFileNameWithoutExtension(path));
            if (task != null)
            {
                task.Activate();
                return task;
            }
            FlowDocument document;
            try
            {
                // Any exception from Load is reported with the path and gives null instead of a
                // window.
                document = FlowDocument.Load(path);
            }
            catch (Exception)
            {
                MessageBox.Show(m_main_form, fe.Resources.GetString("IDS_MSG_DOCUMENT_OPEN_ERROR") + "\n" + path,
                    fe.Resources.GetString("IDS_FLOWCHART_EDITOR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            // ファイル名がフローの名称
            document.Name = Path.GetFileNameWithoutExtension(path);
            return ShowTask(document);
        }

        public void SaveTask(TaskForm task)
        {
            // Pending parameter edits are committed first so the saved document includes them.
            CommitParamEdit();
            task.Document.Save(task.Folder);
            Module1.ClearTaskUnsaved(task);
        }

        void SaveTaskAs(TaskForm task)
        {
            // The dialog is pre-filled with the current name and settings. Cancel, or declining to
            // overwrite an existing file of the new name in the task's folder, returns before
            // anything changes; keeping the same name saves over the file without asking.
            TaskConfigForm config = new TaskConfigForm();
            config.textBox_task_name.Text = task.Document.Name;
            config.comboBoxType.SelectedIndex = task.Document.TaskKind;
            config.comboBoxStartup.SelectedIndex = task.Document.StartState;
            config.comboBoxEmergency.SelectedIndex = task.Document.EmgState;
            if (config.ShowDialog(m_main_form) != DialogResult.OK)
            {
                return;
            }
            string name = config.textBox_task_name.Text;
            if (name != task.Document.Name && File.Exists(Path.Combine(task.Folder, name + ".design")))
            {
                if (MessageBox.Show(m_main_form, fe.Resources.GetString("IDS_MSG_DOCUMENT_EXISTS_ON_SAVING"),
                    fe.Resources.GetString("IDS_FLOWCHART_EDITOR"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                {
                    return;
                }
            }
            task.Document.TaskKind = config.comboBoxType.SelectedIndex;
            task.Document.StartState = config.comboBoxStartup.SelectedIndex;
            task.Document.EmgState = config.comboBoxEmergency.SelectedIndex;
            // A renamed flow gets a new hyphenated GUID as TaskID, and the old and new IDs are
            // sent as "ChangeTaskID old,new".
            if (name != task.Document.Name)
            {
                // 別名のフローは別のタスク：新しいタスクIDを付け、ナビゲータの検索結果に知らせる
                string old_id = task.Document.TaskID;
                task.Document.Name = name;
                task.Document.TaskID = Guid.NewGuid().ToString("D");
                Send("ChangeTaskID " + old_id + "," + task.Document.TaskID);
            }
            // Caption is updated before saving so the window shows the new name even while
            // SaveTask runs.
            task.UpdateCaption();
            SaveTask(task);
        }

        /// <summary>開いているフローを保存する（only_modified：未保存のものだけ）</summary>
        public void SaveAll(bool only_modified)
        {
            // Commits once here, before any save; SaveTask commits again for each flow.
            // only_modified true saves only modified flows, false saves all open ones.
            CommitParamEdit();
            foreach (TaskForm t in Tasks)
            {
                if (!only_modified || t.Modified) SaveTask(t);
            }
        }

        void OnTaskClosing(object sender, FormClosingEventArgs e)
        {
            TaskForm task = (TaskForm)sender;
            // Only asks when the flow is modified and the close reason is known: Cancel stops the
            // close and keeps the WinView block, Yes saves, No closes without saving.
            if (task.Modified && e.CloseReason != CloseReason.None)
            {
                DialogResult result = MessageBox.Show(m_main_form,
                    string.Format(fe.Resources.GetString("IDS_MSG_DOCUMENT_CHANGED_ON_CLOSING"), task.Document.Name),
                    fe.Resources.GetString("IDS_FLOWCHART_EDITOR"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
                if (result == DialogResult.Yes)
                {
                    SaveTask(task);
                }
            }
            IntPtr view;
            // The block is freed only once the close is going ahead, since Cancel returned above.
            if (m_win_views.TryGetValue(task, out view))
            {
                Marshal.FreeHGlobal(view);
                m_win_views.Remove(task);
            }
            // Still modified here means it was closed without saving, so the asterisk is removed
            // from the caption and CallbackResetEdit is called.
            if (task.Modified)
            {
                // 保存せずに閉じた：未保存の表示を外す
                task.Text = task.Text.Replace("*", "");
                feh.EventManager.Instance.CallbackResetEdit();
            }
            // Queued so it runs after this closing handler returns, when the closing window's
            // state no longer drives the menu.
            m_main_form.BeginInvoke(new MethodInvoker(UpdateMenu));
        }

        /// <summary>フローのタスク設定（ParamTask が読む WinView、TaskForm ごとに1つ）</summary>
        public Instructions.WinView* GetWinView(TaskForm task_form)
        {
            // The first call for a window allocates a block of sizeof(WinView); later calls reuse
            // it. Each call rewrites the three task fields from the document, so the pointer
            // reflects the current settings.
            IntPtr view;
            if (!m_win_views.TryGetValue(task_form, out view))
            {
                view = Marshal.AllocHGlobal(sizeof(Instructions.WinView));
                m_win_views[task_form] = view;
            }
            Instructions.WinView* p = (Instructions.WinView*)view;
            p->m_task_info.m_task_type = task_form.Document.TaskKind;
            p->m_task_info.m_startup = task_form.Document.StartState;
            p->m_task_info.m_emergency = task_form.Document.EmgState;
            return p;
        }
        #endregion

        #region 編集
        /// <summary>
        /// 置換：選んだフローで、ユーザメモリ（ユーザ文字列メモリ）のアドレスを付け替える
        /// （置換前アドレスの名称を参照するパラメータを、置換後アドレスの名称にする）
        /// </summary>
        void Replace()
        {
            // The dialog gets the [number]name lists from input.txt and the flow names grouped by
            // task kind; any kind other than subroutine or emergency stop lands in the first
            // (normal) list.
            FormReplace form = new FormReplace();
            form.m_UMName.AddRange(m_um_items);
            form.m_USMName.AddRange(m_usm_items);
            List<string>[] programs = { new List<string>(), new List<string>(), new List<string>() };
            foreach (FlowDocument document in AllDocuments())
            {
                // 通常・サブルーチン・非常停止の順に並べる
                int list = (document.TaskKind == FlowDocument.TS_SUBROUTINE) ? 1 : (document.TaskKind == FlowDocument.TS_EMERGENCY_STOP) ? 2 : 0;
                programs[list].Add(document.Name);
            }
            form.SetData(programs[0], programs[1], programs[2]);
            form.button_replace.Click += delegate
            {
                // Check is given the unit count from input.txt; when it fails, the dialog stays
                // open and nothing is renamed.
                if (!form.Check(m_unit_num))
                {
                    return;
                }
                List<string> targets = null, section = null, from = null, to = null, value = null;
                form.GetTargetProgram(ref targets);
                form.GetDiffData(ref section, ref from, ref to, ref value);
                Dictionary<string, string> renames = new Dictionary<string, string>();
                // Builds old name to new name pairs. Example: from um12Name whose name is Count,
                // with empty value and to um34Name, gives Count → [0000034]. A from key unknown to
                // input.txt is skipped; a later pair with the same old name overwrites an earlier
                // one.
                for (int i = 0; i < from.Count; i++)
                {
                    // 番号で付け替える（置換後のアドレスに名称がなければ「[番号7桁]」：検索とコンパイラは番号で読む）
                    string old_name;
                    if (m_memory_names.TryGetValue(from[i], out old_name))
                    {
                        renames[old_name] = (value[i] != "") ? value[i] : "[" + uint.Parse(Regex.Match(to[i], "\\d+").Value).ToString("D7") + "]";
                    }
                }
                RenameValues(renames, targets);
                form.Close();
            };
            form.ShowDialog(m_main_form);
        }

        /// <summary>プロジェクトのフロー（開いているものは画面の上のもの）</summary>
        List<FlowDocument> AllDocuments()
        {
            // For each .design file the open window's document is used when there is one, so
            // unsaved edits count; other files are loaded from disk, and a load failure is not
            // caught here. Open flows with no file yet, such as new unsaved ones, are appended
            // afterwards.
            List<FlowDocument> list = new List<FlowDocument>();
            foreach (string design in Directory.Exists(m_project) ? Directory.GetFiles(m_project, "*.design") : new string[0])
            {
                TaskForm task = FindTask(Path.GetFileNameWithoutExtension(design));
                FlowDocument document = (task != null) ? task.Document : FlowDocument.Load(design);
                document.Name = Path.GetFileNameWithoutExtension(design);
                list.Add(document);
            }
            foreach (TaskForm task in Tasks)
            {
                if (!list.Contains(task.Document)) list.Add(task.Document);
            }
            return list;
        }

        /// <summary>
        /// パラメータの値（入力の名称）を付け替える（targets が null ならすべてのフロー）：
        /// 開いているフローは画面の上で直して未保存にし、開いていないものはファイルを直す
        /// </summary>
        void RenameValues(Dictionary<string, string> renames, List<string> targets)
        {
            // A null targets list means every flow; otherwise only flows whose names are listed
            // are changed.
            foreach (FlowDocument document in AllDocuments())
            {
                if (targets != null && !targets.Contains(document.Name))
                {
                    continue;
                }
                bool changed = false;
                foreach (FlowStep step in document.Steps)
                {
                    foreach (FlowParam p in step.Params)
                    {
                        string name;
                        // Only a parameter value equal to an old name as a whole string is
                        // replaced.
                        if (renames.TryGetValue(p.Value, out name))
                        {
                            p.Value = name;
                            changed = true;
                        }
                    }
                }
                TaskForm task = FindTask(document.Name);
                // Open flows are marked unsaved and repainted so the user decides when to save;
                // flows that are not open are written to the project folder at once.
                if (changed && task != null)
                {
                    Module1.MarkTaskUnsaved(task);
                    task.Invalidate();
                }
                else if (changed)
                {
                    document.Save(m_project);
                }
            }
        }

        void Copy(TaskForm task)
        {
            // An empty selection leaves the previous clipboard as it was rather than clearing it.
            if (task == null || task.Selection.Count == 0)
            {
                return;
            }
            m_clipboard.Clear();
            foreach (FlowStep step in task.Selection)
            {
                m_clipboard.Add(step.Clone());
            }
        }

        /// <summary>貼り付け：新しいステップ番号で少しずらして置き、貼り付けたもの同士の接続だけを残す</summary>
        void Paste(TaskForm task)
        {
            // The document is pushed onto the command stack before any change, so one Undo removes
            // the whole paste.
            if (task == null || m_clipboard.Count == 0 || IsDebugging)
            {
                return;
            }
            task.Commands.Push(task.Document);
            Dictionary<int, FlowStep> map = new Dictionary<int, FlowStep>();
            task.Selection.Clear();
            foreach (FlowStep source in m_clipboard)
            {
                // Every paste is offset by one GRID in both axes from the copied positions, so
                // repeated pastes land at the same spot. The pasted steps become the new
                // selection.
                FlowStep step = task.Document.AddStep(source.PartsNo, source.X + TaskViewProc.GRID, source.Y + TaskViewProc.GRID);
                step.Comment = source.Comment;
                // Params come from a new Clone call for each paste, not from the clipboard step
                // itself.
                step.Params = source.Clone().Params;
                map[source.StepID] = step;
                task.Selection.Add(step);
            }
            // Second pass: links are rewritten only when their target was pasted too, otherwise
            // set to -1. Example: copying 5→6→9 without 9 gives new 5 → new 6, and new 6 with
            // NextT -1.
            foreach (FlowStep source in m_clipboard)
            {
                FlowStep step = map[source.StepID];
                step.NextT = map.ContainsKey(source.NextT) ? map[source.NextT].StepID : -1;
                step.NextF = map.ContainsKey(source.NextF) ? map[source.NextF].StepID : -1;
            }
            Module1.MarkTaskUnsaved(task);
        }

        void DeleteSelection(TaskForm task)
        {
            if (task == null || task.Selection.Count == 0 || IsDebugging)
            {
                return;
            }
            // Pushed before removal so Undo restores the deleted steps; the selection is cleared
            // afterwards because those steps are gone.
            task.Commands.Push(task.Document);
            foreach (FlowStep step in task.Selection)
            {
                task.Document.RemoveStep(step);
            }
            task.Selection.Clear();
            Module1.MarkTaskUnsaved(task);
        }

        void Undo(TaskForm task, bool undo)
        {
            // Nothing happens while debugging or when the stack has nothing to undo or redo in the
            // requested direction.
            if (task == null || IsDebugging || !(undo ? task.Commands.CanUndo : task.Commands.CanRedo))
            {
                return;
            }
            FlowDocument document = undo ? task.Commands.Undo(task.Document) : task.Commands.Redo(task.Document);
            // The restored document takes the current name, so undo never brings back a name from
            // before a Save As.
            document.Name = task.Document.Name;
            task.Document = document;
            // The selection is cleared because it held steps of the replaced document.
            task.Selection.Clear();
            Module1.MarkTaskUnsaved(task);
        }

        /// <summary>全パーツ追加（テストメニュー）：パーツを1つずつ縦に並べる</summary>
        void AddAllParts(TaskForm task)
        {
            if (task == null)
            {
                return;
            }
            // All additions form one undo step; every part is placed at x 0, and the nth part at y
            // = n × 2 × PART_HEIGHT.
            task.Commands.Push(task.Document);
            int y = 0;
            foreach (StepData.PARTS_NO no in PartsLibrary.Data.Keys)
            {
                task.Document.AddStep((int)no, 0, y);
                y += TaskViewProc.PART_HEIGHT * 2;
            }
            Module1.MarkTaskUnsaved(task);
        }

        public void SetZoom(TaskForm task, float zoom)
        {
            // Zoom is clamped to 0.1–8.0. The combo shows the rounded percentage only for the
            // active task; for example 1.5625 shows 156%.
            task.Zoom = Math.Max(0.1f, Math.Min(8.0f, zoom));
            ToolStripItem combo = FindToolItem("toolStripComboBox_zoom");
            if (combo != null && task == ActiveTask)
            {
                combo.Text = ((int)Math.Round(task.Zoom * 100)).ToString() + "%";
            }
            task.Invalidate();
        }

        /// <summary>全体表示：すべてのパーツが入る倍率と原点にする</summary>
        void FitContent(TaskForm task)
        {
            if (task == null || task.Document.Steps.Count == 0)
            {
                return;
            }
            // Starts from the first step's bounds and unions the rest, then grows by GRID on every
            // side, so the width and height each gain 2 × GRID.
            Rectangle bounds = TaskViewProc.Bounds(task.Document.Steps[0]);
            foreach (FlowStep step in task.Document.Steps)
            {
                bounds = Rectangle.Union(bounds, TaskViewProc.Bounds(step));
            }
            bounds.Inflate(TaskViewProc.GRID, TaskViewProc.GRID);
            // The smaller ratio lets both dimensions fit: a 800×600 client with 1600×600 bounds
            // gives min(0.5, 1.0) = 0.5.
            float zoom = Math.Min(task.ClientSize.Width / (float)bounds.Width, task.ClientSize.Height / (float)bounds.Height);
            SetZoom(task, zoom);
            // Uses the clamped zoom from SetZoom, placing the top-left of the bounds at the
            // window's top-left corner.
            task.Origin = new Point((int)(-bounds.X * task.Zoom), (int)(-bounds.Y * task.Zoom));
        }
        #endregion

        #region タスクウインドウの操作
        void OnTaskPaint(object sender, PaintEventArgs e) { TaskViewProc.Paint((TaskForm)sender, e.Graphics); }
        void OnTaskMouseDown(object sender, MouseEventArgs e) { TaskViewProc.MouseDown((TaskForm)sender, e); }
        void OnTaskMouseMove(object sender, MouseEventArgs e) { TaskViewProc.MouseMove((TaskForm)sender, e); }
        /// <summary>
        /// Each handler forwards to TaskViewProc; MouseUp also refreshes the menu state afterwards.
        /// </summary>
        void OnTaskMouseUp(object sender, MouseEventArgs e) { TaskViewProc.MouseUp((TaskForm)sender, e); UpdateMenu(); }
        void OnTaskMouseWheel(object sender, MouseEventArgs e) { TaskViewProc.MouseWheel((TaskForm)sender, e); }
        void OnTaskDragOver(object sender, DragEventArgs e) { TaskViewProc.DragOver((TaskForm)sender, e); }
        void OnTaskDragDrop(object sender, DragEventArgs e) { TaskViewProc.DragDrop((TaskForm)sender, e); }

        void OnTaskActivated(object sender, EventArgs e)
        {
            // Re-applying the window's own zoom puts its percentage back into the shared combo
            // box, which shows only the active task.
            SetZoom((TaskForm)sender, ((TaskForm)sender).Zoom);
            UpdateMenu();
        }

        void OnTaskMouseDoubleClick(object sender, MouseEventArgs e)
        {
            TaskForm task = (TaskForm)sender;
            // パーツの上ならそのパラメータ、何もないところならタスク設定
            ShowParameter(task, TaskViewProc.HitTest(task.Document, TaskViewProc.ToWorld(task, e.Location)));
        }

        void OnTaskKeyDown(object sender, KeyEventArgs e)
        {
            TaskForm task = (TaskForm)sender;
            // Delete removes the selection; F9 toggles a breakpoint only when exactly one step is
            // selected. Every key repaints the window and refreshes the menu.
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelection(task);
            }
            else if (e.KeyCode == Keys.F9 && task.Selection.Count == 1)
            {
                ToggleBreakpoint(task, task.Selection[0]);
            }
            task.Invalidate();
            UpdateMenu();
        }

        /// <summary>選択が変わった：1個選んだらそのパーツのパラメータ、何も選ばなければ（ウインドウが出ていれば）タスク設定</summary>
        public void SelectionChanged(TaskForm task)
        {
            // Re-showing is skipped when the single selected step is already being edited; with
            // several steps selected, only the menu changes.
            if (task.Selection.Count == 1 && task.Selection[0] != m_param_step)
            {
                ShowParameter(task, task.Selection[0]);
            }
            else if (task.Selection.Count == 0 && !(m_param is ParamTask) && (m_main_form.parameter_form.Visible
                || m_main_form.parameter_form_Axis.Visible || m_main_form.parameter_form_calcexp.Visible))
            {
                ShowParameter(task, null);
            }
            UpdateMenu();
        }

        /// <summary>右クリックのメニュー</summary>
        public void ShowContextMenu(TaskForm task, Point location)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // The enabled states are fixed when the menu is built, and the click handlers capture
            // task and selected as they were at that moment.
            bool selected = 0 < task.Selection.Count;
            bool editable = !IsDebugging;
            // Editing items are disabled while debugging; Copy stays available because it does not
            // change the document.
            menu.Items.Add(Module1.CutLabel(), null, delegate { Copy(task); DeleteSelection(task); task.Invalidate(); }).Enabled = selected && editable;
            menu.Items.Add(Module1.CopyLabel(), null, delegate { Copy(task); }).Enabled = selected;
            menu.Items.Add(Module1.PasteLabel(), null, delegate { Paste(task); task.Invalidate(); }).Enabled = 0 < m_clipboard.Count && editable;
            menu.Items.Add(Module1.DeleteLabel(), null, delegate { DeleteSelection(task); task.Invalidate(); }).Enabled = selected && editable;
            if (IsDebugging)
            {
                // Offered only while debugging, enabled with exactly one step selected and a stop
                // position (StopStepID not negative).
                menu.Items.Add(Module1.SetNextStatementLabel(), null, delegate { SetNextStatement(task); }).Enabled =
                    task.Selection.Count == 1 && 0 <= task.StopStepID;
            }
            // Enabled for zero or one selected step; with none, null is passed, which opens the
            // task settings.
            menu.Items.Add(Module1.ParameterLabel(), null, delegate { ShowParameter(task, (task.Selection.Count == 1) ? task.Selection[0] : null); })
                .Enabled = task.Selection.Count <= 1;
            // With a selection the part properties open, otherwise the frame properties.
            menu.Items.Add(Module1.PropertyLabel(), null, delegate { if (selected) ShowPartProperty(task); else ShowFrameProperty(task); }).Enabled = editable;
            menu.Show(task, location);
        }

        #endregion
    }
}
