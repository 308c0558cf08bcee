/*
 * Holds one compile-check result for a user program and turns it into a Japanese display message.
 * A result has four parts: an error code from COMPILE_ERROR, a copy of the task IDs, a step ID and
 * an ordered list of extra data items. SetErrInfo fills all of these in one call, and GetErrString
 * later reads the data list to build the text for a given code. Message texts are constants in the
 * private Msg class. Codes that need details splice items from the data list into them, such as a
 * task name, or a zero-based axis index shown as one-based. Call SetErrInfo with the data a code
 * expects before asking GetErrString for that code's string.
 */
namespace NX2K_Project_Navigator {
	/// <summary>
	/// A new instance reports OK with no data. Each SetErrInfo call replaces the code, step ID and
	/// data list rather than adding another error to them.
	/// </summary>
	public class CompileErrorInfo {
		
		/// <summary> エラー情報(メッセージ番号) </summary>
		public enum COMPILE_ERROR {
			/// <summary> 正常終了  </summary>
			OK,
			/// <summary> 初期設定情報読み込み  </summary>
			READ_INIT_DATA,
			/// <summary> ユーザプログラムデータ読み込み  </summary>
			READ_FLOW_TASK,
			/// <summary> ユーザプログラムデータ保存(bin) </summary>
			WRITE_FLOWBIN_XML,
			/// <summary> ユーザプログラムデータ保存(task) </summary>
			WRITE_FLOWTASK_XML,
			/// <summary> ユーザメモリ情報保存  </summary>
			SAVE_UMINFO,
			/// <summary> ユーザ文字列メモリ情報保存  </summary>
			SAVE_USMINFO,
			/// <summary> ユーザタイマ情報保存  </summary>
			SAVE_UTINFO,
			/// <summary> ステップIDリスト保存  </summary>
			WRITE_STEPIDLIST,
			/// <summary> ユーザプログラム情報保存  </summary>
			WRITE_FLOWTASKINFO,
			/// <summary> ステップデータ保存  </summary>
			WRITE_STEPDATA_BIN,

			//ユーザプログラムのタスク部分分析用
			TASK_KIND,		// タスク種別設定が異常
			/// <summary>
			/// INIT_STATE and EMG_STATE, like TASK_KIND, build their messages from a string at
			/// m_data[0], such as the task name, so they must be set through the string overload of
			/// SetErrInfo.
			/// </summary>
			INIT_STATE,		// タスクの初期状態設定が異常
			EMG_STATE,		// 非常停止時状態設定が異常

			//ユーザプログラムのステップ部分分析用
			STEP_ID,			// ステップIDが異常
			/// <summary>
			/// Unlike STEP_ID, which needs a task name and an int step index in its data, JUMP_STEP
			/// has fixed text, so GetErrString ignores any data passed with it.
			/// </summary>
			JUMP_STEP,		// 飛び先が異常
			
			//実際のユーザプログラムと必要なテキストを比較分析用
			INVALID_FLOW,			// 無効なフロー
			/// <summary>
			/// INVALID_FLOW and PARTS_NOT_EXECUTED also map to fixed texts, so the message itself
			/// does not say where the flow or the part is; TaskID and StepID carry that.
			/// </summary>
			PARTS_NOT_EXECUTED,	// 実行されないパーツが存在する
			
