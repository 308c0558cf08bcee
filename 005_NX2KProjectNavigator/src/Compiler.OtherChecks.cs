/*
 * Validates the parameters of single flow steps before compilation, for D/A, counter, calculation
 * and other step kinds. Each check reads one step of m_flowTaskData by task and step index. It
 * parses constant parameter text with int.TryParse, short.TryParse or ConvertNumeric and tests the
 * value with CheckRange. On failure it records the task ID, step ID and a specific error code in
 * m_compileErr and returns Result.ERROR. Group methods switch on the step's PartsNo to pick a
 * per-part check, and several checks set a selector parameter's DataKind to CONSTANT, so they
 * change the step data as well as read it.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms ;
using NX_Fit_Lib;
using NX_Fit_Lib.Data;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator
{
	/// <summary>
	/// コントローラ、コンパイラ
	/// </summary>
	public partial class Compiler
	{
		// フロー内パラメータチェック(D/A)
		private int CheckFlowStepParam_DA_jDAVal(int taskIndex, int stepIndex)
		{
			// Checks a D/A judgement step: Param[0] is resolved to a D/A board channel, Param[1]
			// is a selector that must be an integer 0..5, and a constant Param[2] must lie within
			// that channel's limits. The first failing test records its error and returns at once,
			// so one call records at most one error.
			int ret = Result.SUCCESS;
			bool convert_flg;
			int dat_int;
			double dat_dou;
			// dat carries only Param[0]'s text into SearchParam, which takes dat and dev by ref
			// and is limited to DA_BOARD; the code below reads UnitID, BoardID and DataNo back
			// from dat.
			TypeBase dat = new TypeBase();
			DEVICE_SEL dev = DEVICE_SEL.NONE;
			dat.DataVal = m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal ;
			SearchParam( ref dat, ref dev, new DEVICE_SEL[1] { DEVICE_SEL.DA_BOARD });
			// A UnitID of zero or less means no D/A unit is assigned to the target and is reported
			// as UNIT_ASSIGN. UnitID and BoardID are 1-based, hence the -1 when indexing: UnitID 2
			// and BoardID 1 select UnitData[1].ExtBoard[0].
			if( 0 < dat.UnitID )
			{
				DABoardData boardData = (DABoardData)(m_cmplInitData.UnitData[dat.UnitID - 1].ExtBoard[dat.BoardID - 1]);
				// The board keeps per-channel limits in Max and Min, indexed by DataNo; they bound
				// the constant value in Param[2].
				double max = boardData.Max[(int)dat.DataNo];
				double min = boardData.Min[(int)dat.DataNo];
				// The selector is always treated as a constant, whatever kind was entered, and
				// this change stays in m_flowTaskData after the check.
				m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind = (byte)DATA_KIND.CONSTANT;
				convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal , out dat_int ) ;
				// int.TryParse leaves dat_int at 0 when it fails, and 0 lies inside 0..5, so the
				// convert_flg test, not the range test, rejects text such as "abc". Text such as
				// "6" parses but fails the range; both cases give DA_JDAVAL_KIND.
				ret = CheckRange( dat_int , (double)0 , (double)5 );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.DA_JDAVAL_KIND ) ;
					return Result.ERROR ;
				}
				else
				{
					// Only a constant Param[2] is range-checked; for any other kind the value is
					// not tested here. Example: with Min 0 and Max 10, "12.5" fails and records
					// DA_JDAVAL_VAL.
					if( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)DATA_KIND.CONSTANT )
					{
						convert_flg = ConvertNumeric( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal , out dat_dou ) ;
						ret = CheckRange( (double)dat_dou , (double)min , (double)max );
						if( ret == Result.ERROR || !convert_flg )
						{
							m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
													 CompileErrorInfo.COMPILE_ERROR.DA_JDAVAL_VAL ) ;
							return Result.ERROR ;
						}
					}
				}
			}
			else
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
										 CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN ) ;
				return Result.ERROR ;
			}
			// When this line is reached, ret holds a passing range result.
			return ret;
		}

		// フロー内パラメータチェック(カウンタ)
		private int CheckFlowStepParam_Cnt(int taskIndex, int stepIndex)
		{
			// Routes a counter step to the check for its PartsNo; a part number that matches no
			// case leaves ret at Result.SUCCESS.
			int		ret = Result.SUCCESS;

			switch( (StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo )
			{
			case StepData.PARTS_NO.P_WRITE_CNT_VAL :
				CheckFlowStepParam_Cnt_pWriteVal( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_GET_CNT_VAL :
				CheckFlowStepParam_Cnt_pGetVal( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.J_CNT_VAL :
				CheckFlowStepParam_Cnt_jCntVal( taskIndex, stepIndex );
				break;
			}

			return	ret;
		}

		// フロー内パラメータチェック(カウンタ 現在値書き込み)
		private int CheckFlowStepParam_Cnt_pWriteVal(int taskIndex, int stepIndex)
		{
			// Only a constant counter value in Param[1] is checked. It is read as a double and
			// must lie within the Int32 span, so 3000000000 exceeds Int32.MaxValue (2147483647)
			// and is reported as CNT_PWRITEVAL_VAL.
			int ret = Result.SUCCESS;

			// パルスカウンタ値
			if(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg; 
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , Int32.MinValue , Int32.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CNT_PWRITEVAL_VAL ) ;
					return Result.ERROR ;
				}
			}

			return ret;
		}

		// フロー内パラメータチェック(カウンタ 現在値取得)
		private int CheckFlowStepParam_Cnt_pGetVal(int taskIndex, int stepIndex)
		{
			// 設定なし
			return Result.SUCCESS;
		}

		// フロー内パラメータチェック(カウンタ 判定)
		private int CheckFlowStepParam_Cnt_jCntVal(int taskIndex, int stepIndex)
		{
			// Checks a counter judgement in two stages. First the selector in Param[1] is set to
			// constant and must be an integer 0..5. Then a constant Param[2] must lie within the
			// Int32 span. The first failure returns at once, so the value test only runs after the
			// selector has passed.
			int		ret = Result.SUCCESS;

			// 判定選択値
			m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind = (byte)DATA_KIND.CONSTANT;
			bool convert_flg;
			int dat_int ;
			// A failed parse yields 0, which passes the range, so the !convert_flg clause is what
			// reports non-numeric selector text as CNT_JCNTVAL_KIND.
			convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[1].DataVal , out dat_int ) ;
			ret = CheckRange( (double)dat_int , (double)0 , (double)5 );
			if( ret == Result.ERROR || !convert_flg )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID, 
											CompileErrorInfo.COMPILE_ERROR.CNT_JCNTVAL_KIND ) ;
				return Result.ERROR ;
			}

			// パルスカウンタ値
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg1;
				double dat;
				// The value is read as a double and compared with the Int32 bounds, so a
				// fractional constant such as 2.5 is not rejected by this range test.
				convert_flg1 = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , Int32.MinValue , Int32.MaxValue );
				if( ret == Result.ERROR || !convert_flg1 )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CNT_JCNTVAL_VAL ) ;
					return Result.ERROR ;
				}
			}
			
			return ret;
		}

		// フロー内パラメータチェック(演算)
		private int CheckFlowStepParam_Calc(int taskIndex, int stepIndex)
		{
			// Groups calculation parts by operand count. ADD, SUB, MUL, DIV, MOD, LOG, LOG10,
			// EXPX, POW and MAX go to the two-operand check. ABS, SQRT, ROUND, ROUND_UP,
			// ROUND_DOWN, SIN, COS, TAN and EXP go to the one-operand check. MOVE, MIN, MAX and
			// AVG searches and the judgement part each have their own check, and unlisted parts
			// leave ret at SUCCESS.
			int		ret = Result.SUCCESS;

			switch( (StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo )
			{
			case StepData.PARTS_NO.P_CALC_ADD :
			case StepData.PARTS_NO.P_CALC_SUB :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_MUL :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_DIV :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_MOD :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_ABS :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_SQRT :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.ROUND :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.ROUND_UP :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.ROUND_DOWN :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_SIN :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_COS :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_TAN :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.LOG :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.LOG10 :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.EXP :
				CheckFlowStepParam_Calc_pCalc1( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.EXPX :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.POW :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.MAX :
				CheckFlowStepParam_Calc_pCalc2( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_MOVE :
				CheckFlowStepParam_Calc_pMove( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_MIN :
				CheckFlowStepParam_Calc_pMin( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_MAX :
				CheckFlowStepParam_Calc_pMax( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_CALC_AVG :
				CheckFlowStepParam_Calc_pAvg( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.J_CALC_UM :
				CheckFlowStepParam_Calc_jUM( taskIndex, stepIndex );
				break;
			}
			return	ret;
		}

		// フロー内パラメータチェック(演算結果 2オペランド)
		private int CheckFlowStepParam_Calc_pCalc2(int taskIndex, int stepIndex)
		{
			// Param[1] and Param[2] are checked in that order, each only when it is a constant,
			// with double's full span as bounds. A failure is reported with the code for that
			// operand, CALC_PCALC2_DATA1 or CALC_PCALC2_DATA2, and stops the check, so Param[2] is
			// not examined when Param[1] fails.
			int		ret = Result.SUCCESS;

			bool convert_flg;
			double dat;

			// パラメータ(1)
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out dat ) ;
				ret = CheckRange( dat , double.MinValue , double.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CALC_PCALC2_DATA1 ) ;
					return Result.ERROR ;
				}
			}

			// パラメータ(2)
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out dat ) ;
				ret = CheckRange( dat , double.MinValue , double.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CALC_PCALC2_DATA2 ) ;
					return Result.ERROR ;
				}
			}

			return	ret;
		}

		// フロー内パラメータチェック(演算結果 1オペランド)
		private int CheckFlowStepParam_Calc_pCalc1(int taskIndex, int stepIndex)
		{
			// Applies the same test as the two-operand check to Param[1] alone and reports a
			// failure as CALC_PCALC1_DATA1.
			int ret = Result.SUCCESS;

			// パラメータ(1)
			if(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg; 
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , Double.MinValue , Double.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CALC_PCALC1_DATA1 ) ;
					return Result.ERROR ;
				}
			}

			return	ret;
		}

		// フロー内パラメータチェック(演算結果 結果移動)
		private int CheckFlowStepParam_Calc_pMove(int taskIndex, int stepIndex)
		{
			// Only a constant Param[1] is checked, read as a double against double's full span; a
			// failure is reported as CALC_PMOVE_VAL.
			int		ret = Result.SUCCESS;

			// パラメータ(1)
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg; 
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out dat ) ;
				ret = CheckRange( dat , double.MinValue , double.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CALC_PMOVE_VAL ) ;
					return Result.ERROR ;
				}
			}

			return ret;
		}

		// フロー内パラメータチェック(演算結果 最小値検索)
		private int CheckFlowStepParam_Calc_pMin(int taskIndex, int stepIndex)
		{
			int		ret = Result.ERROR;
			// 設定なし
			return ret;
		}

		// フロー内パラメータチェック(演算結果 最大値検索)
		private int CheckFlowStepParam_Calc_pMax(int taskIndex, int stepIndex)
		{
			int		ret = Result.ERROR;
			// 設定なし
			return ret;
		}

		// フロー内パラメータチェック(演算結果 平均値検索)
		private int CheckFlowStepParam_Calc_pAvg(int taskIndex, int stepIndex)
		{
			int		ret = Result.ERROR;
			// 設定なし
			return ret;
		}

		// フロー内パラメータチェック(演算 判定)
		private int CheckFlowStepParam_Calc_jUM(int taskIndex, int stepIndex)
		{
			// The layout differs from the counter and timer judgements. The selector is Param[0]
			// and the compared number is Param[2], and Param[1] is not examined. The selector is
			// set to constant and must be an integer 0..5: "7" fails the range and "x" fails the
			// parse, both as CALC_JUM_KIND.
			int		ret = Result.SUCCESS;

			// 判定選択値
			m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataKind = (byte)DATA_KIND.CONSTANT;
			bool convert_flg;
			int dat_int ;
			convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[0].DataVal , out dat_int ) ;
			ret = CheckRange( (double)dat_int , (double)0 , (double)5 );
			if( ret == Result.ERROR || !convert_flg )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID, 
										 CompileErrorInfo.COMPILE_ERROR.CALC_JUM_KIND ) ;
				return Result.ERROR ;
			}

			// 数値
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				double dat;
				// convert_flg is reused from the selector test; it is overwritten here before it
				// is read again.
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out dat ) ;
				ret = CheckRange( dat , double.MinValue , double.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.CALC_JUM_VAL ) ;
					return Result.ERROR ;
				}
			}

			return ret;
		}

		// フロー内パラメータチェック(その他)
		private int CheckFlowStepParam_Other(int taskIndex, int stepIndex)
		{
			// Routes the remaining step kinds by PartsNo, and each sub-check's result becomes this
			// method's result. TIMER_DEFINIT, TIMER_MODULATION and END have no parameter check,
			// and part numbers not listed return SUCCESS.
			int		ret = Result.SUCCESS;

			switch( (StepData.PARTS_NO)m_flowTaskData[taskIndex].Step[stepIndex].PartsNo )
			{
			case StepData.PARTS_NO.TIMER_DEFINIT :           ////（タイマー定義）
				break;

			case StepData.PARTS_NO.TIMER_MODULATION :        ////（タイマー変調）
				break;

			case StepData.PARTS_NO.P_TIMER_CTRL :             ////（タイマー開始）
				ret = CheckFlowStepParam_Other_pTimerCtrl( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_UM_COPY :              ////（パラメータコピー）
				ret = CheckFlowStepParam_Other_pUMCopy( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_UM_SET :               ////（パラメータセット）
				ret = CheckFlowStepParam_Other_pUMSet( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_TP_WRITE :           ////（TPデータ書き込み）
				ret = CheckFlowStepParam_Other_pTPWrite( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_TP_READ :            ////（TPデータ読み込み）
				ret = CheckFlowStepParam_Other_pTPRead( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_TP_CWRITE :         ////（共有TPデータ書き込み）
				ret = CheckFlowStepParam_Other_pTPCWrite( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_TP_CREAD :          ////（共有TPデータ読み込み）
				ret = CheckFlowStepParam_Other_pTPCRead( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_TASK_CTRL :              ////（タスク選択）
				ret = CheckFlowStepParam_Other_pTaskCtrl( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_SUB :                 ////（サブフロー実行）
				ret = CheckFlowStepParam_Other_pSub( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_GET_EMG :                ////（緊急停止読み込み）
				ret = CheckFlowStepParam_Other_pGetEmg( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.P_CLR_EMG :				////（緊急停止解除）
				ret = CheckFlowStepParam_Other_pClrEmg( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.J_TIMER :				////（タイマー判定）
				ret = CheckFlowStepParam_Other_jTimer( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.J_TASK :				////（タスク判定）
				ret = CheckFlowStepParam_Other_jTask( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.J_TP_DATA :			////（TPデータ判定）
				ret = CheckFlowStepParam_Other_jTPData( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.J_EMG :				////（緊急停止判定）
				ret = CheckFlowStepParam_Other_jEmg( taskIndex, stepIndex );
				break;
				
			case StepData.PARTS_NO.J_EMG_CLR_EN:			////（緊急停止解除許可判定）
				ret = CheckFlowStepParam_Other_jEmgClrEn( taskIndex, stepIndex );
				break;

			case StepData.PARTS_NO.P_WRITE_CPU_MEMORY:		////（ＣＰＵに直接パラメータ書込み）
				ret = CheckFlowStepParam_Other_pWriteCPUMemory(taskIndex, stepIndex);
				break;

			case StepData.PARTS_NO.P_READ_CPU_MEMORY:		////（ＣＰＵから直接パラメータ読み込み）
				ret = CheckFlowStepParam_Other_pReadCPUMemory(taskIndex, stepIndex);
				break;

			case StepData.PARTS_NO.END :						////（終了）
				break;

			}
			return	ret;
		}

		// フロー内パラメータチェック(その他 タイマ制御)
		private int CheckFlowStepParam_Other_pTimerCtrl(int taskIndex, int stepIndex)
		{
			// The timer control selector in Param[1] is set to constant and must be an integer
			// 0..2. As in the other selector checks, unparsable text yields 0 and is caught by
			// convert_flg; "3" is reported as OTH_PTIMERCTRL_SEL.
			int		ret = Result.SUCCESS;

			// タイマ値
			m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind = (byte)DATA_KIND.CONSTANT;
			bool convert_flg;
			int dat_int ;
			convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[1].DataVal , out dat_int ) ;
			ret = CheckRange( (double)dat_int , (double)0 , (double)2 );
			if( ret == Result.ERROR || !convert_flg )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
										 CompileErrorInfo.COMPILE_ERROR.OTH_PTIMERCTRL_SEL ) ;
				return Result.ERROR ;
			}

			return ret;
		}

		// フロー内パラメータチェック(その他 ユーザメモリ・コピー)
		private int CheckFlowStepParam_Other_pUMCopy(int taskIndex, int stepIndex)
		{
			// A constant copy count in Param[0] is parsed as a short and must be 1..128. A failed
			// parse leaves 0, which is already below 1. "40000" fails the short parse, "200"
			// parses but exceeds 128, and "128" passes.
			int		ret = Result.SUCCESS;

			// 処理個数
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg;
				short dat;
				convert_flg = short.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[0].DataVal , out dat ) ;
				ret = CheckRange( (double)dat , (double)1 , (double)128 );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_UM_COPY_NUM ) ;
					return Result.ERROR ;
				}
			}
			
			return ret;
		}

		// フロー内パラメータチェック(その他 ユーザメモリ・設定)
		private int CheckFlowStepParam_Other_pUMSet(int taskIndex, int stepIndex)
		{
			// 設定なし
			int		ret = Result.SUCCESS;
			return	ret;
		}

		// フロー内パラメータチェック(その他 ＴＰデータ書き込み)
		private int CheckFlowStepParam_Other_pTPWrite(int taskIndex, int stepIndex)
		{
			// A constant data value in Param[2] must fit a signed 16-bit word, -32768..32767, so
			// 40000 fails. The value is read through ConvertNumeric as a double.
			int		ret = Result.SUCCESS;

			// データ
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg;
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)Int16.MinValue , (double)Int16.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_JTPDATA_W ) ;
					return Result.ERROR ;
				}
			}
			
			return	ret;
		}

		// フロー内パラメータチェック(その他 ＴＰデータ読み込み)
		private int CheckFlowStepParam_Other_pTPRead(int taskIndex, int stepIndex)
		{
			// 設定なし
			int		ret = Result.SUCCESS;
			return	ret;
		}

		// フロー内パラメータチェック(その他 共有ＴＰデータ書き込み)
		private int CheckFlowStepParam_Other_pTPCWrite(int taskIndex, int stepIndex)
		{
			// A constant shared data number in Param[3] must be 1..30: "0" and "31" fail and "30"
			// passes. A failure is reported as OTH_PTPDATA_WNUM.
			int		ret = Result.SUCCESS;

			// データ番号
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg;
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)1 , (double)30 );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_PTPDATA_WNUM ) ;
					return Result.ERROR ;
				}
			}

			return	ret;
		}

		// フロー内パラメータチェック(その他 共有ＴＰデータ読み込み)
		private int CheckFlowStepParam_Other_pTPCRead(int taskIndex, int stepIndex)
		{
			// Applies the same 1..30 rule to Param[3] as the shared write check, but reports a
			// failure with the read-side code OTH_PTPDATA_RNUM.
			int		ret = Result.SUCCESS;

			// データ番号
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg;
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)1 , (double)30 );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_PTPDATA_RNUM ) ;
					return Result.ERROR ;
				}
			}
			
			return	ret;
		}

		// フロー内パラメータチェック(その他 タスク制御)
		private int CheckFlowStepParam_Other_pTaskCtrl(int taskIndex, int stepIndex)
		{
			// Param is read as pairs, one pair per task, with a selector at each odd index (1, 3,
			// 5, ...). An empty list means nothing is assigned and is reported as UNIT_ASSIGN.
			int		ret = Result.SUCCESS;

			// 設定無し
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param.Count == 0 )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
										 CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN ) ;
				ret = Result.ERROR ;
			}
			else
			{
				// タスク数
				if( 1000 < m_flowTaskData[taskIndex].Step[stepIndex].Param.Count / 2 )
				{
					// The task count comes from integer division. 2002 parameters give 1001 pairs
					// and fail with OTH_PTASKCTRL_TASKNUM; 2001 give 1000 pairs and pass, and the
					// last unpaired entry is not checked.
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_PTASKCTRL_TASKNUM ) ;
					ret = Result.ERROR ;
				}
				else
				{
					// 選択
					for (int i = 0; i < m_flowTaskData[taskIndex].Step[stepIndex].Param.Count / 2; i++)
					{
						// Each pair's selector is set to constant and must be 0 or 1. The loop
						// returns at the first bad selector, so later pairs are not checked or set
						// to constant.
						m_flowTaskData[taskIndex].Step[stepIndex].Param[i*2+1].DataKind = (byte)DATA_KIND.CONSTANT;
						bool convert_flg;
						int dat_int ;
						convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[i*2+1].DataVal , out dat_int ) ;
						ret = CheckRange( (double)dat_int , (double)0 , (double)1 );
						if( ret == Result.ERROR || !convert_flg)
						{
							m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
								CompileErrorInfo.COMPILE_ERROR.OTH_PTASKCTRL_SEL ) ;
							return Result.ERROR ;
						}
					}
				}
			}
			return	ret;
		}

		// フロー内パラメータチェック(その他 サブフロー実行)
		private int CheckFlowStepParam_Other_pSub(int taskIndex, int stepIndex)
		{
			// Param[0] must name an existing task. Both tests run without an early return, so an
			// empty name also reaches GetTaskNoFromName. A name is accepted only when that lookup
			// returns something other than -1.
			int		ret = Result.SUCCESS;

			//指定タスクデータが空文字列かどうか
			if(m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal == String.Empty )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
										 CompileErrorInfo.COMPILE_ERROR.OTH_SUB_TASK ) ;
				ret = Result.ERROR ;
			}
			//指定タスクデータが存在するかどうか
			if( GetTaskNoFromName(  m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal ) == -1 )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
										 CompileErrorInfo.COMPILE_ERROR.OTH_SUB_TASK ) ;
				ret = Result.ERROR;;
			}

			return	ret;
		}

		// フロー内パラメータチェック(その他 緊急停止読み込み)
		private int CheckFlowStepParam_Other_pGetEmg(int taskIndex, int stepIndex)
		{
			// 設定なし
			int		ret = Result.SUCCESS;
			return	ret;
		}

		// フロー内パラメータチェック(その他 緊急停止解除)
		private int CheckFlowStepParam_Other_pClrEmg(int taskIndex, int stepIndex)
		{
			// 設定なし
			int		ret = Result.SUCCESS;
			return	ret;
		}

		// フロー内パラメータチェック(その他 タイマ判定)
		private int CheckFlowStepParam_Other_jTimer(int taskIndex, int stepIndex)
		{
			// The selector in Param[1] is set to constant and must be an integer 0..5. A constant
			// compared value in Param[2] must be 0..Int32.MaxValue, so a negative timer value such
			// as -1 is reported as OTH_JTIMER_VAL.
			int		ret = Result.SUCCESS;

			// 判定選択値
			m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind = (byte)DATA_KIND.CONSTANT;
			bool convert_flg;
			int dat_int ;
			convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[1].DataVal , out dat_int ) ;
			ret = CheckRange( (double)dat_int , (double)0 , (double)5 );
			if( ret == Result.ERROR  || !convert_flg )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID, 
											CompileErrorInfo.COMPILE_ERROR.OTH_JTIMER_SEL ) ;
				return Result.ERROR ;
			}

			// 判定値
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg1;
				double dat;
				convert_flg1 = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)0 , (double)Int32.MaxValue );
				if( ret == Result.ERROR || !convert_flg1 )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_JTIMER_VAL ) ;
					return Result.ERROR ;
				}
			}

			return	ret;
		}

		// フロー内パラメータチェック(その他 タスク判定)
		private int CheckFlowStepParam_Other_jTask(int taskIndex, int stepIndex)
		{
			int ret = Result.SUCCESS;

			//タスクがブランクかいなか
			if(m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal == String.Empty)
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
												CompileErrorInfo.COMPILE_ERROR.OTH_JTASK_VAL ) ;
			}

			// 判定値
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				// A constant compared value in Param[1] must be 0..Int32.MaxValue; a failure is
				// reported as OTH_JTASK_VAL and returns at once.
				bool convert_flg;
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[1].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)0 , (double)Int32.MaxValue );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_JTASK_VAL ) ;
					return Result.ERROR ;
				}
			}

			return	ret;
		}

		// フロー内パラメータチェック(その他 ＴＰデータ判定)
		private int CheckFlowStepParam_Other_jTPData(int taskIndex, int stepIndex)
		{
			// The parameters sit one slot later than in the timer judgement. The selector is
			// Param[2], set to constant and limited to integers 0..5 (OTH_JTPDATA_KIND). A
			// constant compared value in Param[3] must be 0..Int32.MaxValue (OTH_JTPDATA_VAL).
			int ret = Result.SUCCESS;
			// 判定選択値
			m_flowTaskData[taskIndex].Step[stepIndex].Param[2].DataKind = (byte)DATA_KIND.CONSTANT;
			bool convert_flg;
			int dat_int ;
			convert_flg = int.TryParse( m_flowTaskData[taskIndex].Step[ stepIndex ].Param[2].DataVal , out dat_int ) ;
			ret = CheckRange( (double)dat_int , (double)0 , (double)5 );
			if( ret == Result.ERROR  || !convert_flg )
			{
				m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											CompileErrorInfo.COMPILE_ERROR.OTH_JTPDATA_KIND ) ;
				return Result.ERROR ;
			}

			// 判定値
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg1;
				double dat;
				convert_flg1 = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[3].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)0 , (double)Int32.MaxValue );
				if( ret == Result.ERROR || !convert_flg1 )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_JTPDATA_VAL ) ;
					return Result.ERROR ;
				}
			}

			return	ret;
		}

		// フロー内パラメータチェック(その他 緊急停止判定)
		private int CheckFlowStepParam_Other_jEmg(int taskIndex, int stepIndex)
		{
			// A constant Param[0] must lie in 0..1, so "2" and "-1" are reported as OTH_JEMG_VAL.
			int		ret = Result.SUCCESS;

			// 判定値
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg;
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataVal, out dat ) ;
				ret = CheckRange( (double)dat , (double)0 , (double)1 );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_JEMG_VAL ) ;
					return Result.ERROR ;
				}
			}

			return ret;
		}

		// フロー内パラメータチェック(その他 緊急停止ＮＧ復帰判定)
		private int CheckFlowStepParam_Other_jEmgClrEn(int taskIndex, int stepIndex)
		{
			// 設定なし
			int		ret = Result.SUCCESS;
			return	ret;
		}

		// フロー内パラメータチェック(その他 ＣＰＵメモリ書込み)
		private int CheckFlowStepParam_Other_pWriteCPUMemory(int taskIndex, int stepIndex)
		{
			// A constant write count in Param[0] must be 1..128, the same bounds as the user
			// memory copy count. Here the value is read through ConvertNumeric as a double instead
			// of as a short.
			int		ret = Result.SUCCESS;

			// 書込み個数
			if( m_flowTaskData[taskIndex].Step[stepIndex].Param[0].DataKind == (byte)DATA_KIND.CONSTANT )
			{
				bool convert_flg;
				double dat;
				convert_flg = ConvertNumeric(m_flowTaskData[taskIndex].Step[ stepIndex ].Param[ 0 ].DataVal , out dat );
				ret = CheckRange( (double)dat , (double)1 , (double)128 );
				if( ret == Result.ERROR || !convert_flg )
				{
					m_compileErr.SetErrInfo( m_flowTaskData[taskIndex].FlowTaskID , m_flowTaskData[taskIndex].Step[stepIndex].StepID , 
											 CompileErrorInfo.COMPILE_ERROR.OTH_PWRITE_CPU_MEMORY_NUM ) ;
					return Result.ERROR ;
				}
			}
			
			return ret;
		}
	}
}
