/*
 * Runs the I/O board setup wizard inside the navigator form and routes property reads and writes
 * to the selected expansion board. BoardParam_IO is a state machine over
 * m_naviPrgData.ProgressStatus_IO. Each display state reads the stored values from the IOBoard,
 * opens a child dialog through ShowChildForm and moves to its matching _WAIT state. Each _WAIT
 * state polls the dialog's Result, stores accepted input, moves forward or back, then closes the
 * dialog. The forward order is port name, input bit names, filter use, filter time (only when the
 * filter is used), output bit names, emergency-stop outputs, then STANDBY. Every accessor turns
 * the 1-based UnitID and BoardID into 0-based indexes into BoardKind and ExtBoard.
 */
using System.Windows.Forms;
using NX2K_Project_Navigator.BoardInformation;

namespace NX2K_Project_Navigator.UI
{
	public partial class FormNaviBase : Form
	{
		/// <summary>
		/// ボードのプロパティにアクセスする
		/// </summary>
		/// <param name="propertyName">プロパティ名</param>
		/// <returns>プロパティの値</returns>
		private object PBoardGetProperty(string propertyName)
				=> PBoardGetProperty(propertyName, m_naviPrgData.UnitID - 1, m_naviPrgData.BoardID - 1);

		/// <summary>
		/// 任意のユニット・ボードにアクセスし、プロパティを取得する
		/// </summary>
		/// <param name="propertyName">プロパティ名</param>
		/// <param name="unitID">ユニット ID</param>
		/// <param name="boardID">ボード ID</param>
		/// <returns>プロパティの値</returns>
		private object PBoardGetProperty(string propertyName, int unitID, int boardID)
		{
			// Dispatches on the board kind at the given 0-based indexes: P1 boards are read
			// through P1Board, and every other kind is cast to P4Board. The one-argument overload
			// passes the current UnitID and BoardID minus 1, so unit 1, board 2 reads
			// ExtBoard[0][1].
			object val = null;
			if (m_naviPrgData.BoardKind[unitID][boardID] == NaviProgressData.BOARD_KIND.P1)
			{
				val = ((P1Board)m_naviPrgData.ExtBoard[unitID][boardID]).GetProperty(propertyName);
			}
			else
			{
				val = ((P4Board)m_naviPrgData.ExtBoard[unitID][boardID]).GetProperty(propertyName);
			}
			return val;
		}

		/// <summary>
		/// ボードのプロパティにアクセスする
		/// </summary>
		/// <param name="propertyName">プロパティ名</param>
		/// <param name="setValue">プロパティに代入する値</param>
		/// <returns>true:成功, false:失敗</returns>
		private bool PBoardSetProperty(string propertyName, object setValue)
		{
			// Writes to the current board with the same P1-or-other dispatch as PBoardGetProperty
			// and returns whatever that board's SetProperty reports.
			bool result = true;
			if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.P1)
			{
				result = ((P1Board)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(propertyName, setValue);
			}
			else
			{
				result = ((P4Board)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(propertyName, setValue);
			}
			return result;
		}

		private int GetAxisNum()
		{
			// The axis count comes from the board kind alone: 1 for a P1 board, 4 for any other
			// kind.
			int num = 0;
			if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] == NaviProgressData.BOARD_KIND.P1)
			{
				num = 1;
			}
			else
			{
				num = 4;
			}
			return num;
		}