			//各種パーツの設定値異常エラー
				//入出力
			IO_PBITOUT_OUTPUT_STATE,
			/// <summary>
			/// Members take implicit consecutive values counting up from OK as zero, so inserting
			/// or reordering a member changes the number of every member after it.
			/// </summary>
			IO_PPORTOUT_VAL,
			IO_PBLINKOUT_STATE,
			IO_PBLINKOUT_ONTIME,
			IO_PBLINKOUT_OFFTIME,
			IO_JBITIN_STATE,
			IO_JBITOUT_STATE,
				//軸制御
			AXIS_SEL_ERROR,
			/// <summary>
			/// The PAXISMOVE codes after AXISNUM expect a zero-based axis index, boxed as int, as
			/// the first data item; AXISNUM itself uses fixed text and reads no data.
			/// </summary>
			AXIS_PAXISMOVE_AXISNUM,
			AXIS_PAXISMOVE_DIR,
			AXIS_PAXISMOVE_AMOUNT,
			AXIS_PAXISMOVE_POS,
			AXIS_PAXISMOVE_INITSPEED,
			AXIS_PAXISMOVE_SPEED,
			AXIS_PAXISMOVE_ACCELMODE,
			AXIS_PAXISMOVE_ACCELSETMODE,
			AXIS_PAXISMOVE_ACCELTIME,
			/// <summary>
			/// PORG_DIR and the PSTOP codes after AXISNUM follow the same rule: an int axis index
			/// first in the data list, with AXISNUM giving fixed text.
			/// </summary>
			AXIS_PORG_AXISNUM,
			AXIS_PORG_DIR,
			AXIS_PSTOP_AXISNUM,
			AXIS_PSTOP_METHOD,
			AXIS_PSTOP_ACCELSETMODE,
			AXIS_PSTOP_ACCELTIME,
			AXIS_PSPDOVRD_SPEED,
			AXIS_PPOSOVRD_ABSINC,
			AXIS_PPOSOVRD_POS,
			AXIS_PWRITEPOS_CNTSELECT,
			AXIS_PWRITEPOS_VAL,
			AXIS_POUTALMCLR_STATE,
			AXIS_POUTSVON_STATE,
			AXIS_POUTBREAK_STATE,
			AXIS_POUTDEVCLR_STATE,
			AXIS_PGETPOS_KIND,
			AXIS_JBUSY_STATE,
			AXIS_JPOS_KIND,
			AXIS_JPOS_CNTSEL,
			AXIS_JPOS_POS,
			AXIS_JALM_STATE,
			AXIS_JELP_STATE,
			AXIS_JELM_STATE,
			AXIS_JORG_STATE,
			AXIS_JINP_STATE,
			AXIS_JALMCLR_STATE,
			AXIS_JSVON_STATE,
			AXIS_JBREAK_STATE,
			AXIS_JDEVCLR_STATE,
				//AD入力
			AD_PPRESET_VAL,
			AD_JADVAL_KIND,
			AD_JADVAL_VAL,
				//DA出力
			DA_POUTDA_VAL,
			DA_PSLOP_VAL,
			DA_PSLOP_TIME,
			DA_JDAVAL_KIND,
			DA_JDAVAL_VAL,
				//カウンタ
			CNT_PWRITEVAL_VAL,
			CNT_JCNTVAL_KIND,
			CNT_JCNTVAL_VAL,
				//演算
			CALC_PCALC2_DATA1,
			CALC_PCALC2_DATA2,
			CALC_PCALC1_DATA1,
			CALC_PMOVE_VAL,
			CALC_JUM_KIND,
			CALC_JUM_VAL,

			/// <summary>
			/// This is the only code whose message is the caller's own string. SetErrInfo keeps
			/// that string out of the data list for this code, and GetErrString returns it as is.
			/// </summary>
			CALC_EXP_VAL,

				//システム
			OTH_PTIMERCTRL_SEL,
			/// <summary>
			/// Two members share one line but still take consecutive values, TASKNUM first.
			/// </summary>
			OTH_PTASKCTRL_TASKNUM, OTH_PTASKCTRL_SEL,
			OTH_JTIMER_SEL,
			OTH_JTIMER_VAL,
			OTH_JTASK_VAL,
			OTH_JTPDATA_KIND,
			OTH_JTPDATA_VAL,
			OTH_JTPDATA_W,
			OTH_PTPDATA_WNUM,
			OTH_PTPDATA_RNUM,
			OTH_SUB_TASK,
			OTH_JEMG_VAL, 
			OTH_PWRITE_CPU_MEMORY_NUM,	//宣言変数個数取得引数異常
			OTH_PREAD_CPU_MEMORY_NUM,	//宣言変数個数取得引数異常
			OTH_UM_COPY_NUM,			//UMコピー個数指定異常

