using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;


namespace NX2K_Project_Navigator.UI
{
	public partial class FormNaviBase : System.Windows.Forms.Form
	{
		#region Windowsウィンドウ メッセージ処理/WM_SYSCOMMAND/dw_WParamの引数
		// WM_SYSCOMMAND要求
		private const int WM_SYSCOMMAND = 0x0112;
		// WM_SYSCOMMAND要求-メッセージパラメータの一部をマスクするため使用
		private const uint SC_CLOSE = 0xF060; // 閉じる
		#endregion

		// 進捗状態データ
		private NaviProgressData m_naviPrgData = null;
		// 進捗状態データ(初期値)
		private NaviProgressData m_naviPrgData_Init = null;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private Form m_childForm = null;

		private bool m_passVisible;
		private string m_protectPass;
		private bool m_commError;
		private bool m_noInquireStartup;

		#region Events
		/// <summary>
		/// M/B通信で接続処理が成功した時に発行するイベント
		/// </summary>
		public event dlgConnect evh_Connect;
		/// <summary>
		/// M/B通信で切断処理が成功した時に発行するイベント
		/// </summary>
		public event dlgConnect evh_Disconnect;
		/// <summary>
		/// ボードリード処理が有効または無効になつた時に発行するイベント
		/// </summary>
		public event dlgEnable evh_GetBoardDataEnable;
		/// <summary>
		/// ボードリード処理を実行した時に発行するイベント
		/// </summary>
		public event dlgGetBoardData evh_GetBoardData;
		/// <summary>
		/// フォームビュー状態変更時に発行するイベント
		/// </summary>
		public EventHandler evh_ShowFlowchartEditor;
		/// <summary>
		/// プロジェクト生成時に発行するイベント
		/// </summary>
		public event dlg_createProject evh_CreateProject;
		/// <summary>
		/// NX2500-001ボード情報の保存処理を実行した時に発行するイベント
		/// </summary>
		public event dlgSaveBoardConf evh_SaveBoardConf;
		/// <summary>
		/// プロジェクト保存データに変化があった時に発行するイベント
		/// </summary>
		public event dlgDataChange evh_DataChange;
		/// <summary>
		/// プロジェクト情報の保存処理を実行した時に発行するイベント
		/// </summary>
		public event dlgSaveProgress evh_SaveProgress;
		/// <summary>
		/// プロジェクト情報のロード処理を実行した時に発行するイベント
		/// </summary>
		public event dlgLoadProgress evh_LoadProgress;
		/// <summary>
		/// プロジェクト情報のロードが成功した時に発行するイベント
		/// </summary>
		public event dlgIsPrjOpen evh_IsPrjOpen;
		/// <summary>
		/// プロジェクト情報のロードが成功した時に発行するイベント
		/// </summary>
		public event EventHandler evh_OpenPrj;
		/// <summary>
		/// プロジェクト情報の保存が成功した時に発行するイベント
		/// </summary>
		public event EventHandler evh_SavePrj;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormNaviBase()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// 進捗状態データのインスタンスを作成
			m_naviPrgData = new NaviProgressData();
			// 進捗状態データ(初期値)のインスタンスを作成
			m_naviPrgData_Init = new NaviProgressData();
			
			// Password text starts hidden; nothing else in this file changes it.
			m_passVisible = false;
			
			// タイマー起動
			timer1.Enabled = true;

		}

		//-----------------------------------------
		/// <summary>
		/// プロジェクト状態を取得
		/// </summary>
		/// <returns>プロジェクト状態</returns>
		/// 
		public NX2K_Project_Navigator.UI.NaviProgressData.PROGRESS_STATUS ProgressStatus
		{
			get
			{
				// Reads from the working progress data, never from the initial copy kept for
				// comparison.
				return m_naviPrgData.ProgressStatus;
			}
		}
		//-----------------------------------------
		/// <summary>
		/// 新規プロジェクト時のプロジェクトファイルフォルダ
		/// </summary>
		/// <value>新規プロジェクト生成ダイアログ設定値</value>
		public string LastNewProjectPath
		{
			get
			{
				// The new-project folder is stored in the progress data itself, so it is saved and
				// restored with the project state rather than held on the form.
				return this.m_naviPrgData.ProjectSavePath;
			}
			set
			{
				this.m_naviPrgData.ProjectSavePath = value;
			}
		}
		//-----------------------------------------
		/// <summary>
		/// 最後に開いたプロジェクトのファイルフォルダ
		/// </summary>
		/// <value>新規プロジェクト生成ダイアログ設定値</value>
		public string LastOpenProjectPath
		{
			get
			{
				// Like LastNewProjectPath, this value lives in the progress data, so replacing
				// m_naviPrgData also replaces both remembered folders.
				return this.m_naviPrgData.LastOpenProjectPath;
			}
			set
			{
				this.m_naviPrgData.LastOpenProjectPath = value;
			}
		}
		//-----------------------------------------
		/// <summary>
		/// スタート時に保存の確認ダイアログを出力しないかどうか
		/// </summary>
		/// <returns>確認ダイアログを出力しない場合true</returns>
		/// 
		public bool NoInquireStartup
		{
			get
			{
				// Read-only here; the value stays false unless set elsewhere in the class.
				return m_noInquireStartup;
			}
		}
		//------------------------------------------

		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// コンパイル中・ダウンロード中は×ボタンを無効にする
			if ((NaviProgressData.PROGRESS_STATUS.COMPILE <= m_naviPrgData.ProgressStatus &&
				m_naviPrgData.ProgressStatus <= NaviProgressData.PROGRESS_STATUS.DOWNLOAD) &&
				(m.Msg == WM_SYSCOMMAND))
			{
				// Swallowing only SC_CLOSE blocks the title-bar close button and Alt+F4 while the
				// status lies between COMPILE and DOWNLOAD inclusive; this range check relies on
				// the enum's declared order, so inserting a status between them changes what is
				// blocked. The WParam is compared after masking its low four bits.
				if ((m.WParam.ToInt32() & 0xFFF0) == SC_CLOSE)
				{
					// 処理なし
					return;
				}
			}

			// Every other message, and SC_CLOSE outside the compile-to-download range, goes to the
			// default handler so normal minimize, move and close behaviour stays intact.
			base.WndProc(ref m);
		}
	}
}