		/// <summary>
		/// ボードの設定（IO）の進行状態を管理する
		/// </summary>
		private void BoardParam_IO()
		{
			// Each call handles one step, so a _WAIT state depends on this method being called
			// again until its dialog reports a result. Every state assumes the current ExtBoard
			// entry is an IOBoard, and a _WAIT state assumes m_childForm still holds the dialog
			// opened by the matching display state.
			switch (m_naviPrgData.ProgressStatus_IO)
			{
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME:
					this.Text = "ポート名称";
					string strPortName = (string)((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("portName");
					// True for any board kind other than IO; the same flag is recomputed and
					// passed to every dialog in this sequence.
					bool isCaptureIOBoard = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != NaviProgressData.BOARD_KIND.IO) ? true : false;
					ShowChildForm(new FormNaviIOBoardInfo1(m_naviPrgData.UnitID, m_naviPrgData.BoardID, strPortName, isCaptureIOBoard));
					// The dialog stays open after this call; the next call polls it in
					// PORT_NAME_WAIT.
					m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME_WAIT;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME_WAIT:
					// A Result of 0 leaves the dialog open and the state unchanged, so the next
					// call checks again.
					if (((FormNaviIOBoardInfo1)m_childForm).Result == 0)
					{
						break;
					}
					if (((FormNaviIOBoardInfo1)m_childForm).Result == 1)
					{
						string message;
						// The new name is written only when CheckExtBoardProperty accepts it.
						if (CheckExtBoardProperty("portName", new string[] { ((FormNaviIOBoardInfo1)m_childForm).PortName }, out message) == true)
						{
							((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
									"portName", ((FormNaviIOBoardInfo1)m_childForm).PortName);
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME;
						}
						else
						{
							// A rejected name shows the checker's message and restarts this step,
							// which rebuilds the dialog from the board's stored value, so the
							// typed name is not kept.
							MessageBox.Show("名称が重複しています\r\n" + message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME;
						}
					}
					else
					{
						// Backing out of the first step leaves the IO sequence: the outer progress
						// returns to board-kind selection and this sub-state resets to STANDBY.
						m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_KIND;
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.STANDBY;
					}
					// Reached only after a nonzero Result; the field is cleared so no later state
					// casts a closed dialog.
					m_childForm.Close();
					m_childForm = null;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME:
					this.Text = "入力ビット名称";
					// Property keys use a two-digit bit index, so bit 3 reads in_bit03Name; the 16
					// entries cover bits 00 to 15.
					string[] strInBitName = new string[16];
					for (int i = 0; i < strInBitName.Length; i++)
					{
						strInBitName[i] = (string)((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
								"in_bit" + i.ToString("D2") + "Name");
					}
					isCaptureIOBoard 
						= (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != NaviProgressData.BOARD_KIND.IO) 
						? true : false;
					ShowChildForm(new FormNaviIOBoardInfo2(m_naviPrgData.UnitID, m_naviPrgData.BoardID, strInBitName, isCaptureIOBoard));
					m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME_WAIT;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME_WAIT:
					if (((FormNaviIOBoardInfo2)m_childForm).Result == 0)
					{
						break;
					}
					if (((FormNaviIOBoardInfo2)m_childForm).Result == 1)
					{
						string message;
						// All submitted input names are checked together under the in_bit prefix
						// before any is written, so a rejected set leaves every stored name
						// unchanged.
						if (CheckExtBoardProperty("in_bit", ((FormNaviIOBoardInfo2)m_childForm).BitName, out message) == true)
						{
							for (int i = 0; i < ((FormNaviIOBoardInfo2)m_childForm).BitName.Length; i++)
							{
								((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
										"in_bit" + i.ToString("D2") + "Name",
										((FormNaviIOBoardInfo2)m_childForm).BitName[i]);
							}
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE;
						}
						else
						{
							MessageBox.Show("名称が重複しています\r\n" + message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME;
						}
					}
					else
					{
						// Backing out returns to the port name step.
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.PORT_NAME;
					}
					m_childForm.Close();
					m_childForm = null;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE:
					this.Text = "フィルタ使用/未使用";
					isCaptureIOBoard = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != NaviProgressData.BOARD_KIND.IO) ? true : false;
					ShowChildForm(new FormNaviIOBoardInfo3(m_naviPrgData.UnitID, m_naviPrgData.BoardID, isCaptureIOBoard));
					m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE_WAIT;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE_WAIT:
					if (((FormNaviIOBoardInfo3)m_childForm).Result == 0)
					{
						break;
					}
					bool isUsed
							= (bool)((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1])
									.GetProperty("フィルタ使用");
					// A Result of 1 turns the filter on and asks for its time. A Result of 2 turns
					// it off and skips to the output names. Any other value goes back to the input
					// names.
					if (((FormNaviIOBoardInfo3)m_childForm).Result == 1)
					{
						((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
								"フィルタ使用", true);
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME;
					}
					else if (((FormNaviIOBoardInfo3)m_childForm).Result == 2)
					{
						((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
								"フィルタ使用", false);
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME;
					}
					else
					{
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.IN_BIT_NAME;
					}
					m_childForm.Close();
					m_childForm = null;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME:
					this.Text = "フィルタ時間";
					int filterTime;
					// If the stored filter value is missing or is not an integer, TryParse leaves
					// filterTime at 0, and the dialog opens with 0.
					int.TryParse((string)((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1])
							.GetProperty("フィルタ値"), out filterTime);
					isCaptureIOBoard = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != NaviProgressData.BOARD_KIND.IO) ? true : false;
					ShowChildForm(new FormNaviIOBoardInfo4(m_naviPrgData.UnitID, m_naviPrgData.BoardID, filterTime, isCaptureIOBoard));
					m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME_WAIT;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME_WAIT:
					if (((FormNaviIOBoardInfo4)m_childForm).Result == 0)
					{
						break;
					}
					// The accepted time is stored as a string, matching the way FILTER_TIME parses
					// it.
					if (((FormNaviIOBoardInfo4)m_childForm).Result == 1)
					{
						((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
								"フィルタ値", ((FormNaviIOBoardInfo4)m_childForm).FilterTime.ToString());
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME;
					}
					else
					{
						// Backing out returns to the filter use question, not to the input names.
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE;
					}
					m_childForm.Close();
					m_childForm = null;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME:
					this.Text = "出力ビット名称";
					// The input-name array variable is reused here for the 16 output names, read
					// under out_bitNNName keys.
					strInBitName = new string[16];
					for (int i = 0; i < strInBitName.Length; i++)
					{
						strInBitName[i] = (string)((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty(
								"out_bit" + i.ToString("D2") + "Name");
					}
					isCaptureIOBoard = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != NaviProgressData.BOARD_KIND.IO) ? true : false;
					ShowChildForm(new FormNaviIOBoardInfo5(m_naviPrgData.UnitID, m_naviPrgData.BoardID, strInBitName, isCaptureIOBoard));
					m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME_WAIT;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME_WAIT:
					if (((FormNaviIOBoardInfo5)m_childForm).Result == 0)
					{
						break;
					}
					if (((FormNaviIOBoardInfo5)m_childForm).Result == 1)
					{
						string message;
						// Output names get the same all-or-nothing check, under the out_bit
						// prefix.
						if (CheckExtBoardProperty("out_bit", ((FormNaviIOBoardInfo5)m_childForm).BitName, out message) == true)
						{
							for (int i = 0; i < ((FormNaviIOBoardInfo5)m_childForm).BitName.Length; i++)
							{
								((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
									"out_bit" + i.ToString("D2") + "Name", ((FormNaviIOBoardInfo5)m_childForm).BitName[i]);
							}
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG;
						}
						else
						{
							MessageBox.Show("名称が重複しています\r\n" + message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME;
						}
					}
					else
					{
						// Going back mirrors the forward path: when the filter is in use, the
						// previous step was filter time; otherwise it was the filter use question.
						if ((bool)((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("フィルタ使用"))
						{
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_TIME;
						}
						else
						{
							m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.FILTER_USE;
						}
					}
					m_childForm.Close();
					m_childForm = null;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG:
					this.Text = "非常停止時の出力状態";
					// Stored strings map to dialog codes 保持 to 0, ON to 1 and OFF to 2. A null or
					// unrecognised value leaves the array default 0, the same code as 保持.
					int[] iEmgState = new int[16];
					for (int i = 0; i < iEmgState.Length; i++)
					{
						string strTmp;
						if ((strTmp = ((string)((IOBoard)m_naviPrgData.ExtBoard[
								m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1])
								.GetProperty("out_bit" + i.ToString("D2") + "非常停止時出力"))) != null)
						{
							switch (strTmp)
							{
								case "保持":
									iEmgState[i] = 0;
									break;
								case "ON":
									iEmgState[i] = 1;
									break;
								case "OFF":
									iEmgState[i] = 2;
									break;
							}
						}
					}
					isCaptureIOBoard = (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != NaviProgressData.BOARD_KIND.IO) ? true : false;
					ShowChildForm(new FormNaviIOBoardInfo6(m_naviPrgData.UnitID, m_naviPrgData.BoardID, iEmgState, isCaptureIOBoard));
					m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG_WAIT;
					break;
				case NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG_WAIT:
					if (((FormNaviIOBoardInfo6)m_childForm).Result == 0)
					{
						break;
					}
					if (((FormNaviIOBoardInfo6)m_childForm).Result == 1)
					{
						// Each entry of the dialog's Emg array is written back under its out_bitNN
						// key. Finishing sets STANDBY, which no case here handles, so later calls
						// do nothing.
						for (int i = 0; i < ((FormNaviIOBoardInfo6)m_childForm).Emg.Length; i++)
						{
							((IOBoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).SetProperty(
									"out_bit" + i.ToString("D2") + "非常停止時出力",
									((FormNaviIOBoardInfo6)m_childForm).Emg[i]);
						}
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.STANDBY;
					}
					else
					{
						// Backing out returns to the output bit names.
						m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_BIT_NAME;
					}
					m_childForm.Close();
					m_childForm = null;
					break;
			}
		}
	}
}