			UNIT_ASSIGN,				//ユニット指定が異常
			//サブルーチン循環参照チェック用
			CIRCULAR_REFERENCE_OCCURS				//サブルーチン呼び出しで循環参照が発生
		}
		/// <summary>
		/// Private, so only GetErrString reads these. Each identifier is spelled like its text,
		/// with characters that C# identifiers can't hold dropped or spelled out, as with 軸プラスEL
		/// for the +EL text.
		/// </summary>
		private static class Msg{
			public const string プログラムチェックが正常終了しました = "プログラムチェックが正常終了しました" ;
			public const string 初期設定情報の読み込みに失敗しました = "初期設定情報の読み込みに失敗しました" ;
			public const string ユーザプログラムデータの読み込みに失敗しました = "ユーザプログラムデータの読み込みに失敗しました" ;
			public const string ユーザプログラムデータの保存に失敗しましたbin = "ユーザプログラムデータの保存に失敗しました(bin)" ;
			public const string ユーザプログラムデータの保存に失敗しましたtask = "ユーザプログラムデータの保存に失敗しました(task)" ;
			public const string ユーザメモリ情報の保存に失敗しました = "ユーザメモリ情報の保存に失敗しました" ;
			public const string ユーザ文字列メモリ情報の保存に失敗しました = "ユーザ文字列メモリ情報の保存に失敗しました" ;
			public const string ユーザタイマ情報の保存に失敗しました = "ユーザタイマ情報の保存に失敗しました" ;
			public const string ステップIDリスト情報の保存に失敗しました = "ステップIDリスト情報の保存に失敗しました" ;
			public const string ユーザプログラム情報の保存に失敗しました = "ユーザプログラム情報の保存に失敗しました" ;
			public const string ステップデータの保存に失敗しました = "ステップデータの保存に失敗しました" ;
			/// <summary>
			/// Each task message is a 前/後 pair around a task name. The 前 parts are empty, and
			/// GetErrString joins the first data item directly to the 後 part, whose leading space
			/// separates name and text.
			/// </summary>
			public const string __のタスク種別設定が異常です前 = "" ;
			public const string __のタスク種別設定が異常です後 = " のタスク種別設定が異常です" ;
			public const string __のタスクの初期状態設定が異常です前 = "";
			public const string __のタスクの初期状態設定が異常です後 = " のタスクの初期状態設定が異常です";
			public const string __非常停止時状態設定が異常です前 = "" ;
			public const string __非常停止時状態設定が異常です後 = " 非常停止時状態設定が異常です" ;
			//ステップID異常
			public const string ステップIDが異常です = "ステップIDが異常です";
			//飛び先異常
			public const string 飛び先が異常です = "飛び先が異常です";
			//無効なフロー
			public const string 無効なユーザプログラムです = "無効なユーザプログラムです";
			//実行されないパーツが存在
			public const string 実行されないパーツが存在します = "実行されないパーツが存在します";
			//各種パーツ異常
			public const string ビット出力の出力状態設定が異常です = "ビット出力の出力状態設定が異常です";
			public const string ポート出力の出力値設定が異常です = "ポート出力の出力値設定が異常です";
			public const string ブリンク出力の動作状態設定が異常です = "ブリンク出力の動作状態設定が異常です";
			public const string ブリンク出力のON時間設定が異常です = "ブリンク出力のON時間設定が異常です";
			public const string ブリンク出力のOFF時間設定が異常です = "ブリンク出力のOFF時間設定が異常です";
			public const string 入力ビット判定の入力状態設定が異常です = "入力ビット判定の入力状態設定が異常です";
			public const string 出力ビット判定の出力状態設定が異常です = "出力ビット判定の出力状態設定が異常です";
			public const string 軸選択が異常です = "軸選択が異常です";
			/// <summary>
			/// Shared by the three AXISNUM codes. The limit of 32 appears only in the text and is
			/// not checked by this class.
			/// </summary>
			public const string 軸数が異常です軸数最大32 = "軸数が異常です(軸数最大=32)";
			/// <summary>
			/// Axis messages are split into a prefix ending in an open parenthesis and a suffix
			/// starting with 軸目. GetErrString puts the one-based axis number between them, so index
			/// 2 gives 方向設定が異常です(3軸目). From 位置指定 onward the suffix also ends with a space.
			/// </summary>
			public const string 方向設定が異常です__軸目前 = "方向設定が異常です(";
			public const string 方向設定が異常です__軸目後 = "軸目)";
			public const string 移動量設定が異常です__軸目前 = "移動量設定が異常です(";
			public const string 移動量設定が異常です__軸目後 = "軸目)";
			public const string 位置指定設定が異常です__軸目前 = "位置指定設定が異常です(";
			public const string 位置指定設定が異常です__軸目後 = "軸目) ";
			public const string 初速度設定が異常です__軸目前 = "初速度設定が異常です(";
			public const string 初速度設定が異常です__軸目後 = "軸目) ";
			public const string 速度設定が異常です__軸目前 = "速度設定が異常です(";
			public const string 速度設定が異常です__軸目後 = "軸目) ";
			public const string 加減速モード設定が異常です__軸目前 = "加減速モード設定が異常です(";
			public const string 加減速モード設定が異常です__軸目後 = "軸目) ";
			public const string 加減速設定モードの設定が異常です__軸目前 = "加減速設定モードの設定が異常です(";
			public const string 加減速設定モードの設定が異常です__軸目後 = "軸目) ";
			public const string 加減速時間レートの設定が異常です__軸目前 = "加減速時間/レートの設定が異常です(";
			public const string 加減速時間レートの設定が異常です__軸目後 = "軸目) ";
			public const string 動作方向の設定が異常です__軸目前 = "動作方向の設定が異常です(";
			public const string 動作方向の設定が異常です__軸目後 = "軸目) ";
			public const string 停止方法の設定が異常です__軸目前 = "停止方法の設定が異常です(";
			public const string 停止方法の設定が異常です__軸目後 = "軸目) ";
			public const string 速度の設定が異常です = "速度の設定が異常です";
			public const string ABSINCの設定が異常です = "ABS/INCの設定が異常です";
			public const string 位置の設定が異常です = "位置の設定が異常です";
			public const string 現在値書き込みのカウンタ選択が異常です = "現在値書き込みのカウンタ選択が異常です";
			public const string 現在値書き込みの設定値が異常です = "現在値書き込みの設定値が異常です";

