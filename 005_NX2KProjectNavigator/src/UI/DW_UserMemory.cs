/*
 * Implements the user memory editor window. Two grids, one for the volatile and one for the
 * nonvolatile address range, each show a window of addresses that ViewUpdate builds from an edit
 * copy of the master user memory list. Every edit path (typing, paste, delete, insert, row moves,
 * import) changes only that edit copy and sets IsModified, which marks the title, blinks the icon
 * and scrolls a reminder. save checks names through the ValidateUserMemory event, copies the
 * differences into the master list with diff entries, and raises SaveUserMemory. Init must run
 * before the window is used, because it builds the edit copy that every other method reads.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;
using ExpressionConverter.INEpression;
using NX2K_Project_Navigator.Properties;
using Graph;
using System.Drawing;
using System.Text.RegularExpressions;

namespace NX2K_Project_Navigator.UI
{
	/// <summary>
	/// ユーザメモリ情報入力ウインドウ
	/// </summary>
	public partial class DW_UserMemory : DW_Base
	{

		/// <summary>
		/// UI texts; several constants are prefix, middle and suffix pieces that callers join
		/// around numbers, so changing one piece changes every message built from it.
		/// </summary>
		private static class Msg
		{
			// 以下、定数宣言
			public const string 設定が変更されました反映するには登録ボタンを押してください = "設定が変更されました。反映するには、登録ボタンを押してください。";
			/// <summary>
			/// With a volatile range of 1 to 500, ViewUpdate builds the scope label as this prefix,
			/// 1, the middle piece, 500 and the empty suffix.
			/// </summary>
			public const string 利用可能なユーザメモリ番地__から__前 = "※利用可能なユーザメモリ番地：";
			public const string 利用可能なユーザメモリ番地__から__中 = "～";
			public const string 利用可能なユーザメモリ番地__から__後 = "";
			public const string 名前完全一致 = "名前-完全一致";
			public const string 名前部分一致 = "名前-部分一致";
			public const string コメント完全一致 = "コメント-完全一致";
			public const string コメント部分一致 = "コメント-部分一致";
			public const string __の検索結果__件__前 = "\"";
			public const string __の検索結果__件__中1 = "\"の検索結果:";
			public const string __の検索結果__件__中2 = "件 (";
			public const string __の検索結果__件__後 = ")";
			public const string ユーザメモリ名 = "ユーザメモリ名";
			public const string エラー = "エラー";
			public const string 内容が変更されています保存してから閉じますか = "内容が変更されています。保存してから閉じますか？";
			public const string 確認 = "確認";
			/// <summary>
			/// CellValidated and CellEndEdit find the name column by comparing its header text with
			/// this value, so the column header resource must match it.
			/// </summary>
			public const string 名称 = "名称";
			public const string ユーザメモリに数字のみの名称は付けれません = "ユーザメモリに数字のみの名称は付けれません。";
			public const string UM名称には数値アルファベットひらがなカタカナ漢字 = "UM名称には、数値・アルファベット・ひらがな・カタカナ・漢字・\"_\"";
			public const string 以外を使用できません = "以外を使用できません。";
			public const string また先頭の文字に数値が使用された名称例123UMや = "また、先頭の文字に数値が使用された名称(例:123UM)や、";
			public const string 以下の名称は使用出来ません = "以下の名称は使用出来ません。";
			public const string 登録エラー = "登録エラー";
			public const string 初期値 = "初期値";
			public const string 数位を入力して下さい = "数位を入力して下さい";
			public const string 挿入できません = "挿入できません";
			public const string 削除できません = "削除できません";
			public const string コピーできません = "コピーできません";
			public const string 切り取りできません = "切り取りできません";
			public const string 貼り付けできません = "貼り付けできません";
			public const string 移動できません = "移動できません";
			public const string ユーザメモリ = "ユーザメモリ";
			public const string は登録されています = "は登録されています。";
			public const string 削除してもよろしいですか = "削除してもよろしいですか？";
			public const string セルを選択してください = "セルを選択してください。";
			public const string セルの取得に失敗しました = "セルの取得に失敗しました。";
			public const string 複数の範囲を選択できません = "複数の範囲を選択できません。";
			public const string 選択セルがありません = "選択セルがありません。";
			public const string 貼り付けるデータがありません = "貼り付けるデータがありません";
			public const string 貼り付けるデータが異常です = "貼り付けるデータが異常です";
			public const string ユーザメモリ移動 = "ユーザメモリ移動";
			public const string アドレスの範囲を超えています = "アドレスの範囲を超えています。";
			public const string アドレス範囲__から__と__から__前 = "アドレス範囲： ";
			public const string アドレス範囲__から__と__から__中1 = "～ ";
			public const string アドレス範囲__から__と__から__中2 = ", ";
			public const string アドレス範囲__から__と__から__中3 = "～ ";
			public const string アドレス範囲__から__と__から__後 = " ";
			public const string 移動先にユーザメモリが登録されています = "移動先にユーザメモリが登録されています。";
			public const string 上書きしてもよろしいですか = "上書きしてもよろしいですか？";
			public const string ユーザメモリ設定ファイルnx2kum = "ユーザメモリ設定ファイル|*.nx2kum";
		}

		/// <summary>
		/// Receives one entry per non-empty name in the edit copy and returns error text. save
		/// treats any non-empty result as a rejection and raises the event without a null check, so
		/// it needs a subscriber.
		/// </summary>
		public delegate String ValidateUserMemoryHandler(List<PrimaryElement> checkList);
		public event ValidateUserMemoryHandler ValidateUserMemory;
		/// <summary>
		/// Raised by save after the master list and its diff entries are updated, so subscribers
		/// can read them through UserMemoryList and DiffInfo.
		/// </summary>
		public event EventHandler SaveUserMemory;
		/// <summary>
		/// Values equal tbControl's tab indexes: page_volatile is added first and tabPage2 second.
		/// </summary>
		private enum Tab
		{
			VOLATILE = 0
			, NONVOLATILE = 1
		}
		/// <summary>
		/// Cap on the number of rows ViewUpdate builds; the constructor also uses it as the length
		/// selector's Maximum.
		/// </summary>
		private const int D_MAX_DISP_NUM = 10000;
		/// <summary>
		/// First visible row of each grid. It is saved when that grid's tab is left and reapplied
		/// by ViewUpdate; Update_Click resets the current tab's value to 0.
		/// </summary>
		private uint m_dgvVol_FirstDisplayedCellIndex;
		private uint m_dgvNonVol_FirstDisplayedCellIndex;
		private UserMemoryList m_EditUserMemoryList;    // status viewに表示されるリスト
		private UserMemoryList m_UserMemoryList;        // 統括管理用のリスト

		/// <summary>
		/// When true, FormClosingEventHandler compares the lists and offers to save; the cancel
		/// button clears it to close without asking.
		/// </summary>
		private bool isAskSave;

		/// <summary>
		/// Two index-aligned lists filled by the two-argument moveUM: slot 0 holds the address an
		/// entry came from, slot 1 the address it now sits at. makeMoveDiff turns them into diff
		/// entries at save and empties them, and a non-empty list counts as an unsaved change when
		/// closing.
		/// </summary>
		private List<uint>[] m_MoveAddressList;

		Graph.MessageScroll m_msgScroll;

		/// <summary>
		/// Created on first use by move and then reused; its button calls frm_moveum_buttonon.
		/// </summary>
		private Frm_MoveUM m_Frm_MoveUM;

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DW_UserMemory()
		{
			InitializeComponent();

			// Keeps the control's Maximum equal to D_MAX_DISP_NUM, so the control and ViewUpdate's
			// own cap agree.
			udShowAdrsLength.Maximum = D_MAX_DISP_NUM;

			// 左スクロールテキスト
			string message = Msg.設定が変更されました反映するには登録ボタンを押してください;
			System.Drawing.Font font = new System.Drawing.Font("MS ゴシック", 11, System.Drawing.FontStyle.Bold);
			int surfaceWidth = 500, surfaceHeight = 100;
			Graph.StringSize.Init(surfaceWidth, surfaceHeight, font);
				float stringHeight = Graph.StringSize.GetStringHeight(message);
			Graph.StringSize.IsInit = false;
				// Centres the text vertically in pictureBox1, with a negative offset clamped to 0
				// below; for a 40-pixel box and 15-pixel text, top is (40 - 15) / 2 = 12.
				int top = (int)((pictureBox1.Height - stringHeight) / 2);
				m_msgScroll = new Graph.MessageScroll();
			m_msgScroll.Init(ref pictureBox1, message, 5, top < 0 ? 0 : top, 50, Color.Yellow, Color.Blue, surfaceWidth, surfaceHeight, font);
			}

		/// <summary>
		/// common.csvの情報のセット
		/// </summary>
		/// <param name="_uml">変更前のユーザメモリリスト</param>
		public void Init(UserMemoryList _uml, Int32 numberOfUnit, string prjPath)
		{
			// Kept by reference; within this class only save and makeMoveDiff, which save calls,
			// change it.
			m_UserMemoryList = _uml;
			m_prjPath = prjPath;

			// Viewで使用するリストの定義
			m_EditUserMemoryList = new UserMemoryList();
			// The edit copy holds clones, so editing never touches master entries until save
			// compares and copies them back.
			foreach (uint adrs in m_UserMemoryList.Keys)
			{
				m_EditUserMemoryList.AddUserMemory(m_UserMemoryList[adrs].Clone());
			}

			m_MoveAddressList = new List<uint>[2];
			m_MoveAddressList[0]=new List<uint>();
			m_MoveAddressList[1]=new List<uint>();

			this.isAskSave = true;

			// 閉じるボタンで、非表示にする挙動を無くす
			base.HideOnClose = false;
			// Closing is intercepted so that unsaved edits and pending moves can be offered for
			// saving.
			this.FormClosing += new FormClosingEventHandler(this.FormClosingEventHandler);

			// Both grids share one DataError handler and one CellValidated name check.
			dgvVol.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			dgvNonVol.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);

			// 先頭列をテキストボックス→テキストに変更
			dgvNonVol.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
			dgvNonVol.CellValidated += new DataGridViewCellEventHandler(this.dgvVol_CellValidated);

            dgvVol.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
			dgvVol.CellValidated += new DataGridViewCellEventHandler(this.dgvVol_CellValidated);

			// ナビで保持しているステータスバー表示用のデータを変数に格納する
			UserMemoryUIInfo = new UserMemoryUIInfo(numberOfUnit);


			//前回Update時点での位置を保持
			m_dgvVol_FirstDisplayedCellIndex = 0;
			m_dgvNonVol_FirstDisplayedCellIndex = 0;

			// 表示部分を更新する
			ViewUpdate();
		}

		#region Property

		/// <summary>
		/// Master list; it shows edits only after save has run.
		/// </summary>
		public UserMemoryList UserMemoryList
		{
			get
			{
				return this.m_UserMemoryList;
			}
		}

		/// <summary>
		/// Diff entries from the last save; each save clears them first.
		/// </summary>
		public List<String> DiffInfo
		{
			get
			{
				return this.m_UserMemoryList.DiffInfo;
			}
		}

		/// <summary>
		/// Per-tab start address and display length. Init creates a fresh one, SetUIInitData
		/// replaces it, and SetAddressRange and SaveAddressRange copy values between it and the
		/// controls.
		/// </summary>
		public UserMemoryUIInfo UserMemoryUIInfo { get; set; }

		private bool m_isModified = false;
		/// <summary>
		/// The first true (title without '*') appends '*', starts the blink timer, turns the
		/// register button cyan and shows the scrolling reminder; later true values change nothing
		/// while the '*' remains. false undoes all of these.
		/// </summary>
		public bool IsModified
		{
			get
			{
				this.Text.TrimEnd('*');
				return this.m_isModified;
			}
			set
			{
				m_isModified = value;
				if (value && !this.Text.EndsWith("*"))
				{
					this.Text += "*";
					m_iconFlag = false;
					this.timer1.Enabled = true;
					this.button1.BackColor = Color.Cyan;
					this.m_msgScroll.DrowMessage();
					this.pictureBox1.Visible = true;
				}
				else if (!value)
				{
					this.timer1.Enabled = false;
					this.Icon = Resources.settings;
					this.button1.BackColor = SystemColors.Control;
					this.pictureBox1.Visible = false;
					this.m_msgScroll.ResetPos();
					this.Text = this.Text.TrimEnd('*');
				}
			}
		}

		#endregion
		#region private method
		/// <summary>
		/// 画面表示を更新する
		/// </summary>
		private void ViewUpdate()
		{
			// Events and binding stay off while the rows are rebuilt, so the grid refreshes once
			// through ResetBindings at the end rather than once per added row.
			userMemoryBindingSource.RaiseListChangedEvents = false;

			userMemoryBindingSource.SuspendBinding();

			int SelectedIndex = tbControl.SelectedIndex;

			uint mimAdrs = 1;
			uint maxAdrs = 10;

			uint Fidx = 0;

			DataGridView dgv = null;
			// The tab index picks both the address range and the grid; the defaults 1 and 10 apply
			// only when neither tab is selected.
			if (SelectedIndex == 1)
			{
				mimAdrs = m_UserMemoryList.NonVolatileMemoryMinAdrs;
				maxAdrs = m_UserMemoryList.NonVolatileMemoryMaxAdrs;
				dgv = dgvNonVol;
				Fidx = m_dgvNonVol_FirstDisplayedCellIndex;
			}
			else if (SelectedIndex == 0)
			{
				mimAdrs = m_UserMemoryList.VolatileMemoryMinAdrs;
				maxAdrs = m_UserMemoryList.VolatileMemoryMaxAdrs;
				dgv = dgvVol;
				Fidx = m_dgvVol_FirstDisplayedCellIndex;
			}
			lblVolScope.Text = Msg.利用可能なユーザメモリ番地__から__前 + mimAdrs.ToString() + Msg.利用可能なユーザメモリ番地__から__中 + maxAdrs.ToString() + Msg.利用可能なユーザメモリ番地__から__後;

			// 開始アドレス
			uint startAdrs;
			// Text that is not a number leaves startAdrs at 0. Any value outside the tab's range,
			// including that 0 when the minimum is above 0, becomes the minimum and is written
			// back to the box.
			uint.TryParse(tbStartAdrs.Text, out startAdrs);
			if (startAdrs < mimAdrs || startAdrs > maxAdrs)
			{
				startAdrs = mimAdrs;
				tbStartAdrs.Text = startAdrs.ToString();
			}

			// 表示（取得）する長さ
			uint showAdrsLength = (uint)udShowAdrsLength.Value;
            if(showAdrsLength > D_MAX_DISP_NUM){
                showAdrsLength = D_MAX_DISP_NUM;
            }
			// ふみすぎている場合、強制的に抑える。
			if ((startAdrs + showAdrsLength) - 1 > maxAdrs)
			{
				// Trims the window so it ends at maxAdrs: with a range ending at 500, start 450
				// and length 100, 450 + 100 - 1 = 549, so the length becomes 500 - 450 + 1 = 51.
				showAdrsLength = maxAdrs - startAdrs + 1;
				udShowAdrsLength.Value = showAdrsLength;
			}

			userMemoryBindingSource.Clear();
			// One row per address; an address with no edit entry gets a blank UserMemory that
			// carries only its address.
			for (uint adrs = startAdrs; adrs < (startAdrs + showAdrsLength); adrs++)
			{
				NX2K_Project_Navigator.BoardInformation.UserMemory um = new NX2K_Project_Navigator.BoardInformation.UserMemory();
				um.FitAddress = adrs;
				if (m_EditUserMemoryList.ContainsKey(adrs))
				{
					// Rows hold clones, so grid edits reach the edit copy only through
					// CellEndEdit, setCopyData or deleteSellectCell.
					um = m_EditUserMemoryList[adrs].Clone();
				}
				userMemoryBindingSource.Add(um);
			}
			userMemoryBindingSource.RaiseListChangedEvents = true;
			userMemoryBindingSource.ResumeBinding();
			userMemoryBindingSource.ResetBindings(false);

			// FirstDisplayedScrollingRowIndex is -1 when no row is displayed; in that case the
			// saved row is not applied.
			if (0 <= dgv.FirstDisplayedScrollingRowIndex)
			{
				dgv.FirstDisplayedScrollingRowIndex = (int)Fidx;
			}
		}

		/// <summary>
		/// ユーザメモリから検索
		/// </summary>
		private string FindUserMemory(string tgt, int mode)
		{
			string result = string.Empty;
			string message;
			List<UserMemory> list = new List<UserMemory>(), FoundList;

			// 編集用のリスト→UserMemoryの対応表
			foreach (uint adrs in this.m_EditUserMemoryList.Keys)
			{
				list.Add(this.m_EditUserMemoryList[adrs]);
			}
			// Modes 0 and 1 search names and modes 2 and 3 search comments; odd modes match
			// substrings and even modes need equality. Any other value returns an empty string.
			switch (mode)
			{
				case 0:
					message = Msg.名前完全一致;
					FoundList = list.FindAll(um => um.Name == tgt);
					break;
				case 1:
					message = Msg.名前部分一致;
					FoundList = list.FindAll(um => um.Name.Contains(tgt));
					break;
				case 2:
					message = Msg.コメント完全一致;
					FoundList = list.FindAll(um => um.Comment == tgt);
					break;
				case 3:
					message = Msg.コメント部分一致;
					FoundList = list.FindAll(um => um.Comment != null && um.Comment.Contains(tgt));
					break;
				default:
					return string.Empty;
			}
			result += Msg.__の検索結果__件__前 + tgt + Msg.__の検索結果__件__中1 + FoundList.Count.ToString() + Msg.__の検索結果__件__中2 + message + Msg.__の検索結果__件__後 + Environment.NewLine;

			// Hits are ordered by address, and each prints as "[address]:name/comment", for
			// example "[12]:Speed/motor".
			FoundList.Sort((x, y) => (x.FitAddress == y.FitAddress) ? 0 : ((x.FitAddress <= y.FitAddress) ? -1 : 1));
			foreach (UserMemory um in FoundList)
			{
				result += "[" + um.FitAddress.ToString() + "]:" + um.Name + "/" + um.Comment + Environment.NewLine;
			}

			return result;
		}

		#endregion

		#region event Handler

		/// <summary>
		/// 登録ボタン押下時
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			save();
		}

		/// <summary>
		/// キャンセルボタン押下時
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// With isAskSave and IsModified cleared, Close skips the save prompt and the edit copy
			// is dropped.
			this.isAskSave = false;
			IsModified = false;
			Close();
		}

		/// <summary>
		/// 閉じるボタン押下時
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			this.isAskSave = true;
			Close();
		}

		/// <summary>
		/// 再描画する
		/// </summary>
		private void Update_Click(object sender, EventArgs e)
		{
			if (tbControl.SelectedIndex == (int)Tab.NONVOLATILE)
			{
				dgvVol.EndEdit();
				// The redrawn window starts at its first row.
				m_dgvNonVol_FirstDisplayedCellIndex = 0;
			}
			else
			{
				dgvNonVol.EndEdit();
				m_dgvVol_FirstDisplayedCellIndex = 0;
			}
			// Stores the typed start and length for this tab before ViewUpdate checks and clamps
			// them.
			SaveAddressRange();

			ViewUpdate();
		}

		private void button5_Click(object sender, EventArgs e)
		{
			move();
		}


		#endregion

		#region common function

		private bool save()
		{
			bool result = false;
			List<PrimaryElement> checkList = new List<PrimaryElement>();
			foreach (uint adrs in this.m_EditUserMemoryList.Keys)
			{
				UserMemory um = this.m_EditUserMemoryList[adrs];
				// Only named entries go to the validator; blank names are allowed.
				if (um.Name != string.Empty)
				{
					checkList.Add(new PrimaryElement(Msg.ユーザメモリ名, um.Name));
				}
			}
			// Any non-empty text aborts the save before the master list is touched.
			String check = ValidateUserMemory(checkList);
			if (check.Length > 0)
			{
				MessageBox.Show(check, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				result = false;
			}
			else
			{
				bool hasComment = false;
				UserMemory editum, um;
				uint adrs;


				this.m_UserMemoryList.ClearDiffInfo();
				makeMoveDiff();	// ユーザメモリ移動時、番地違いの差分情報を作成しておく　※差分情報削除の後に行う

				// Copies each edit entry into the master list. A new address is added only when it
				// has a name or comment, with a Name diff from empty; an existing address gets a
				// Name diff if its name changed, while comment or initial value changes only set
				// hasComment.
				foreach (uint dictAdrs in this.m_EditUserMemoryList.Keys)
				{
					// Cloned so the master list and the edit copy never share an entry; nulls
					// become empty strings so comparisons with stored values are exact.
					editum = this.m_EditUserMemoryList[dictAdrs].Clone();
					if (editum.Name == null)
					{
						editum.Name = string.Empty;
					}
					if (editum.Comment == null)
					{
						editum.Comment = string.Empty;
					}
					adrs = editum.FitAddress;
					if (!m_UserMemoryList.ContainsKey(adrs))
					{
						if (editum.Name != string.Empty || editum.Comment != string.Empty)
						{
							m_UserMemoryList.AddUserMemory(editum);
							m_UserMemoryList.AddDiffInfo(adrs, "Name", String.Empty, editum.Name);
						}
					}
					else
					{
						if (editum.Name != m_UserMemoryList[adrs].Name)
						{
							m_UserMemoryList.AddDiffInfo(adrs, "Name", m_UserMemoryList[adrs].Name, editum.Name);
						}
						if (editum.Comment != m_UserMemoryList[adrs].Comment)
						{
							hasComment = true;
						}
                        if (editum.InitialValue != m_UserMemoryList[adrs].InitialValue)
                        {
                            hasComment = true;
                        }
						// Replaced even when unchanged, so after save the master entry equals the
						// edit entry.
						m_UserMemoryList[editum.FitAddress] = editum;
					}
				}
				// Addresses no longer in the edit list are cleared in the saved list.
				foreach (uint dictAdrs in this.m_UserMemoryList.Keys.ToList())
				{
					if (this.m_EditUserMemoryList.ContainsKey(dictAdrs))
					{
						continue;
					}
					um = m_UserMemoryList[dictAdrs];
					// Blank entries produce nothing. A named entry gets a Name diff to empty; an
					// unnamed one with a comment or initial value only sets hasComment.
					if (string.IsNullOrEmpty(um.Name) && string.IsNullOrEmpty(um.Comment) && um.InitialValue == 0)
					{
						continue;
					}
					if (!string.IsNullOrEmpty(um.Name))
					{
						m_UserMemoryList.AddDiffInfo(dictAdrs, "Name", um.Name, string.Empty);
					}
					else
					{
						hasComment = true;
					}
					um = um.Clone();
					um.Name = string.Empty;
					um.Comment = string.Empty;
					um.InitialValue = 0;
					m_UserMemoryList[dictAdrs] = um;
				}
				// If only a comment changed, DiffInfo is still empty here, and one empty string is
				// added so its count becomes 1.
				if (hasComment && m_UserMemoryList.DiffInfo.Count == 0)
				{
					// confフォーマットがある時にコメントの変更を差分情報に加える
					m_UserMemoryList.DiffInfo.Add("");
				}
				// IsModified is cleared only after the subscribers return.
				SaveUserMemory(this, new EventArgs());
				this.IsModified = false;
				result = true;
			}

			return result;
		}

		private void FormClosingEventHandler(object sender, FormClosingEventArgs e)
		{
			// Only closes by the user or by the MDI parent, with isAskSave set, are checked; other
			// close reasons close without a prompt.
			if (this.isAskSave && (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.MdiFormClosing))
			{
				bool changed = false;
				foreach (uint addr in this.m_EditUserMemoryList.Keys)
				{
					// An address missing from the master list counts as a change only when it
					// carries a name.
					if (!m_UserMemoryList.ContainsKey(addr))
					{
						if (m_EditUserMemoryList[addr].Name != null && m_EditUserMemoryList[addr].Name != string.Empty)
						{
							changed = true;
							break;
						}
						continue;
					}

					if (this.m_EditUserMemoryList[addr].Name != this.m_UserMemoryList[addr].Name)
					{
						changed = true;
						break;
					}
                    // 初期値の変更を確認する
                    if (this.m_EditUserMemoryList[addr].InitialValue != this.m_UserMemoryList[addr].InitialValue)
					{
						changed = true;
						break;
					}
					if (this.m_EditUserMemoryList[addr].Comment != this.m_UserMemoryList[addr].Comment)
					{
						changed = true;
						break;
					}
				}
				// Pending row moves count as changes even when the entry contents are equal.
				if (this.m_MoveAddressList[0].Count > 0)
				{
					changed = true;
				}
				if (changed)
				{
					// Yes saves and closes, or keeps the form open if save failed validation; No
					// closes and drops the edits; Cancel or any other result keeps the form open.
					DialogResult r = MessageBox.Show(Msg.内容が変更されています保存してから閉じますか, Msg.確認, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					switch (r)
					{
						case DialogResult.Yes:
							if (!this.save())
							{
								e.Cancel = true;
								this.isAskSave = true;
							}
							else
							{
								this.isAskSave = false;
							}
							break;
						case DialogResult.No:
							this.isAskSave = false;
							break;
						case DialogResult.Cancel:
						default:
							this.isAskSave = true;
							e.Cancel = true;
							break;
					}

				}
			}
		}


		/// <summary>
		/// セル編集開始前のセルの値を保持する
		/// </summary>
		private void dgvVol_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			object value = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			// dataGridView_CellEndEdit compares the final text with this one to decide whether to
			// set IsModified.
			m_dgvCellLast = (value == null) ? "" : value.ToString();		// nullだとエラーとなるので対処。
		}

		/// <summary>
		/// セルの編集完了時
		/// </summary>
		private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// セル修正前の値と同じ場合、保存されていないフラグを立てない。
			UserMemory tmpUm = (UserMemory)userMemoryBindingSource.List[e.RowIndex];
			// namevalue、commentの値をnullにしない
			// Monoは CellValidated の後で入力値を確定するので、不正な名称はここでも消す
			if (tmpUm.Name == null || (((DataGridView)sender).Columns[e.ColumnIndex].HeaderText == Msg.名称 && checkUMName(tmpUm.Name) != string.Empty))
			{
				tmpUm.Name = string.Empty;
			}
			if (tmpUm.Comment == null)
			{
				tmpUm.Comment = string.Empty;
			}
			if (m_EditUserMemoryList.ContainsKey(tmpUm.FitAddress))
			{
				// The edited row replaces any entry at its address, so even a blank row that was
				// only entered and left gains an entry; save then skips blank new addresses.
				m_EditUserMemoryList.DelUserMemory(tmpUm.FitAddress);
			}
			// A clone is stored, so the edit copy stays separate from the bound row object.
			m_EditUserMemoryList.AddUserMemory(tmpUm.Clone());

			
			object value = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			string s = (value == null) ? "" : value.ToString();
			// Leaving a cell with its text unchanged leaves IsModified as it was.
			if (m_dgvCellLast != s)
			{
				this.IsModified = true;
			}
		}

		#endregion

		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			int idx = tbControl.SelectedIndex;

			// SelectedIndex already names the new tab, so the position saved is the grid being
			// left: going to the nonvolatile tab saves the volatile grid's first row. A -1 from an
			// empty grid is stored as 0.
			if (idx == (int)Tab.NONVOLATILE)
			{
					if (0 <= dgvVol.FirstDisplayedScrollingRowIndex)
					{
						m_dgvVol_FirstDisplayedCellIndex = (uint)dgvVol.FirstDisplayedScrollingRowIndex;
					}
					else
					{
						m_dgvVol_FirstDisplayedCellIndex = 0;
					}
			}
			else if (idx == (int)Tab.VOLATILE)
			{
					if (0 <= dgvNonVol.FirstDisplayedScrollingRowIndex)
					{
						m_dgvNonVol_FirstDisplayedCellIndex = (uint)dgvNonVol.FirstDisplayedScrollingRowIndex;
					}
					else
					{
						m_dgvNonVol_FirstDisplayedCellIndex = 0;
					}
			}
            // Loads the new tab's start and length into the shared controls before ViewUpdate
            // reads them.
            SetAddressRange();
			ViewUpdate();
		}

		private void find_button_Click(object sender, EventArgs e)
		{
			// 検索語が未入力なら
			if (FindTextbox.Text == string.Empty)
			{
				return;
			}

			int mode;

			// radioButton1 selects names (0) and otherwise comments (2); the check box adds 1 for
			// partial match, so name partial is 1 and comment partial is 3. Results are appended,
			// not replaced.
			if (radioButton1.Checked) { mode = 0; }
			else { mode = 2; }
			if (checkBox1.Checked) { mode++; }

			AnsTextbox.AppendText(FindUserMemory(FindTextbox.Text, mode));
		}

		private void dgvVol_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			string colName = dgvVol.Columns[e.ColumnIndex].HeaderText;
			if (colName == Msg.名称)
			{
				DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
				string adrs;
				adrs = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
				// EditedFormattedValue is read because it includes text still in the editing
				// control.
				String umName = cell.EditedFormattedValue.ToString();
				String message = string.Empty;

				message = checkUMName(umName);

				if (message != string.Empty)
				{
					showUMNameErrorMessage(colName, adrs, umName, message);
					// An invalid name is cleared rather than kept, so it never reaches the edit
					// list through CellEndEdit (Mono commits the typed text after this event;
					// CellEndEdit clears it there).
					cell.Value = "";
				}

			}
		}

		/// <summary>
		/// ユーザメモリ名のチェック
		/// </summary>
		/// <returns></returns>
		private String checkUMName(String umName)
		{
			// An empty name is valid; the address simply has no name.
			if (umName == string.Empty)
			{
				return string.Empty;
			}

			string message = string.Empty;
			String s = Regex.Replace(umName, "[0-9]", evaluator);

			double num;
			// A name that parses as a number, such as "123" or "1.5", gets the digits-only
			// message.
			if (double.TryParse(s, out num))
			{
				message += Msg.ユーザメモリに数字のみの名称は付けれません;
			}
			else
			{
				// Otherwise a name is accepted only when the expression Parser reports success; a
				// failure returns the multi-line rules text with the reserved names.
				Parser test = new Parser();
				test.Parse(umName);
				if (test.IsParserSucceed)
				{
					return string.Empty;
				}
				message += Msg.UM名称には数値アルファベットひらがなカタカナ漢字 + Environment.NewLine;
				message += Msg.また先頭の文字に数値が使用された名称例123UMや + Environment.NewLine;
				message += Msg.以下の名称は使用出来ません + Environment.NewLine;
				message += "sin, cos, tan, asin, acos, atan, exp, loga, loge" + Environment.NewLine;
			}

			return message;
		}

		/// <summary>
		/// 数字を一文字ずつ置き換える
		/// </summary>
		private static MatchEvaluator evaluator = delegate(Match m)
		{
			// For a matched digit c the result is 0x30 + (c - 0x30); '7' (0x37) gives 0x30 + 7 =
			// 0x37.
			int r = 0x30 + (m.Value[0] - 0x30);
			return ((char)r).ToString();
		};

		/// <summary>
		/// ユーザメモリ名相違時のエラーメッセージ表示
		/// </summary>
		private void showUMNameErrorMessage(String colunmName, String adrs, String umName, String errorMsg)
		{
			// Puts the address, column header and rejected value in front of the checker's detail;
			// used by both cell validation and paste.
			errorMsg = ("アドレス" + adrs + "のユーザメモリ" + colunmName + "の値" + " '" + umName + "' " + "が不正です。") + "\r\n" + errorMsg;
			MessageBox.Show(errorMsg, Msg.登録エラー, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}


		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			string colName = dgvVol.Columns[e.ColumnIndex].HeaderText;
			// Only errors in the initial value column are reported, such as text that is not a
			// number.
			if (colName == Msg.初期値)
			{
				DataGridViewCell cell = dgvVol.Rows[e.RowIndex].Cells[e.ColumnIndex];

				showDataErrorMessage(colName, cell.EditedFormattedValue.ToString());

				e.Cancel = false;
			}

		}

		/// <summary>
		/// DataGridView.DataError時のエラーメッセージ表示
		/// </summary>
		/// <param name="colunmName"></param>
		/// <param name="errVal"></param>
		private void showDataErrorMessage(String colunmName, String errVal)
		{
			// エラーメッセージを作成
			String message = String.Empty;
			message += "'" + colunmName + "' のデータの値 '" + errVal + "' が不正です。";
			message += Msg.数位を入力して下さい;
			MessageBox.Show(message, Msg.登録エラー, MessageBoxButtons.OK);
		}

		/// <summary>
		/// Replaces the per-tab ranges and redraws the current tab from them.
		/// </summary>
		public void SetUIInitData(UserMemoryUIInfo UIInfo)
		{
			this.UserMemoryUIInfo = UIInfo;
			SetAddressRange();
			ViewUpdate();
		}

		/// <summary>
		/// Copies the stored start and length of the selected tab into the shared controls;
		/// NumericUpDown.Value throws if the stored length is outside its bounds of 1 to 10000.
		/// </summary>
		private void SetAddressRange()
		{
			if (tbControl.SelectedIndex == (int)Tab.VOLATILE)
			{
				tbStartAdrs.Text = UserMemoryUIInfo.VolatileMemoryStartAdrs.ToString();
				this.udShowAdrsLength.Value = UserMemoryUIInfo.VolatileMemoryShowLength;
			}
			else
			{
				tbStartAdrs.Text = UserMemoryUIInfo.NonVolatileMemoryStartAdrs.ToString();
				this.udShowAdrsLength.Value = UserMemoryUIInfo.NonVolatileMemoryShowLength;
			}
		}

		/// <summary>
		/// The reverse of SetAddressRange: text that does not parse as an int leaves the stored
		/// value unchanged. The length is read from the control's Text, so a typed number is saved
		/// even before the control commits it.
		/// </summary>
		private void SaveAddressRange()
		{
			Int32 iResult;
			if (tbControl.SelectedIndex == (int)Tab.VOLATILE)
			{
				if (int.TryParse(tbStartAdrs.Text, out iResult))
				{
					UserMemoryUIInfo.VolatileMemoryStartAdrs = iResult;
				}
				if (int.TryParse(udShowAdrsLength.Text, out iResult))
				{
					UserMemoryUIInfo.VolatileMemoryShowLength = iResult;
				}
			}
			else
			{
				if (int.TryParse(tbStartAdrs.Text, out iResult))
				{
					UserMemoryUIInfo.NonVolatileMemoryStartAdrs = iResult;
				}
				if (int.TryParse(udShowAdrsLength.Text, out iResult))
				{
					UserMemoryUIInfo.NonVolatileMemoryShowLength = iResult;
				}
			}
		}

		private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ContextMenuStrip dgv_context = (ContextMenuStrip)sender;
			DataGridView dgv;
			// SourceControl tells which grid opened the shared menu; any other source is ignored.
			if (dgv_context.SourceControl == dgvVol)
			{
				dgv = dgvVol;
			}
			else if (dgv_context.SourceControl == dgvNonVol)
			{
				dgv = dgvNonVol;
			}
			else
			{
				return;
			}
			if (dgv.SelectedCells == null || dgv.SelectedCells.Count == 0)
			{
				return;
			}

			((ContextMenuStrip)sender).Close();
			string[,] sel_data;
			int left, top;

			// The selection must be one filled rectangle; each action shows its own failure text
			// with the reason returned here.
			string result = checkCellSelectRange(dgv, out sel_data, out left, out top);

			if (e.ClickedItem == tsmiInsert)
			{
				if (result != string.Empty)
				{
					MessageBox.Show(Msg.挿入できません + "\n" + result);
					return;
				}
				// Insert and delete use the maximum address of the current tab as the end of the
				// shift range.
				insertUM(top, sel_data, (dgv == dgvNonVol) ? m_UserMemoryList.NonVolatileMemoryMaxAdrs : m_UserMemoryList.VolatileMemoryMaxAdrs);
			}
			else if (e.ClickedItem == tsmiDelete)
			{
				if (result != string.Empty)
				{
					MessageBox.Show(Msg.削除できません + "\n" + result);
					return;
				}
				deleteUM(top, sel_data, (dgv == dgvNonVol) ? m_UserMemoryList.NonVolatileMemoryMaxAdrs : m_UserMemoryList.VolatileMemoryMaxAdrs);
			}
			else if (e.ClickedItem == tsmiCopy)
			{
				if (result != string.Empty)
				{
					MessageBox.Show(Msg.コピーできません + "\n" + result);
					return;
				}
				// Copy and cut write the tab-separated text that paste reads.
				copyData(sel_data);
			}
			else if (e.ClickedItem == tsmiCut)
			{
				if (result != string.Empty)
				{
					MessageBox.Show(Msg.切り取りできません + "\n" + result);
					return;
				}
				copyData(sel_data);
				deleteSellectCell(dgv);
			}
			else if (e.ClickedItem == tsmiPaste)
			{
				if (result != string.Empty)
				{
					MessageBox.Show(Msg.貼り付けできません + "\n" + result);
					return;
				}
				pasteData(dgv, sel_data, left, top);
			}
			else if (e.ClickedItem == tsmiMove)
			{
				if (result != string.Empty)
				{
					MessageBox.Show(Msg.移動できません + "\n" + result);
					return;
				}
				move();
			}
		}

		/// <summary>
		/// ユーザメモリ挿入
		/// </summary>
		/// <param name="top"></param>
		/// <returns></returns>
		private bool insertUM(int top, string[,] sel, uint max)
		{
			// Checks the last n addresses up to max, n being the number of selected rows, because
			// an entry with a name, comment or initial value there would be pushed past max and
			// lost. With max 1000 and 3 rows, addresses 998 to 1000 are checked.
			List<UserMemory> dellist = new List<UserMemory>();
			for (uint adrs = max - (uint)sel.GetLength(1) + 1; adrs <= max; adrs++)
			{
				if (m_EditUserMemoryList.ContainsKey(adrs))
				{
					if (m_EditUserMemoryList[adrs].Name.Length > 0 ||
						m_EditUserMemoryList[adrs].Comment.Length > 0 ||
						m_EditUserMemoryList[adrs].InitialValue != 0)
					{
						dellist.Add(m_EditUserMemoryList[adrs]);
					}
				}

			}
			if (dellist.Count > 0)
			{
				string del = "";
				for (int i = 0; i < dellist.Count; i++)
				{
					if (i != 0)
					{
						del += ",";
					}
					del += Msg.ユーザメモリ + "[" + dellist[i].FitAddress + "]";
				}

				del += Msg.は登録されています + "\n" + Msg.削除してもよろしいですか;
				DialogResult result = MessageBox.Show(del, Msg.確認, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if (result != DialogResult.OK)
				{
					return false;
				}
			}

			// 再表示の際に同じ場所に表示させる
			int rowIndex;
			if (tbControl.SelectedTab == page_volatile)
			{
				rowIndex = dgvVol.FirstDisplayedScrollingRowIndex;
			}
			else
			{
				rowIndex = dgvNonVol.FirstDisplayedScrollingRowIndex;
			}
			// The first selected row's address is where the blank rows open.
			uint s_adrs = ((UserMemory)userMemoryBindingSource.List[top]).FitAddress;


			List<uint> addlist = new List<uint>();
			foreach (uint temp in this.m_EditUserMemoryList.Keys)
			{
				if (m_EditUserMemoryList[temp].FitAddress >= s_adrs && m_EditUserMemoryList[temp].FitAddress <= max)
				{
					addlist.Add(temp);
				}
			}
			// Entries move from the highest address down, so each lands on an address already
			// vacated: inserting 3 rows at 10 moves 12 to 15, 11 to 14, then 10 to 13.
			addlist.Sort();
			addlist.Reverse();
			for (int i = 0; i < addlist.Count; i++)
			{
				UserMemory tempum = m_EditUserMemoryList[addlist[i]].Clone();
				m_EditUserMemoryList.DelUserMemory(tempum.FitAddress);
				tempum.FitAddress += (uint)sel.GetLength(1);
				if (tempum.FitAddress <= max)
				{
					m_EditUserMemoryList.AddUserMemory(tempum);
				}
			}

			this.ViewUpdate();


			// The scroll position is restored and the same row span is selected again, now
			// covering the new blank rows.
			if (tbControl.SelectedTab == page_volatile)
			{
				dgvVol.ClearSelection();
				dgvVol.FirstDisplayedScrollingRowIndex = rowIndex;
				for (int i = 0; i < sel.GetLength(1); i++)
				{
					dgvVol.Rows[top + i].Selected = true;
				}
			}
			else
			{
				dgvNonVol.ClearSelection();
				dgvNonVol.FirstDisplayedScrollingRowIndex = rowIndex;
				for (int i = 0; i < sel.GetLength(1); i++)
				{
					dgvNonVol.Rows[top + i].Selected = true;
				}
			}
			this.IsModified = true;
			return true;
		}

		/// <summary>
		/// ユーザメモリ削除
		/// </summary>
		/// <param name="top"></param>
		/// <returns></returns>
		private bool deleteUM(int top, string[,] sel, uint max)
		{
			UserMemory tempum = null;
			// Whole rows of the selection are highlighted so the confirmation clearly covers full
			// rows, whatever columns were selected.
			if (tbControl.SelectedTab == page_volatile)
			{
				for (int j = 0; j < sel.GetLength(1); j++)
				{
					dgvVol.Rows[top + j].Selected = true;
				}
			}
			else
			{
				for (int j = 0; j < sel.GetLength(1); j++)
				{
					dgvNonVol.Rows[top + j].Selected = true;
				}
			}
			DialogResult result = MessageBox.Show(Msg.削除してもよろしいですか, Msg.確認, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (result != DialogResult.OK)
			{
				return false;
			}

			// 再表示の際に同じ場所に表示させる
			int rowIndex;
			if (tbControl.SelectedTab == page_volatile)
			{
				rowIndex = dgvVol.FirstDisplayedScrollingRowIndex;
			}
			else
			{
				rowIndex = dgvNonVol.FirstDisplayedScrollingRowIndex;
			}
			int i;
			// Entries at the selected rows' addresses are removed first.
			for (i = top; i < top + sel.GetLength(1); i++)
			{
				tempum = (UserMemory)userMemoryBindingSource.List[i];
				if (m_EditUserMemoryList.ContainsKey(tempum.FitAddress))
				{
					m_EditUserMemoryList.DelUserMemory(tempum.FitAddress);
				}
			}
			// 選択した範囲より大きいアドレスを全て登録し直す
			uint s_adrs = ((UserMemory)userMemoryBindingSource.List[(top + sel.GetLength(1) - 1)]).FitAddress;
			List<uint> addlist = new List<uint>();
			foreach (uint temp in this.m_EditUserMemoryList.Keys)
			{
				if (m_EditUserMemoryList[temp].FitAddress > s_adrs && m_EditUserMemoryList[temp].FitAddress <= max)
				{
					addlist.Add(temp);
				}
			}
			// Later entries move down by n in ascending order, so each lands on a freed address:
			// deleting 10 to 12 moves 13 to 10, then 14 to 11.
			addlist.Sort();
			for (i = 0; i < addlist.Count; i++)
			{
				tempum = m_EditUserMemoryList[addlist[i]].Clone();
				m_EditUserMemoryList.DelUserMemory(tempum.FitAddress);
				tempum.FitAddress -= (uint)sel.GetLength(1);
				m_EditUserMemoryList.AddUserMemory(tempum);
			}


			this.ViewUpdate();


			if (tbControl.SelectedTab == page_volatile)
			{
				dgvVol.ClearSelection();
				// Clamped to the last row index in case the grid now has fewer rows.
				dgvVol.FirstDisplayedScrollingRowIndex = Math.Min(rowIndex, dgvVol.Rows.Count - 1);
				for (i = 0; i < sel.GetLength(1); i++)
				{
					dgvVol.Rows[top + i].Selected = true;
				}
			}
			else
			{
				dgvNonVol.ClearSelection();
				dgvNonVol.FirstDisplayedScrollingRowIndex = Math.Min(rowIndex, dgvNonVol.Rows.Count - 1);
				for (i = 0; i < sel.GetLength(1); i++)
				{
					dgvNonVol.Rows[top + i].Selected = true;
				}
			}
			this.IsModified = true;
			return true;
		}

		/// <summary>
		/// コンテキストメニューを指定位置で開く
		/// </summary>
		private void dgv_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			if (e.ColumnIndex < 0)
			{
				return;
			}
			DataGridView dgv = (DataGridView)sender;

			string[,] sel_data;
			int left, top;
			string result = checkCellSelectRange(dgv, out sel_data, out left, out top);
			// If the current selection is not one filled rectangle, only the clicked cell is
			// selected, so menu actions apply to that cell.
			if (result != "")
			{
				dgv.ClearSelection();
				dgv[e.ColumnIndex, e.RowIndex].Selected = true;
			}
		}

		/// <summary>
		/// キー操作用関数
		/// </summary>
		private void dgv_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+C, Ctrl+X and Ctrl+V mirror the menu's copy, cut and paste; Delete clears the
			// selected cells without asking.
			if (e.Control)
			{
				if (e.KeyCode == Keys.C)
				{
					string[,] sel_data;
					int left, top;
					string result = checkCellSelectRange((DataGridView)sender, out sel_data, out left, out top);
					if (result != string.Empty)
					{
						MessageBox.Show(Msg.コピーできません + "\n" + result);
						return;
					}
					copyData(sel_data);
				}
				else if (e.KeyCode == Keys.X)
				{
					string[,] sel_data;
					int left, top;
					string result = checkCellSelectRange((DataGridView)sender, out sel_data, out left, out top);
					if (result != string.Empty)
					{
						MessageBox.Show(Msg.切り取りできません + "\n" + result);
						return;
					}
					copyData(sel_data);
					deleteSellectCell((DataGridView)sender);
				}
				else if (e.KeyCode == Keys.V)
				{
					string[,] sel_data;
					int left, top;
					string result = checkCellSelectRange((DataGridView)sender, out sel_data, out left, out top);
					if (result != string.Empty)
					{
						MessageBox.Show(Msg.貼り付けできません + "\n" + result);
						return;
					}
					pasteData((DataGridView)sender, sel_data, left, top);
				}
			}
			else if (e.KeyCode == Keys.Delete)
			{
				deleteSellectCell((DataGridView)sender);
			}
		}

		/// <summary>
		/// 選択したセル探索して値を２次元配列に入れなおし
		/// </summary>
		private string checkCellSelectRange(DataGridView dgv, out string[,] value, out int left, out int top)
		{
			// Outputs are set before any return. With no selection, left and top stay -1; after
			// the bounding box is computed they hold its top-left corner even when an error is
			// returned.
			value = new string[0, 0];
			left = -1;
			top = -1;
			if (dgv.SelectedCells.Count <= 0)
			{
				return Msg.セルを選択してください;
			}
			left = dgv.Columns.Count;
			top = dgv.Rows.Count;

			int right = -1;
			int buttm = -1;
			for (int i = 0; i < dgv.SelectedCells.Count; i++)
			{
				int y = dgv.SelectedCells[i].RowIndex;
				int x = dgv.SelectedCells[i].ColumnIndex;
				if (x < left) left = x;
				if (y < top) top = y;
				if (right < x) right = x;
				if (buttm < y) buttm = y;
			}
			if (right < left || buttm < top)
			{
				return Msg.セルの取得に失敗しました;
			}

			// Indexed [column, row] within the box. Null cell values become empty strings, so a
			// null left in the array can only mean a cell that was not selected.
			string[,] ret = new string[right - left + 1, buttm - top + 1];

			for (int i = 0; i < dgv.SelectedCells.Count; i++)
			{
				int y = dgv.SelectedCells[i].RowIndex - top;
				int x = dgv.SelectedCells[i].ColumnIndex - left;
				if (dgv.SelectedCells[i].Value != null)
				{
					ret[x, y] = dgv.SelectedCells[i].Value.ToString();
				}
				else
				{
					ret[x, y] = string.Empty;
				}
			}
			// Any null marks a gap: selecting (column 1, row 2) and (column 2, row 4) gives a 2 by
			// 3 box with four empty slots, so it is refused.
			foreach (string temp in ret)
			{
				if (temp == null)
				{
					return Msg.複数の範囲を選択できません;
				}
			}
			value = ret;

			return string.Empty;
		}

		/// <summary>
		/// 選択セルの値のコピー
		/// </summary>
		private void copyData(string[,] sellect_data)
		{
			// Rows are joined with "\n" and cells with "\t", the layout makeMapFromText reads;
			// cells a, b over c, d become "a\tb\nc\td".
			string data = "";
			for (int y = 0; y < sellect_data.GetLength(1); y++)
			{
				if (y > 0)
				{
					data += "\n";
				}
				for (int x = 0; x < sellect_data.GetLength(0); x++)
				{
					if (x > 0)
					{
						data += "\t";
					}
					data += sellect_data[x, y];
				}
			}
			// Clipboard.SetText rejects an empty string, so copying only empty cells leaves the
			// clipboard as it was.
			if (data.Length > 0)
			{
				Clipboard.SetText(data);
			}
		}

		/// <summary>
		/// 選択セルの値の削除
		/// </summary>
		private void deleteSellectCell(DataGridView dgv)
		{
			// Column 0 holds the address in both grids and is never cleared; cells whose address
			// has no edit entry change only in the grid.
			foreach (DataGridViewCell cell in dgv.SelectedCells)
			{
				uint adrs = (uint)dgv[0, cell.RowIndex].Value;
				// In the volatile grid the initial value column is reset to 0 rather than emptied.
				if (dgv == dgvVol && cell.ColumnIndex == this.InitialValue.Index)
				{
					cell.Value = "0";
					if (m_EditUserMemoryList.ContainsKey(adrs))
					{
						m_EditUserMemoryList[adrs].InitialValue = 0;
					}
				}
				else if (cell.ColumnIndex > 0)
				{
					cell.Value = "";
					if (m_EditUserMemoryList.ContainsKey(adrs))
					{
						// The name column differs per grid; every other non-address column is a
						// comment column.
						if ((dgv == dgvVol && cell.ColumnIndex == this.nameDataGridViewTextBoxColumn.Index) || (dgv == dgvNonVol && cell.ColumnIndex == this.nameDataGridViewTextBoxColumn1.Index))
						{
							m_EditUserMemoryList[adrs].Name = string.Empty;
						}
						else
						{
							m_EditUserMemoryList[adrs].Comment = string.Empty;
						}
					}
				}
			}
			// Set even when every selected cell was already empty.
			this.IsModified = true;
		}

		/// <summary>
		/// 選択セルにデータの貼り付け
		/// </summary>
		private string pasteData(DataGridView dgv, string[,] sellect_data, int left, int top)
		{
			if (sellect_data == null || sellect_data.Length <= 0)
			{
				return Msg.選択セルがありません;
			}
			string taginfo = Clipboard.GetText();
			if (taginfo == null || taginfo.Length <= 0)
			{
				return Msg.貼り付けるデータがありません;
			}
			string[,] copydata = makeMapFromText(taginfo);
			if (copydata == null || copydata.Length <= 0)
			{
				return Msg.貼り付けるデータが異常です;
			}

			// One clipboard value fills every selected cell. Otherwise the block is written from
			// the selection's top-left: rows past the grid end are dropped, and setCopyData skips
			// columns past it.
			if (copydata.Length == 1)
			{
				foreach (DataGridViewCell cell in dgv.SelectedCells)
				{
					setCopyData(dgv, cell.RowIndex, cell.ColumnIndex, copydata[0, 0]);
				}
			}
			else
			{
				for (int y = 0; y < copydata.GetLength(1); y++)
				{
					if (top + y >= dgv.Rows.Count)
					{
						break;
					}
					for (int x = 0; x < copydata.GetLength(0); x++)
					{
						setCopyData(dgv, top + y, left + x, copydata[x, y]);
					}
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// 文字列から２次元配列に変換
		/// </summary>
		private string[,] makeMapFromText(string text)
		{
			// Line endings are normalised and one trailing newline is dropped, so text that ends
			// in a newline gives no extra empty row.
			text = text.Replace("\r\n", "\n");
			text = text.Replace("\r", "\n");
			if (text.EndsWith("\n"))
			{
				text = text.Substring(0, text.Length - 1);
			}
			string[] line = text.Split('\n');
			string[][] temp = new string[line.Length][];
			for (int i = 0; i < line.Length; i++)
			{
				temp[i] = line[i].Split('\t');
			}
			// Every line must have as many tab-separated cells as the first, or null is returned;
			// "a\tb\nc" is refused.
			for (int i = 1; i < line.Length; i++)
			{
				if (temp[0].Length != temp[i].Length)
				{
					return null;
				}
			}
			// Stored as [column, row] to match checkCellSelectRange; "a\tb\nc\td" gives ret[1,0] =
			// "b".
			string[,] ret = new string[temp[0].Length, line.Length];
			{
				for (int y = 0; y < line.Length; y++)
				{
					for (int x = 0; x < temp[0].Length; x++)
					{
						ret[x, y] = temp[y][x];
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 指定セルにデータ設定
		/// </summary>
		private void setCopyData(DataGridView dgv, int row, int column, string value)
		{
			// The address column and cells outside the grid are skipped without a message.
			if (row < 0 || column < 1)
			{
				return;
			}
			if (row >= dgv.Rows.Count || column >= dgv.Columns.Count)
			{
				return;
			}
			uint adrs = (uint)dgv[0, row].Value;
			// An address with no entry gets a blank one, so the value has somewhere to go.
			if (!m_EditUserMemoryList.ContainsKey(adrs))
			{
				UserMemory um = new UserMemory();
				um.FitAddress = adrs;
				um.Name = string.Empty;
				um.Comment = string.Empty;
				um.InitialValue = 0;
				m_EditUserMemoryList.AddUserMemory(um);
			}
			if ((dgv == dgvVol && column == this.nameDataGridViewTextBoxColumn.Index) ||
				(dgv == dgvNonVol && column == this.nameDataGridViewTextBoxColumn1.Index))
			{
				// A pasted name goes through the same test as a typed name; a rejected name shows
				// the error and leaves the cell and entry unchanged.
				string message = checkUMName(value);
				if (message == string.Empty)
				{
					m_EditUserMemoryList[adrs].Name = value;
					dgv[column, row].Value = value;
					dgv[column, row].Selected = true;
					this.IsModified = true;
				}
				else
				{
					showUMNameErrorMessage(dgv.Columns[column].HeaderText, dgv[0, row].Value.ToString(), value, message);
				}
			}
			else if (dgv == dgvVol && column == this.InitialValue.Index)
			{
				// An empty value means 0; text that does not parse as a double is reported and not
				// written.
				if (value == null || value == string.Empty)
				{
					value = "0";
				}
				double val;
				if (!double.TryParse(value, out val))
				{
					showDataErrorMessage(dgv.Columns[column].HeaderText, value);
				}
				else
				{
					m_EditUserMemoryList[adrs].InitialValue = val;
					// The cell shows the parsed number's own text, so "01.50" becomes "1.5".
					dgv[column, row].Value = val.ToString();
					dgv[column, row].Selected = true;
					this.IsModified = true;
				}
			}
			else
			{
				m_EditUserMemoryList[adrs].Comment = value;
				dgv[column, row].Value = value;
				dgv[column, row].Selected = true;
				this.IsModified = true;
			}
		}

		/// <summary>
		/// ユーザメモリーの移動
		/// </summary>
		private void move()
		{
			// Works on the current tab's grid. When the selection is not one rectangle, the first
			// selected cell's row is used with a count of 1.
			DataGridView dgv = dgvVol;
			if (tbControl.SelectedIndex == (int)Tab.NONVOLATILE)
			{
				dgv = dgvNonVol;
			}
			string[,] sel;
			int num, top;
			string result = checkCellSelectRange(dgv, out sel, out num, out top);
			if (result != string.Empty)
			{
				if (dgv.SelectedCells.Count > 0)
				{
					top = dgv.SelectedCells[0].RowIndex;
				}
			}
			if (top < 0)
			{
				MessageBox.Show(Msg.移動できません + "\n" + result);
				return;
			}
			// The number of selected rows is the default count; the empty array of a failed check
			// gives 0, which is raised to 1.
			uint c = (uint)sel.GetLength(1);
			if (c <= 0)
			{
				c = 1;
			}
			uint s_adrs = ((UserMemory)userMemoryBindingSource[top]).FitAddress;
			if (m_Frm_MoveUM == null)
			{
				m_Frm_MoveUM = new Frm_MoveUM(new EventHandler(frm_moveum_buttonon));
				m_Frm_MoveUM.Text = Msg.ユーザメモリ移動;
			}
			// Source and destination both start at the first selected row's address; the dialog is
			// modeless and owned by this window.
			m_Frm_MoveUM.SetInitValue(s_adrs, s_adrs, c);
			m_Frm_MoveUM.Owner = this;
			m_Frm_MoveUM.Show();
		}

		/// <summary>
		/// ユーザメモリ移動用フォームの移動ボタンイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frm_moveum_buttonon(object sender, EventArgs e)
		{
			// If the range check fails or an overwrite is declined, it returns without hiding the
			// dialog so the values can be corrected; otherwise the dialog is hidden and this
			// window reactivated.
			if (m_Frm_MoveUM.DialogResult == DialogResult.OK)
			{
				uint from = m_Frm_MoveUM.MoveFromAddress;
				uint to = m_Frm_MoveUM.MoveToAddress;
				uint num = m_Frm_MoveUM.MoveNum;
				if (!checkMoveRange(from, to, num))
				{
					return;
				}
				if (!checkMoveToAdr(from, to, num))
				{
					return;
				}
				moveUM(from, to, num);
				IsModified = true;
			}
			m_Frm_MoveUM.Hide();
			this.Activate();
		}

		/// <summary>
		/// ユーザメモリ移動範囲チェック
		/// </summary>
		private bool checkMoveRange(uint from, uint to, uint num)
		{
			uint vmin, vmax, nvmin, nvmax;
			vmin = m_UserMemoryList.VolatileMemoryMinAdrs;
			vmax = m_UserMemoryList.VolatileMemoryMaxAdrs;
			nvmin = m_UserMemoryList.NonVolatileMemoryMinAdrs;
			nvmax = m_UserMemoryList.NonVolatileMemoryMaxAdrs;
			bool result = true;
			// The source block must lie wholly in the volatile range or wholly in the nonvolatile
			// range, and so must the destination block. With 1 to 100 and 101 to 200, moving 10
			// entries from 95 spans 95 to 104 and is refused.
			if (vmin > from || from + num - 1 > vmax)
			{
				if (nvmin > from || from + num - 1 > nvmax)
				{
					result = false;
				}
			}
			if (vmin > to || to + num - 1 > vmax)
			{
				if (nvmin > to || to + num - 1 > nvmax)
				{
					result = false;
				}
			}
			if (!result)
			{
				string s = Msg.アドレスの範囲を超えています + "\n" + Msg.アドレス範囲__から__と__から__前 + vmin + Msg.アドレス範囲__から__と__から__中1 + vmax + Msg.アドレス範囲__から__と__から__中2 + nvmin + Msg.アドレス範囲__から__と__から__中3 + nvmax + Msg.アドレス範囲__から__と__から__後;
				MessageBox.Show(s, Msg.エラー, MessageBoxButtons.OK);
				return false;
			}
			return true;
		}

		/// <summary>
		/// ユーザメモリ移動先チェック
		/// </summary>
		private bool checkMoveToAdr(uint from, uint to, uint num)
		{
			// Moving a block onto itself needs no check.
			if (from == to)
			{
				return true;
			}
			// Asks at most once, at the first destination address IsEntry reports. The destination
			// may overlap the source, whose own entries also raise the question.
			for (uint i = to; i < to + num; i++)
			{
				if (m_EditUserMemoryList.IsEntry(i))
				{
					string s = Msg.移動先にユーザメモリが登録されています + "\n" + Msg.上書きしてもよろしいですか;
					DialogResult r = MessageBox.Show(s, Msg.確認, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
					if (r == DialogResult.No)
					{
						return false;
					}
					break;
				}
			}
			return true;
		}

		/// <summary>
		/// ユーザメモリ移動
		/// </summary>
		private void moveUM(uint from, uint to, uint num)
		{
			DataGridView dgv = dgvVol;
			if (tbControl.SelectedIndex == (int)Tab.NONVOLATILE)
			{
				dgv = dgvNonVol;
			}
			int rowIndex = dgv.FirstDisplayedScrollingRowIndex;
			// Overlapping blocks are copied so each source is read before it is overwritten:
			// moving 10..12 to 12..14 goes 12 to 14, 11 to 13, then 10 to 12; a move to lower
			// addresses starts at the lowest address.
			if (from < to)
			{
				uint f = from + num - 1;
				uint t = to + num - 1;
				while (from <= f)
				{
					moveUM(f, t);
					f--;
					t--;
				}
			}
			else if (to < from)
			{
				uint f = from;
				uint t = to;
				while (f < from + num)
				{
					moveUM(f, t);
					f++;
					t++;
				}
			}

			this.ViewUpdate();
			dgv.FirstDisplayedScrollingRowIndex = rowIndex;
		}

		/// <summary>
		/// ユーザメモリ移動
		/// </summary>
		private void moveUM(uint from, uint to)
		{
			int i;
			// If from is the current address of an earlier move, that record now points to to, and
			// it is dropped once it returns to its origin: 5 to 8 then 8 to 5 leaves no record. A
			// new source is recorded once.
			if (m_MoveAddressList[1].Contains(from))
			{
				while (m_MoveAddressList[1].Contains(from))
				{
					i = m_MoveAddressList[1].IndexOf(from);
					m_MoveAddressList[1][i] = to;
					if (m_MoveAddressList[0][i] == m_MoveAddressList[1][i])
					{
						m_MoveAddressList[0].RemoveAt(i);
						m_MoveAddressList[1].RemoveAt(i);
					}
				}
			}
			else if (!m_MoveAddressList[0].Contains(from))
			{
				m_MoveAddressList[0].Add(from);
				m_MoveAddressList[1].Add(to);
			}

			UserMemory um;
			// An address without an entry is moved as a blank entry, so the destination is
			// overwritten either way.
			if (m_EditUserMemoryList.ContainsKey(from))
			{
				um = m_EditUserMemoryList[from];
				m_EditUserMemoryList.Remove(from);
				// At or above the nonvolatile minimum the initial value is reset to 0; only the
				// volatile grid has an initial value column.
				if (m_UserMemoryList.NonVolatileMemoryMinAdrs <= to)
				{
					um.InitialValue = 0;
				}
			}
			else
			{
				um = new UserMemory();
				um.Name = string.Empty;
				um.Comment = string.Empty;
			}
			um.FitAddress = to;
			// Removed first so that Add never meets an existing key.
			m_EditUserMemoryList.Remove(to);
			m_EditUserMemoryList.Add(to, um);
		}

		/// <summary>
		/// ユーザメモリ移動について差分情報を作る
		/// </summary>
		private void makeMoveDiff()
		{
			uint from, to;
			string befName = "";
			List<uint> list1 = new List<uint>();
			List<string> list3 = new List<string>();
			// One diff record per pending move, with the source, the destination and the name now
			// at the destination in the edit copy.
			for (int i = 0; i < m_MoveAddressList[0].Count; i++)
			{
				befName = "";
				from = m_MoveAddressList[0][i];
				to = m_MoveAddressList[1][i];
				if (m_EditUserMemoryList.ContainsKey(to))
				{
					befName = m_EditUserMemoryList[to].Name;
				}
				// When the destination is also the source of a later record, the temporary key
				// "Name_" is used, and the loop below turns it back into "Name"; records 3 to 4
				// then 4 to 5 give a "Name_" record for 4.
				if (m_MoveAddressList[0].LastIndexOf(to) > i)
				{
					m_UserMemoryList.AddDiffInfo2(from, "Name", to, "Name_", befName);
					list1.Add(to);
					list3.Add(befName);
				}
				else
				{
					m_UserMemoryList.AddDiffInfo2(from, "Name", to, "Name", befName);
				}
				// A source left empty by the move gets a blank entry at the same address in the
				// master list.
				if (!m_EditUserMemoryList.ContainsKey(from) && m_UserMemoryList.ContainsKey(from))
				{
					m_UserMemoryList.Remove(from);
					UserMemory um = new UserMemory();
					um.FitAddress = from;
					um.Name = string.Empty;
					um.Comment = string.Empty;
					m_UserMemoryList.AddUserMemory(um);
				}
			}
			for (int i = 0; i < list1.Count; i++)
			{
				m_UserMemoryList.AddDiffInfo2(list1[i], "Name_", list1[i], "Name", list3[i]);
			}
			m_MoveAddressList[0].Clear();
			m_MoveAddressList[1].Clear();
		}

		#region タイトルアイコン
		/// <summary>
		/// False means the next tick shows the alternate icon.
		/// </summary>
		private bool m_iconFlag = false;
		string m_dgvCellLast;
		/// <summary>
		/// Export and Import open their dialogs in the folder before this path's last backslash, so
		/// the path must contain one.
		/// </summary>
		string m_prjPath;
		/// <summary>
		/// 更新されていないことを伝えるアイコン操作メソッド
		/// </summary>
		protected virtual void timer1_Tick(object sender, EventArgs e)
		{
			// Every 500 ms tick while changes are unsaved swaps between the two icons; the title
			// text is put back afterwards.
			string temp = this.Text;
			base.Text += " ";
			if (m_iconFlag)
			{
				m_iconFlag = false;
				this.Icon = Resources.settings;
			}
			else
			{
				m_iconFlag = true;
				this.Icon = Resources.settings2;
			}
			this.Text = temp;
		}

		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		static extern bool DestroyIcon(IntPtr handle);
		#endregion

		#region KeyDown Event


		/// <summary>
		/// Enter in either range field acts like the update button.
		/// </summary>
		private void tbStartAdrs_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Update_Click(null, EventArgs.Empty);
			}
		}

		private void udShowAdrsLength_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Update_Click(null, EventArgs.Empty);
			}
		}
		#endregion

		#region エクスポート機能(export)
		/// <summary>
		/// Exports the master list, so unsaved edits are not included.
		/// </summary>
		private void Export()
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = Msg.ユーザメモリ設定ファイルnx2kum;
			dialog.InitialDirectory = m_prjPath.Substring(0, m_prjPath.LastIndexOf('\\'));
			DialogResult result = dialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				string filePath = dialog.FileName;

				SaveExportFile(filePath);
			}
		}

		private void SaveExportFile(string filePath)
		{
			// An I/O error is shown to the user.
			try
			{
				// Overwrites the file in UTF-8, one line per entry: unit ID, address, NX2K
				// address, name, initial value and comment, separated by commas, in the order
				// LoadImportFile reads.
				System.IO.StreamWriter sw = new System.IO.StreamWriter(filePath, false, System.Text.Encoding.UTF8);

				foreach (UserMemory um in this.m_UserMemoryList.Values)
				{
					System.Text.StringBuilder sb = new System.Text.StringBuilder();

					sb.Append(um.UnitID.ToString());
					sb.Append(",");
					sb.Append(um.FitAddress.ToString());
					sb.Append(",");
					sb.Append(um.NX2KAddress.ToString());
					sb.Append(",");
					sb.Append(um.Name);
					sb.Append(",");
					sb.Append(um.InitialValue.ToString());
					sb.Append(",");
					sb.Append(um.Comment);
					sw.WriteLine(sb.ToString());
				}

				sw.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			Export();
		}
		#endregion

		#region インポート機能(import)
		private void Import()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = Msg.ユーザメモリ設定ファイルnx2kum;
			dialog.InitialDirectory = m_prjPath.Substring(0, m_prjPath.LastIndexOf('\\'));
			DialogResult result = dialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				string filePath = dialog.FileName;

				// On success the imported entries are shown and marked modified; the master list
				// changes only when saved.
				if (LoadImportFile(filePath))
				{
					ViewUpdate();
					IsModified = true;
				}
			}
		}

		private bool LoadImportFile(string filePath)
		{
			// Kept so that a failed import restores the previous edit copy.
			UserMemoryList before = this.m_EditUserMemoryList;
			try
			{
				System.IO.StreamReader sr = new System.IO.StreamReader(filePath, System.Text.Encoding.UTF8);

				// A new edit list is started before reading, so import replaces rather than merges.
				this.m_EditUserMemoryList = new UserMemoryList();

				string line;
				string[] values;
				UInt32 lineCount = 0;
				double converter;
				while (!sr.EndOfStream)
				{
					UserMemory um = new UserMemory();
					line = sr.ReadLine();
					values = line.Split(new char[] { ',' }, 6);
					// Lines with fewer than six fields are skipped; the comment, the last field,
					// keeps its commas. Unparseable numbers become 0.
					if (values.Length == 6)
					{
						double.TryParse(values[0], out converter);
						um.UnitID = (int)converter;
						double.TryParse(values[1], out converter);
						// Fields are parsed as double and cast, so "12.0" reads as 12.
						um.FitAddress = (uint)converter;
						double.TryParse(values[2], out converter);
						um.NX2KAddress = (uint)converter;
						um.Name = values[3];
						double.TryParse(values[4], out converter);
						um.InitialValue = converter;
						um.Comment = values[5];
						// A repeated address in the file hits Add on an existing key; the import
						// is then abandoned and the previous edit list kept.
						this.m_EditUserMemoryList.Add(um.FitAddress, um);
					}
					lineCount++;
				}
				sr.Close();
				return true;
			}
			catch (Exception ex)
			{
				this.m_EditUserMemoryList = before;
				MessageBox.Show(ex.Message, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			Import();
		}
		#endregion

	}
}