			public const string ALMクリア出力状態の設定が異常です = "ALMクリア出力状態の設定が異常です";
			public const string サーボON出力状態の設定が異常です = "サーボON出力状態の設定が異常です";
			public const string ブレーキ解除出力状態の設定が異常です = "ブレーキ解除出力状態の設定が異常です";
			public const string 偏差カウンタクリア出力状態の設定が異常です = "偏差カウンタクリア出力状態の設定が異常です";
			public const string 軸位置取得の種別設定が異常です = "軸位置取得の種別設定が異常です";
			public const string 軸動作状態判定の状態設定が異常です = "軸動作状態判定の状態設定が異常です";
			public const string 軸現在値判定の判定種別設定が異常です = "軸現在値判定の判定種別設定が異常です";
			public const string 軸現在値判定のカウンタ選択が異常です = "軸現在値判定のカウンタ選択が異常です";
			public const string 軸現在値判定の判定値設定が異常です = "軸現在値判定の判定値設定が異常です";
			public const string 軸アラーム判定の入力状態設定が異常です = "軸アラーム判定の入力状態設定が異常です";
			public const string 軸プラスEL判定の入力状態設定が異常です = "軸+EL判定の入力状態設定が異常です";
			public const string 軸マイナスEL判定の入力状態設定が異常です = "軸-EL判定の入力状態設定が異常です";
			public const string 軸原点センサ判定の入力状態設定が異常です = "軸原点センサ判定の入力状態設定が異常です";
			public const string 軸インポジション判定の入力状態設定が異常です = "軸インポジション判定の入力状態設定が異常です";
			public const string 軸アラームクリア出力判定の出力状態設定が異常です = "軸アラームクリア出力判定の出力状態設定が異常です";
			public const string 軸サーボON出力判定の出力状態設定が異常です = "軸サーボON出力判定の出力状態設定が異常です";
			public const string 軸ブレーキ解除出力判定の出力状態設定が異常です = "軸ブレーキ解除出力判定の出力状態設定が異常です";
			public const string 軸偏差カウンタクリア出力判定の出力状態設定が異常です = "軸偏差カウンタクリア出力判定の出力状態設定が異常です";
			public const string ADプリセットの設定値が異常です = "ADプリセットの設定値が異常です";
			public const string AD値判定の比較種別設定が異常です = "AD値判定の比較種別設定が異常です";
			public const string AD値判定の比較値設定が異常です = "AD値判定の比較値設定が異常です";
			public const string DA出力の設定値が異常です = "DA出力の設定値が異常です";
			public const string DAスロープ出力の目標値設定が異常です = "DAスロープ出力の目標値設定が異常です";
			public const string DAスロープ出力の到達時間設定が異常です = "DAスロープ出力の到達時間設定が異常です";
			public const string DA値判定の判定種別設定が異常です = "DA値判定の判定種別設定が異常です";
			public const string DA値判定の比較値設定が異常です = "DA値判定の比較値設定が異常です";
			public const string カウンタ値書き込みの設定値が異常です = "カウンタ値書き込みの設定値が異常です";
			public const string カウンタ値判定の判定種別設定が異常です = "カウンタ値判定の判定種別設定が異常です";
			public const string カウンタ値判定の比較値設定が異常です = "カウンタ値判定の比較値設定が異常です";
			/// <summary>
			/// Returned for all four calculation setting codes, so it names no part.
			/// </summary>
			public const string 設定値が異常です = "設定値が異常です";
			public const string ユーザメモリ値判定の判定種別設定が異常です = "ユーザメモリ値判定の判定種別設定が異常です";
			public const string ユーザメモリ値判定の比較値設定が異常です = "ユーザメモリ値判定の比較値設定が異常です";
			public const string タイマ操作の動作選択設定が異常です = "タイマ操作の動作選択設定が異常です";
			/// <summary>
			/// The limit of 1000 tasks is only part of the text; this class does no counting.
			/// </summary>
			public const string タスク数が異常ですタスク数最大1000 = "タスク数が異常です(タスク数最大=1000)";
			public const string タスク操作の動作選択設定が異常です = "タスク操作の動作選択設定が異常です";
			public const string タイマ判定の比較種別設定が異常です = "タイマ判定の比較種別設定が異常です";
			public const string タイマ判定の比較値設定が異常です = "タイマ判定の比較値設定が異常です";
			public const string タスク状態判定の比較値設定が異常です = "タスク状態判定の比較値設定が異常です";
			public const string タッチパネルデータ判定の比較種別設定が異常です = "タッチパネルデータ判定の比較種別設定が異常です";
			public const string タッチパネルデータ判定の比較値設定が異常です = "タッチパネルデータ判定の比較値設定が異常です";
			public const string タッチパネルデータ書き込みの値設定が異常です = "タッチパネルデータ書き込みの値設定が異常です";
			public const string タッチパネルデータ連続書き込みの個数設定が異常です = "タッチパネルデータ連続書き込みの個数設定が異常です";
			public const string タッチパネルデータ連続取得の個数設定が異常です = "タッチパネルデータ連続取得の個数設定が異常です";
			public const string 飛び先サブルーチンの設定が異常です = "飛び先サブルーチンの設定が異常です";
			public const string 非常停止状態判定の比較値設定が異常です = "非常停止状態判定の比較値設定が異常です";			
			public const string WriteCPUMemoryの個数設定が異常です = "Write CPU Memoryの個数設定が異常です";
			public const string ReadCPUMemoryの個数設定が異常です = "Read CPU Memoryの個数設定が異常です";
			public const string UMコピーの個数設定が異常です = "UMコピーの個数設定が異常です";
			
			//ユニット指定異常
			public const string 指定が正しくありません = "指定が正しくありません";

			//サブルーチン循環参照チェック用
			public const string サブルーチン呼び出しで循環参照が発生しています = "サブルーチン呼び出しで循環参照が発生しています";
		}
			
		// メンバー変数

		/// <summary> エラー情報  TaskID,StepID  </summary>
		private uint[] m_taskID;
		/// <summary>
		/// Starts at -1 from the constructor and is stored as given by SetErrInfo. GetErrString
		/// does not use it; the step index shown for STEP_ID comes from the data list instead.
		/// </summary>
		private int m_stepID;
		/// <summary> 表示メッセージ(コンパイルエラー) </summary>
		private COMPILE_ERROR m_compileError;
		/// <summary> エラーメッセージ追加データ  </summary>
		private System.Collections.ArrayList m_data;
		/// <summary>
		/// Set by the string overload of SetErrInfo for every code, but GetErrString reads it only
		/// for CALC_EXP_VAL. It starts as null.
		/// </summary>
		private string m_errMsg;

		/// <summary> taskIDを取得または設定します </summary>
		public uint[] TaskID {
			// Returns the stored array itself, so a caller that changes its elements changes this
			// object. The setter likewise keeps the caller's array, unlike SetErrInfo, which
			// stores a clone.
			get { return m_taskID; }
			set { m_taskID = value; }
		}
		/// <summary> stepIDを取得または設定します </summary>
		public int StepID {
			get { return m_stepID; }
			set { m_stepID = value; }
		}
		/// <summary>
		/// compileErrorを取得または設定します
		/// </summary>
		public COMPILE_ERROR CompileError {
			// Setting this alone leaves the data list from the previous error in place. A later
			// GetErrString for a code that reads data can then pick up stale or wrongly typed
			// items.
			get { return m_compileError; }
			set { m_compileError = value; }
		}
		/// <summary> メッセージ(パラメータ)を取得または設定します </summary>
		public System.Collections.ArrayList Data {
			// This is the same live list that SetErrInfo clears and refills. Replacing it with
			// null would make the next SetErrInfo, or any GetErrString case that reads data, fail.
			get { return m_data; }
			set { m_data = value; }
		}

		#region 公開メソッド
		/// <summary>
		/// Four task ID slots all zero, step ID -1, code OK and an empty data list.
		/// GetErrString(OK) needs no data, so a fresh instance can be displayed directly.
		/// </summary>
		public CompileErrorInfo() {
			m_taskID = new uint[4];
			m_stepID = -1;
			m_compileError = CompileErrorInfo.COMPILE_ERROR.OK;
			m_data = new System.Collections.ArrayList();
		}

		public void SetErrInfo(uint[] taskID, int stepID, COMPILE_ERROR err, params object[] data) {
			// A null taskID keeps the previous IDs instead of clearing them. Otherwise the array
			// is cloned, so later changes to the caller's array do not reach this object; the
			// clone has the caller's length, not the four slots from the constructor.
			if(taskID != null)
				m_taskID = (uint[])taskID.Clone();
			m_stepID = stepID;
			m_compileError = err;
			// Clearing first stops items from an earlier error from shifting the indexes
			// GetErrString reads. Items keep the caller's order, so data[0] becomes m_data[0].
			// data must be a non-null array: passing nothing gives an empty array, but passing
			// null explicitly fails at data.Length.
			m_data.Clear();
			for(int i = 0; i < data.Length; i++)
				m_data.Add(data[i]);
		}
		/// <summary>
		/// C# picks this overload whenever the fourth argument is a string, since string matches
		/// msg better than object matches the params array. Codes that need an int first, such as
		/// the axis codes, must therefore be set without a leading string.
		/// </summary>
		public void SetErrInfo(uint[] taskID, int stepID, COMPILE_ERROR err, string msg, params object[] data) {
			// data is passed as one object[], so it binds directly to the other overload's params
			// array, and its items are copied one by one rather than nested as a single item.
			this.SetErrInfo(taskID, stepID, err, data);
			// For any other code the string is the first data item, such as a task name.
			if(err != COMPILE_ERROR.CALC_EXP_VAL)
				m_data.Insert(0, msg);
			// Example: SetErrInfo(ids, 4, TASK_KIND, "Task1") leaves m_data as ["Task1"], which
			// GetErrString turns into Task1 のタスク種別設定が異常です.
			m_errMsg = msg;
		}

		/// <summary> エラー文字列取得 </summary>
		public string GetErrString(COMPILE_ERROR err) {
			// A code with no matching case, such as a value cast from an int outside the enum,
			// leaves this empty string as the result.
			string strTmp = "";
			// The err argument picks the message, but details come from m_data as the last
			// SetErrInfo stored it, so err should normally equal CompileError. A case that reads
			// data needs items of the right type at the right index, or its casts throw.
			switch(err) {
				case COMPILE_ERROR.OK:	//正常終了
					strTmp = Msg.プログラムチェックが正常終了しました;
					break;
				case COMPILE_ERROR.READ_INIT_DATA:	//初期設定情報の読み込みに失敗しました
					strTmp = Msg.初期設定情報の読み込みに失敗しました;
					break;
				case COMPILE_ERROR.READ_FLOW_TASK:	//ユーザプログラムデータの読み込みに失敗しました
					strTmp = Msg.ユーザプログラムデータの読み込みに失敗しました;
					break;
				case COMPILE_ERROR.WRITE_FLOWBIN_XML:	//ユーザプログラムデータの保存に失敗しました (bin)
					strTmp = Msg.ユーザプログラムデータの保存に失敗しましたbin;
					break;
				case COMPILE_ERROR.WRITE_FLOWTASK_XML:	//ユーザプログラムデータの保存に失敗しました (task)
					strTmp = Msg.ユーザプログラムデータの保存に失敗しましたtask;
					break;
				case COMPILE_ERROR.SAVE_UMINFO:	//ユーザメモリ情報の保存に失敗しました
					strTmp = Msg.ユーザメモリ情報の保存に失敗しました;
					break;
				case COMPILE_ERROR.SAVE_USMINFO:	//ユーザ文字列メモリ情報の保存に失敗しました
					strTmp = Msg.ユーザ文字列メモリ情報の保存に失敗しました;
					break;
				case COMPILE_ERROR.SAVE_UTINFO:	//ユーザタイマ情報の保存に失敗しました
					strTmp = Msg.ユーザタイマ情報の保存に失敗しました;
					break;
				case COMPILE_ERROR.WRITE_STEPIDLIST:	//ステップIDリスト情報の保存に失敗しました
					strTmp = Msg.ステップIDリスト情報の保存に失敗しました;
					break;
				case COMPILE_ERROR.WRITE_FLOWTASKINFO:	//ユーザプログラム情報の保存に失敗しました
					strTmp = Msg.ユーザプログラム情報の保存に失敗しました;
					break;
				case COMPILE_ERROR.WRITE_STEPDATA_BIN:
					strTmp = Msg.ステップデータの保存に失敗しました;
					break;
				case COMPILE_ERROR.TASK_KIND:	//タスク種別設定が異常
					// Needs a string at m_data[0], which the string overload of SetErrInfo
					// provides. An empty list throws ArgumentOutOfRangeException, and a non-string
					// item throws InvalidCastException.
					strTmp = (string)m_data[0] + Msg.__のタスク種別設定が異常です後;
					break;
				case COMPILE_ERROR.INIT_STATE: //初期状態設定が異常
					strTmp = (string)m_data[0] + Msg.__のタスクの初期状態設定が異常です後;
					break;
				case COMPILE_ERROR.EMG_STATE:	//非常停止時状態設定が異常
					strTmp = (string)m_data[0] + Msg.__非常停止時状態設定が異常です後;
					break;
				case COMPILE_ERROR.STEP_ID:	//ステップIDが異常
					// Expects the task name at m_data[0] and a boxed int at m_data[1]; unboxing
					// fails for other numeric types such as uint or long. Example: SetErrInfo(ids,
					// 7, STEP_ID, "Main", 3) gives ステップIDが異常です(task=Main, stepIndex=3).
					strTmp = Msg.ステップIDが異常です + "(task=" + (string)m_data[0] + ", stepIndex=" + ((int)m_data[1]).ToString() + ")";
					break;
				case COMPILE_ERROR.JUMP_STEP:	//飛び先が異常
					strTmp = Msg.飛び先が異常です;
					break;
				case COMPILE_ERROR.INVALID_FLOW:	// 無効なフロー
					strTmp = Msg.無効なユーザプログラムです;
					break;
				case COMPILE_ERROR.PARTS_NOT_EXECUTED:	// 実行されないパーツが存在します
					strTmp = Msg.実行されないパーツが存在します;
					break;
				case COMPILE_ERROR.IO_PBITOUT_OUTPUT_STATE:
					strTmp = Msg.ビット出力の出力状態設定が異常です;
					break;
				case COMPILE_ERROR.IO_PPORTOUT_VAL:
					strTmp = Msg.ポート出力の出力値設定が異常です;
					break;
				case COMPILE_ERROR.IO_PBLINKOUT_STATE:
					strTmp = Msg.ブリンク出力の動作状態設定が異常です;
					break;
				case COMPILE_ERROR.IO_PBLINKOUT_ONTIME:
					strTmp = Msg.ブリンク出力のON時間設定が異常です;
					break;
				case COMPILE_ERROR.IO_PBLINKOUT_OFFTIME:
					strTmp = Msg.ブリンク出力のOFF時間設定が異常です;
					break;
				case COMPILE_ERROR.IO_JBITIN_STATE:
					strTmp = Msg.入力ビット判定の入力状態設定が異常です;
					break;
				case COMPILE_ERROR.IO_JBITOUT_STATE:
					strTmp = Msg.出力ビット判定の出力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_SEL_ERROR:
					strTmp = Msg.軸選択が異常です;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_AXISNUM:
					strTmp = Msg.軸数が異常です軸数最大32;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_DIR:
					// m_data[0] is a zero-based axis index boxed as int, and adding 1 shows it
					// one-based, so 0 becomes 1軸目. A string in that slot, as the string overload
					// would place there, makes the cast throw.
					strTmp = Msg.方向設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.方向設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_AMOUNT:
					strTmp = Msg.移動量設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.移動量設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_POS:
					strTmp = Msg.位置指定設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.位置指定設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_INITSPEED:
					strTmp = Msg.初速度設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.初速度設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_SPEED:
					strTmp = Msg.速度設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.速度設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_ACCELMODE:
					strTmp = Msg.加減速モード設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.加減速モード設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_ACCELSETMODE:
					strTmp = Msg.加減速設定モードの設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.加減速設定モードの設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PAXISMOVE_ACCELTIME:
					strTmp = Msg.加減速時間レートの設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.加減速時間レートの設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PORG_AXISNUM:
					// Same fixed text as AXIS_PAXISMOVE_AXISNUM; no data is read.
					strTmp = Msg.軸数が異常です軸数最大32;
					break;
				case COMPILE_ERROR.AXIS_PORG_DIR:
					strTmp = Msg.動作方向の設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.動作方向の設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PSTOP_AXISNUM:
					strTmp = Msg.軸数が異常です軸数最大32;
					break;
				case COMPILE_ERROR.AXIS_PSTOP_METHOD:
					strTmp = Msg.停止方法の設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.停止方法の設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PSTOP_ACCELSETMODE:
					// The PSTOP cases reuse the PAXISMOVE acceleration texts, so the message alone
					// does not say whether a stop or a move part was at fault.
					strTmp = Msg.加減速設定モードの設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.加減速設定モードの設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PSTOP_ACCELTIME:
					strTmp = Msg.加減速時間レートの設定が異常です__軸目前 + ((int)m_data[0] + 1).ToString() + Msg.加減速時間レートの設定が異常です__軸目後;
					break;
				case COMPILE_ERROR.AXIS_PSPDOVRD_SPEED:
					strTmp = Msg.速度の設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_PPOSOVRD_ABSINC:
					strTmp =Msg.ABSINCの設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_PPOSOVRD_POS:
					strTmp = Msg.位置の設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_PWRITEPOS_CNTSELECT:
					strTmp = Msg.現在値書き込みのカウンタ選択が異常です;
					break;
				case COMPILE_ERROR.AXIS_PWRITEPOS_VAL:
					strTmp = Msg.現在値書き込みの設定値が異常です;
					break;
				case COMPILE_ERROR.AXIS_POUTALMCLR_STATE:
					strTmp = Msg.ALMクリア出力状態の設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_POUTSVON_STATE:
					strTmp =Msg.サーボON出力状態の設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_POUTBREAK_STATE:
					strTmp = Msg.ブレーキ解除出力状態の設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_POUTDEVCLR_STATE:
					strTmp = Msg.偏差カウンタクリア出力状態の設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_PGETPOS_KIND:
					strTmp = Msg.軸位置取得の種別設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JBUSY_STATE:
					strTmp = Msg.軸動作状態判定の状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JPOS_KIND:
					strTmp = Msg.軸現在値判定の判定種別設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JPOS_CNTSEL:
					strTmp = Msg.軸現在値判定のカウンタ選択が異常です;
					break;
				case COMPILE_ERROR.AXIS_JPOS_POS:
					strTmp = Msg.軸現在値判定の判定値設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JALM_STATE:
					strTmp =Msg.軸アラーム判定の入力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JELP_STATE:
					strTmp = Msg.軸プラスEL判定の入力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JELM_STATE:
					strTmp = Msg.軸マイナスEL判定の入力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JORG_STATE:
					strTmp = Msg.軸原点センサ判定の入力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JINP_STATE:
					strTmp = Msg.軸インポジション判定の入力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JALMCLR_STATE:
					strTmp = Msg.軸アラームクリア出力判定の出力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JSVON_STATE:
					strTmp = Msg.軸サーボON出力判定の出力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JBREAK_STATE:
					strTmp = Msg.軸ブレーキ解除出力判定の出力状態設定が異常です;
					break;
				case COMPILE_ERROR.AXIS_JDEVCLR_STATE:
					strTmp = Msg.軸偏差カウンタクリア出力判定の出力状態設定が異常です;
					break;
				case COMPILE_ERROR.AD_PPRESET_VAL:
					strTmp = Msg.ADプリセットの設定値が異常です;
					break;
				case COMPILE_ERROR.AD_JADVAL_KIND:
					strTmp = Msg.AD値判定の比較種別設定が異常です;
					break;
				case COMPILE_ERROR.AD_JADVAL_VAL:
					strTmp = Msg.AD値判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.DA_POUTDA_VAL:
					strTmp = Msg.DA出力の設定値が異常です;
					break;
				case COMPILE_ERROR.DA_PSLOP_VAL:
					strTmp = Msg.DAスロープ出力の目標値設定が異常です;
					break;
				case COMPILE_ERROR.DA_PSLOP_TIME:
					strTmp = Msg.DAスロープ出力の到達時間設定が異常です;
					break;
				case COMPILE_ERROR.DA_JDAVAL_KIND:
					strTmp = Msg.DA値判定の判定種別設定が異常です;
					break;
				case COMPILE_ERROR.DA_JDAVAL_VAL:
					strTmp = Msg.DA値判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.CNT_PWRITEVAL_VAL:
					strTmp = Msg.カウンタ値書き込みの設定値が異常です;
					break;
				case COMPILE_ERROR.CNT_JCNTVAL_KIND:
					strTmp = Msg.カウンタ値判定の判定種別設定が異常です;
					break;
				case COMPILE_ERROR.CNT_JCNTVAL_VAL:
					strTmp = Msg.カウンタ値判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.CALC_PCALC2_DATA1:
					strTmp = Msg.設定値が異常です;
					break;
				case COMPILE_ERROR.CALC_PCALC2_DATA2:
					strTmp = Msg.設定値が異常です;
					break;
				case COMPILE_ERROR.CALC_PCALC1_DATA1:
					strTmp = Msg.設定値が異常です;
					break;
				case COMPILE_ERROR.CALC_PMOVE_VAL:
					strTmp = Msg.設定値が異常です;
					break;
				case COMPILE_ERROR.CALC_JUM_KIND:
					strTmp = Msg.ユーザメモリ値判定の判定種別設定が異常です;
					break;
				case COMPILE_ERROR.CALC_JUM_VAL:
					strTmp = Msg.ユーザメモリ値判定の比較値設定が異常です;
					break;

				case COMPILE_ERROR.CALC_EXP_VAL:
					// Returns the string from the last call to the string overload, or null if
					// that overload was never called on this object.
					strTmp = m_errMsg;
					break;

				case COMPILE_ERROR.OTH_PTIMERCTRL_SEL:
					strTmp = Msg.タイマ操作の動作選択設定が異常です;
					break;
				case COMPILE_ERROR.OTH_PTASKCTRL_TASKNUM:
					strTmp = Msg.タスク数が異常ですタスク数最大1000;
					break;
				case COMPILE_ERROR.OTH_PTASKCTRL_SEL:
					strTmp = Msg.タスク操作の動作選択設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JTIMER_SEL:
					strTmp = Msg.タイマ判定の比較種別設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JTIMER_VAL:
					strTmp = Msg.タイマ判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JTASK_VAL:
					strTmp = Msg.タスク状態判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JTPDATA_KIND:
					strTmp = Msg.タッチパネルデータ判定の比較種別設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JTPDATA_VAL:
					strTmp = Msg.タッチパネルデータ判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JTPDATA_W:
					strTmp = Msg.タッチパネルデータ書き込みの値設定が異常です;
					break;
				case COMPILE_ERROR.OTH_PTPDATA_WNUM:
					strTmp = Msg.タッチパネルデータ連続書き込みの個数設定が異常です;
					break;
				case COMPILE_ERROR.OTH_PTPDATA_RNUM:
					strTmp = Msg.タッチパネルデータ連続取得の個数設定が異常です;
					break;
				case COMPILE_ERROR.OTH_SUB_TASK:
					strTmp = Msg.飛び先サブルーチンの設定が異常です;
					break;
				case COMPILE_ERROR.OTH_JEMG_VAL:
					strTmp = Msg.非常停止状態判定の比較値設定が異常です;
					break;
				case COMPILE_ERROR.OTH_PWRITE_CPU_MEMORY_NUM:
					strTmp = Msg.WriteCPUMemoryの個数設定が異常です;
					break;
				case COMPILE_ERROR.OTH_PREAD_CPU_MEMORY_NUM:
					strTmp = Msg.ReadCPUMemoryの個数設定が異常です;
					break;
                case COMPILE_ERROR.OTH_UM_COPY_NUM:
                    strTmp = Msg.UMコピーの個数設定が異常です;
					break;

				// The message names no unit, so any details must come from TaskID, StepID or Data.
				case COMPILE_ERROR.UNIT_ASSIGN:
					strTmp = Msg.指定が正しくありません;
					break;
				//サブルーチン循環参照チェック用
				case COMPILE_ERROR.CIRCULAR_REFERENCE_OCCURS:
					strTmp = Msg.サブルーチン呼び出しで循環参照が発生しています;
					break;
			}
			return strTmp;
		}
		#endregion

		#region 非公開メソッド
		/// <summary>
		/// Maps a parts number to JOG, INCH or ABS by casting the int to NX_Fit_Lib's
		/// StepData.PARTS_NO. Any other value, including numbers outside that enum, gives an empty
		/// string.
		/// </summary>
		private string GetAxisMoveKind(int kind) {
			string strKind = "";
			switch((NX_Fit_Lib.Data.StepData.PARTS_NO)kind) {
				case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_JOG:
					strKind = "JOG";
					break;
				case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_INCH:
					strKind = "INCH";
					break;
				case NX_Fit_Lib.Data.StepData.PARTS_NO.P_AXIS_ABS:
					strKind = "ABS";
					break;
			}
			return strKind;
		}
		#endregion
	} // class CompileErrorInfo
} // namespace NX2K_Project_Navigator
