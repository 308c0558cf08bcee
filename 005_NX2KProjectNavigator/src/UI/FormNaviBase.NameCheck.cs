/*
 * Handles disposal and designer setup for the navigation form, a step that sends the wizard back
 * to a board's parameter pages, a duplicate-name check across expansion boards, and a table of
 * message strings. ReturnToBoardParam and CheckExtBoardProperty both work on the shared
 * m_naviPrgData. Its 1-based UnitID and BoardID pick the current board in the jagged BoardKind,
 * ExtBoard and IsChUse arrays, and its Ch holds a zero-based channel index. ReturnToBoardParam
 * writes the progress status fields that decide which parameter page comes next, and for most
 * board kinds it first moves Ch to the board's last channel. CheckExtBoardProperty only reads that
 * state: it scans every unit and board and stops at the first name clash.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace NX2K_Project_Navigator.UI
{
    /// <summary>
    /// ナビゲーション簡易作成画面の元画面
    /// </summary>
    public partial class FormNaviBase : Form
    {

        #region メソッド

        #region クラス生成・削除
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit dispose (disposing true), not from a
            // finalizer; the null test covers the case where InitializeComponent never created the
            // container.
            if( disposing && ( components != null ) )
            {
                // Disposing the container also disposes timer1, because InitializeComponent
                // creates the timer with this container as its owner.
                components.Dispose();
            }
            // The base Form cleanup must run on both the disposing and the finalizer path, so it
            // sits outside the if.
            base.Dispose( disposing );
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormNaviBase ) );
            this.timer1 = new System.Windows.Forms.Timer( this.components );
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
            // 
            // FormNaviBase
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaviBase";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormNaviBase_FormClosing );
            this.ResumeLayout( false );
        }
        #endregion クラス生成・削除

        #region その他メソッド

        #region 外部I/Fメソッド

        /// <summary>
        /// ﾎﾞｰﾄﾞの設定
        /// </summary>
        private void ReturnToBoardParam()
        {
            // The overall status is set to the parameter-wait state first; each board kind below
            // then picks its own sub-status, and only the NON case overrides this overall value.
            m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD_PARAM_WAIT;

            // UnitID and BoardID are 1-based, so both are reduced by one before indexing; a value
            // of 0 or one past the array length throws IndexOutOfRangeException.
            switch( m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] )
            {
                // IO and IOPNP boards share one flow and restart at the emergency-output page
                // without touching Ch.
                case NaviProgressData.BOARD_KIND.IO:
                case NaviProgressData.BOARD_KIND.IOPNP:
                    m_naviPrgData.ProgressStatus_IO = NaviProgressData.PROGRESS_STATUS_BOARD_IO.OUT_EMG;
                    break;
                case NaviProgressData.BOARD_KIND.AD:
                    // Ch is zero-based, and an AD board has two channels (the loop bound in
                    // CheckExtBoardProperty), so Ch 1 is its last channel. Returning therefore
                    // resumes at the final channel's pages.
                    m_naviPrgData.Ch = 1;
                    // If that channel is marked in use, the wizard goes to its moving-average
                    // setting; otherwise it goes back to the page that asks whether the channel is
                    // used.
                    if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                    }
                    break;
                case NaviProgressData.BOARD_KIND.AD2:
                    // AD2 boards have eight channels, so index 7 is the last one. The rest of the
                    // branch matches AD.
                    m_naviPrgData.Ch = 7;
                    if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.MOVING_AVERAGE;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_AD = NaviProgressData.PROGRESS_STATUS_BOARD_AD.CHn_USE;
                    }
                    break;
                case NaviProgressData.BOARD_KIND.DA:
                    // A DA board has two channels, so Ch 1 selects the second one.
                    m_naviPrgData.Ch = 1;
                    if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                    {
                        // The property key is 1-based: with Ch = 1 it becomes "ch2非常停止時出力保持有効".
                        // The result is unboxed to bool, so if the property holds no boolean the
                        // cast throws instead of returning false.
                        if((bool)((BoardInformation.DABoard)m_naviPrgData.ExtBoard[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1]).GetProperty("ch" + (m_naviPrgData.Ch + 1).ToString("D") + "非常停止時出力保持有効") == true)
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL;
                        }
                        else
                        {
                            m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.EMG_OUT_VAL_RETAIN;
                        }
                    }
                    else
                    {
                        // For an unused channel the DA flow returns to the channel-use page, as AD
                        // does.
                        m_naviPrgData.ProgressStatus_DA = NaviProgressData.PROGRESS_STATUS_BOARD_DA.CHn_USE;
                    }
                    break;
                case NaviProgressData.BOARD_KIND.P1:
                    // A P1 board has one axis, so Ch is not changed and there is no use check. The
                    // flow goes straight to the end-limit stop-mode page.
                    m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE;
                    break;
                case NaviProgressData.BOARD_KIND.P4:
                    // P4, CNT and SCI boards each have four channels, so index 3 is their last
                    // channel.
                    m_naviPrgData.Ch = 3;
                    if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                    {
                        // An axis in use resumes at its end-limit stop-mode page; an unused one
                        // returns to the axis-use question.
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.EL_STOP_MODE;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_Axis = NaviProgressData.PROGRESS_STATUS_BOARD_AXIS.AXIS_USE;
                    }
                    break;
                case NaviProgressData.BOARD_KIND.CNT:
                    m_naviPrgData.Ch = 3;
                    if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                    {
                        // A counter channel in use resumes at its Z-phase logic page.
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.Z_LOGIC;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_CNT = NaviProgressData.PROGRESS_STATUS_BOARD_CNT.CHn_USE;
                    }
                    break;
                case NaviProgressData.BOARD_KIND.SCI:
                    m_naviPrgData.Ch = 3;
                    if (m_naviPrgData.IsChUse[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1][m_naviPrgData.Ch] == true)
                    {
                        // A serial channel in use resumes at its end-code page.
                        m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.END_CODE;
                    }
                    else
                    {
                        m_naviPrgData.ProgressStatus_SCI = NaviProgressData.PROGRESS_STATUS_BOARD_SCI.CHn_USE;
                    }
                    break;
                case NaviProgressData.BOARD_KIND.NON:
                    // With no board fitted there are no parameters to return to. The overall
                    // status goes back to board selection and replaces the wait state set above.
                    m_naviPrgData.ProgressStatus = NaviProgressData.PROGRESS_STATUS.BOARD;
                    break;
            }
        }
        #endregion 外部I/Fメソッド


        #region 内部メソッド
        /// <summary>
        /// プロパティ（既に他ボードに同じ名称があるか)
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        /// <param name="name">名称・タグ</param>
        /// <param name="errMsg">OUT該当した</param>
        /// <returns>true_OK, false_NG</returns>
        private bool CheckExtBoardProperty(string propertyName, string[] name, out string errMsg)
        {
            // errMsg stays empty when the method returns true. On a clash it receives a 1-based
            // location such as "ユニットID=2, ボードID=3", with a bit, channel or axis number appended
            // where one applies.
            errMsg = "";

            // ﾎﾞｰﾄﾞ数分繰り返す
            for (int unitIdx = 0; unitIdx < m_naviPrgData.ExtBoard.Length; unitIdx++)
            {
                // ExtBoard is jagged, so each unit is scanned up to its own board count.
                for (int boardIdx = 0; boardIdx < m_naviPrgData.ExtBoard[unitIdx].Length; boardIdx++)
                {
                    // The switch uses the current board's kind, not the scanned board's kind. That
                    // kind decides which other boards count as comparable and which names are read
                    // from them.
                    switch (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1])
                    {
                        // IO and IOPNP are treated as one family: both are read as IOBoard, and
                        // each is compared against boards of either kind.
                        case NaviProgressData.BOARD_KIND.IO:
                        case NaviProgressData.BOARD_KIND.IOPNP:
                            // IOBoard
                            if (m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.IO
                                && m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.IOPNP)
                            {
                                continue;
                            }
                            // The section is chosen by substring: a property name containing
                            // "portName" checks the single port name in name[0], and one
                            // containing "in_bit" or "out_bit" checks all sixteen bit names.
                            if (propertyName.Contains("portName"))
                            {
                                // ポート名称
                                if (m_naviPrgData.UnitID - 1 == unitIdx && m_naviPrgData.BoardID - 1 == boardIdx)
                                {
                                    // The current board's own stored port name is skipped, so
                                    // keeping the same name does not count as a duplicate.
                                    continue;   // 自らなら何もしない
                                }

                                // The cast to IOBoard relies on the kind check above; every board
                                // reaching this line is IO or IOPNP.
                                string otherName = (string)((BoardInformation.IOBoard)m_naviPrgData.ExtBoard[unitIdx][boardIdx]).GetProperty(propertyName);
                                if (name[0] == otherName)
                                {
                                    errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1);
                                    return (false); // 該当
                                }
                            }
                            else if (propertyName.Contains("in_bit") || propertyName.Contains("out_bit"))
                            {
                                // ポート ビット名称
                                for (int baseIdx = 0; baseIdx < 16; baseIdx++)
                                {
                                    // The name array must have sixteen entries here. Each
                                    // name[baseIdx] is compared with all sixteen bits of every IO
                                    // board, using the key propertyName + two-digit idx + "Name";
                                    // idx 5, for example, adds "05Name".
                                    for (int idx = 0; idx < 16; idx++)
                                    {
                                        // Other boards are checked against their stored bit names.
                                        // On the current board the candidate names are compared
                                        // with each other instead, because the stored values may
                                        // not yet reflect the edits.
                                        if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx)
                                        {
                                            string otherName = (string)((BoardInformation.IOBoard)m_naviPrgData.ExtBoard[unitIdx][boardIdx]).GetProperty(propertyName + idx.ToString("D2") + "Name");
                                            if (name[baseIdx] == otherName)
                                            {
                                                // The reported bit is the other board's bit, made
                                                // 1-based: idx 0 is reported as ビット=1.
                                                errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", ビット=" + (idx + 1);
                                                return (false);  // 該当
                                            }
                                        }
                                        else
                                        {
                                            // 自分のｺﾝﾄﾛｰﾙ
                                            if (idx != baseIdx && name[baseIdx] == name[idx])
                                            {
                                                errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", ビット=" + (idx + 1);
                                                return (false);  // 該当
                                            }
                                        }
                                    }
                                }
                            }
                            // break leaves only the switch, so the scan moves on to the next
                            // board. Only a clash ends the method early.
                            break;
                        case NaviProgressData.BOARD_KIND.AD:
                            // ADBoard
                            if (m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.AD
                                && m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.AD2)
                            {
                                // AD and AD2 are compared together, since both hold per-channel
                                // names read through ADBoardGetProperty.
                                continue;
                            }
                            // ch*名称
                            for (int idx = 0; idx < (m_naviPrgData.BoardKind[unitIdx][boardIdx] == NaviProgressData.BOARD_KIND.AD ? 2 : 8); idx++)
                            {
                                // Only the channel being edited (Ch on the current board) is
                                // skipped. The current board's other channels are still compared,
                                // so two channels on one board cannot share a name.
                                if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx || m_naviPrgData.Ch != idx)
                                {
                                    string otherName = (string)ADBoardGetProperty("ch" + (idx + 1).ToString("D") + "Name", unitIdx, boardIdx);
                                    if (name[0] == otherName)
                                    {
                                        errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", チャンネル=" + (idx + 1);
                                        return (false); // 該当
                                    }
                                }
                            }
                            break;
                        // AD2 uses the same rule as AD, so an eight-channel board and a
                        // two-channel board share one name space.
                        case NaviProgressData.BOARD_KIND.AD2:
                            // ADBoard（八ch）
                            if (m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.AD
                                && m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.AD2)
                            {
                                continue;
                            }
                            // ch*名称
                            for (int idx = 0; idx < (m_naviPrgData.BoardKind[unitIdx][boardIdx] == NaviProgressData.BOARD_KIND.AD ? 2 : 8); idx++)
                            {
                                if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx || m_naviPrgData.Ch != idx)
                                {
                                    string otherName = (string)ADBoardGetProperty("ch" + (idx + 1).ToString("D") + "Name", unitIdx, boardIdx);
                                    if (name[0] == otherName)
                                    {
                                        errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", チャンネル=" + (idx + 1);
                                        return (false); // 該当
                                    }
                                }
                            }
                            break;
                        case NaviProgressData.BOARD_KIND.DA:
                            // DABoard
                            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != m_naviPrgData.BoardKind[unitIdx][boardIdx])
                            {
                                continue;
                            }
                            // ch*名称
                            for (int idx = 0; idx < 2; idx++)
                            {
                                // Skipping the edited channel works the same way as in the AD
                                // case.
                                if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx || m_naviPrgData.Ch != idx)
                                {
                                    string otherName = (string)((BoardInformation.DABoard)m_naviPrgData.ExtBoard[unitIdx][boardIdx]).GetProperty("ch" + (idx + 1).ToString("D") + "Name");
                                    if (name[0] == otherName)
                                    {
                                        errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", チャンネル=" + (idx + 1);
                                        return (false); // 該当
                                    }
                                }
                            }
                            break;
                        case NaviProgressData.BOARD_KIND.P1:
                            // PBoard :1軸
                            if (m_naviPrgData.UnitID - 1 == unitIdx && m_naviPrgData.BoardID - 1 == boardIdx ||
                                (m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.P1
                                && m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.P4))
                            {
                                // && binds tighter than ||, so the current board is skipped
                                // whatever its kind, along with any board that is not P1 or P4. A
                                // one-axis board has no other axis of its own to clash with.
                                continue;   // 自らチャンネルは一つ,比較対象が１軸、４軸以外は完了
                            }
                            // 軸名称
                            int axisNum = m_naviPrgData.BoardKind[unitIdx][boardIdx] == NaviProgressData.BOARD_KIND.P1 ? 1 : 4;
                            // One axis is read for P1 and four for P4. No self check is needed,
                            // because the current board was skipped above.
                            for (int idx = 0; idx < axisNum; idx++)
                            {
                                string otherName = (string)PBoardGetProperty("ch" + (idx + 1).ToString("D") + "Name", unitIdx, boardIdx);
                                if (name[0] == otherName)
                                {
                                    errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", 軸=" + (idx + 1);
                                    return (false); // 該当
                                }
                            }
                            break;
                        case NaviProgressData.BOARD_KIND.P4:
                            // PBoard :4軸
                            if (m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.P1
                                && m_naviPrgData.BoardKind[unitIdx][boardIdx] != NaviProgressData.BOARD_KIND.P4)
                            {
                                // P4 compares against both P1 and P4 boards, so axis names are
                                // unique across every pulse board.
                                continue;
                            }
                            // 軸名称
                            axisNum = m_naviPrgData.BoardKind[unitIdx][boardIdx] == NaviProgressData.BOARD_KIND.P1 ? 1 : 4;
                            // axisNum is the local declared in the P1 section; all switch sections
                            // share one scope, and it is assigned again before use.
                            for (int idx = 0; idx < axisNum; idx++)
                            {
                                // Unlike P1, the current P4 board is scanned too, skipping only
                                // the axis being edited, so its four axes must differ from each
                                // other.
                                if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx || m_naviPrgData.Ch != idx)
                                {
                                    string otherName = (string)PBoardGetProperty("ch" + (idx + 1).ToString("D") + "Name", unitIdx, boardIdx);
                                    if (name[0] == otherName)
                                    {
                                        errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", 軸=" + (idx + 1);
                                        return (false); // 該当
                                    }
                                }
                            }
                            break;
                        case NaviProgressData.BOARD_KIND.CNT:
                            // CounterBoard
                            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != m_naviPrgData.BoardKind[unitIdx][boardIdx])
                            {
                                continue;
                            }
                            // ch*名称
                            for (int idx = 0; idx < 4; idx++)
                            {
                                // The edited channel is skipped; the current board's other three
                                // channels are still compared.
                                if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx || m_naviPrgData.Ch != idx)
                                {
                                    string otherName = (string)((BoardInformation.CounterBoard)m_naviPrgData.ExtBoard[unitIdx][boardIdx]).GetProperty("ch" + (idx + 1).ToString("D") + "Name");
                                    if (name[0] == otherName)
                                    {
                                        errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", チャンネル=" + (idx + 1);
                                        return (false); // 該当
                                    }
                                }
                            }
                            break;
                        case NaviProgressData.BOARD_KIND.SCI:
                            // SCIBoard
                            if (m_naviPrgData.BoardKind[m_naviPrgData.UnitID - 1][m_naviPrgData.BoardID - 1] != m_naviPrgData.BoardKind[unitIdx][boardIdx])
                            {
                                continue;
                            }
                            // ch*名称
                            for (int idx = 0; idx < 4; idx++)
                            {
                                if (m_naviPrgData.UnitID - 1 != unitIdx || m_naviPrgData.BoardID - 1 != boardIdx || m_naviPrgData.Ch != idx)
                                {
                                    string otherName = (string)((BoardInformation.SCIBoard)m_naviPrgData.ExtBoard[unitIdx][boardIdx]).GetProperty("ch" + (idx + 1).ToString("D") + "Name");
                                    if (name[0] == otherName)
                                    {
                                        errMsg += "ユニットID=" + (unitIdx + 1) + ", ボードID=" + (boardIdx + 1) + ", チャンネル=" + (idx + 1);
                                        return (false); // 該当
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            // true is returned only after every unit and board has been scanned without a match.
            return (true);
        }


        #endregion 内部メソッド
        #endregion その他メソッド

        #endregion メソッド

        #region メッセージ
        /// <summary>
        /// メッセージ管理クラス
        /// </summary>
        private static class Msg
        {
            /// <summary>
            /// Each constant holds a fixed Japanese label, and its identifier mirrors the text.
            /// </summary>
            public const string ナビゲーション = "ナビゲーション";
            /// <summary>
            /// Symbols that cannot appear in an identifier are dropped from the name but kept in
            /// the value, so this constant holds "プロジェクト新規作成/既存".
            /// </summary>
            public const string プロジェクト新規作成既存 = "プロジェクト新規作成/既存";
            public const string プロジェクト名 = "プロジェクト名";
            public const string プロジェクト書き込み保護 = "プロジェクト書き込み保護";
            /// <summary>
            /// The value uses a full-width space between the two phrases, and the identifier joins
            /// them with none.
            /// </summary>
            public const string プロジェクト書き込み保護パスワード = "プロジェクト書き込み保護　パスワード";
            public const string プロジェクト書き込み保護パスワード再入力 = "プロジェクト書き込み保護　パスワード再入力";
            public const string プロジェクト保存先フォルダ = "プロジェクト保存先フォルダ";
            public const string ユニットボード構成設定方法 = "ユニット、ボード構成設定方法";
            public const string ユニット数 = "ユニット数";
            public const string ユニット接続 = "ユニット接続";
            public const string ユニットボード構成取り込み = "ユニット、ボード構成取り込み";
            public const string ユニット接続失敗 = "ユニット接続失敗";
            public const string 拡張ボード使用未使用 = "拡張ボード使用/未使用";
            public const string 拡張ボード種類 = "拡張ボード種類";
            public const string 拡張ボードパラメータ = "拡張ボードパラメータ";
            public const string フローチャート作成 = "フローチャート作成";
            public const string 軸使用未使用 = "軸使用/未使用";
            public const string 軸名称 = "軸名称";
            /// <summary>
            /// This is the wording for the condition CheckExtBoardProperty returns false on, a name
            /// already used by another board, channel, bit or axis.
            /// </summary>
            public const string 名称が重複しています = "名称が重複しています";
            public const string 出力パルス分解能 = "出力パルス分解能";
            public const string 出力分解能 = "出力分解能";
            public const string 入力パルス分解能 = "入力パルス分解能";
            public const string 入力分解能 = "入力分解能";
            public const string 表示単位 = "表示単位";
            public const string 最大速度最小速度 = "最大速度、最小速度";
            public const string 最大速度 = "最大速度";
            public const string 最小速度 = "最小速度";
            public const string 出力パルスモード = "出力パルスモード";
            /// <summary>
            /// Many settings come as a pair: a long descriptive label, then a shorter form such as
            /// 偏差クリア出力信号論理 or ALM入力信号論理.
            /// </summary>
            public const string 偏差カウンタクリア信号論理 = "偏差カウンタクリア信号論理";
            public const string 偏差クリア出力信号論理 = "偏差クリア出力信号論理";
            public const string アラーム入力信号論理 = "アラーム入力信号論理";
            public const string ALM入力信号論理 = "ALM入力信号論理";
            public const string インポジション入力使用未使用 = "インポジション入力使用/未使用";
            public const string INP入力使用未使用 = "INP入力使用未使用";
            public const string インポジ入力信号論理 = "インポジ入力信号論理";
            public const string INP入力信号論理 = "INP入力信号論理";
            public const string 原点入力信号論理 = "原点入力信号論理";
            public const string ORG入力信号論理 = "ORG入力信号論理";
            /// <summary>
            /// The value contains a half-width space and a slash that the identifier drops.
            /// </summary>
            public const string 原点復帰動作選択Z相使用未使用 = "原点復帰動作選択 Z相使用/未使用";
            public const string 原点復帰動作選択速度選択 = "原点復帰動作選択 速度選択";
            public const string 原点復帰動作選択停止方法 = "原点復帰動作選択 停止方法";
            public const string 原点復帰動作 = "原点復帰動作";
            public const string 原点復帰方法 = "原点復帰方法";
            public const string Z相入力信号論理 = "Z相入力信号論理";
            public const string 入力パルスモード = "入力パルスモード";
            public const string FB入力モード設定 = "FB入力モード設定";
            public const string 入力パルスカウント方向 = "入力パルスカウント方向";
            public const string FBカウント方向 = "FBカウント方向";
            public const string エンドリミット入力信号論理 = "エンドリミット入力信号論理";
            public const string EL入力信号論理 = "EL入力信号論理";
            public const string エンドリミット停止方法 = "エンドリミット停止方法";
            public const string EL停止モード = "EL停止モード";
            public const string ポート名称 = "ポート名称";
            public const string 入力ビット名称 = "入力ビット名称";
            public const string フィルタ使用未使用 = "フィルタ使用/未使用";
            public const string フィルタ使用 = "フィルタ使用";
            public const string フィルタ時間 = "フィルタ時間";
            public const string フィルタ値 = "フィルタ値";
            public const string 出力ビット名称 = "出力ビット名称";
            public const string 非常停止時の出力状態 = "非常停止時の出力状態";
            public const string 非常停止時出力 = "非常停止時出力";
            public const string 保持 = "保持";
            public const string 入力レンジ = "入力レンジ";
            /// <summary>
            /// Range identifiers leave out the minus sign, the plus sign and the tilde, so 電圧５Ｖ５Ｖ
            /// holds "－５Ｖ～＋５Ｖ" and 電圧０Ｖ５Ｖ holds "０Ｖ～＋５Ｖ".
            /// </summary>
            public const string 電圧０Ｖ５Ｖ = "０Ｖ～＋５Ｖ";
            public const string 電圧０Ｖ１０Ｖ = "０Ｖ～＋１０Ｖ";
            public const string 電圧５Ｖ５Ｖ = "－５Ｖ～＋５Ｖ";
            public const string 電圧１０Ｖ１０Ｖ = "－１０Ｖ～＋１０Ｖ";
            /// <summary>
            /// The value ends in a space, which is part of the string; any exact comparison against
            /// this text must include it.
            /// </summary>
            public const string 電流０ｍＡ２０ｍＡ = "電流(０ｍＡ～＋２０ｍＡ) ";
            public const string 使用未使用 = "使用/未使用";
            public const string 名称 = "名称";
            public const string ユーザスケール = "ユーザスケール";
            public const string 非常停止時出力保持有効 = "非常停止時出力保持有効";
            public const string 出力レンジ = "出力レンジ";
            /// <summary>
            /// This value also ends in a space that the identifier does not show.
            /// </summary>
            public const string 非常停止時の出力値保持 = "非常停止時の出力値保持 ";
            public const string 非常停止時の出力値 = "非常停止時の出力値";
            public const string 分解能 = "分解能";
            public const string 逓倍設定 = "逓倍設定";
            /// <summary>
            /// The identifier puts the digit last, while the value puts it first: 逓倍2 holds "2逓倍".
            /// </summary>
            public const string 逓倍1 = "1逓倍";
            public const string 逓倍2 = "2逓倍";
            public const string 逓倍4 = "4逓倍";
            public const string カウント方向 = "カウント方向";
            public const string Z相によるカウンタクリア = "Z相によるカウンタクリア";
            public const string Z相カウンタクリア = "Z相カウンタクリア";
            public const string Z相入力論理 = "Z相入力論理";
            public const string 送信データ種類選択 = "送信データ種類選択";
            public const string エンコード = "エンコード";
            public const string ボーレート = "ボーレート";
            public const string データ長 = "データ長";
            public const string ストップビット = "ストップビット";
            public const string パリティ = "パリティ";
            public const string スタートコード = "スタートコード";
            public const string エンドコード = "エンドコード";
            /// <summary>
            /// The 前, 中 and 後 pieces rebuild a location text. With 後 empty, 前 + 2 + 中 + 3 + 後 gives
            /// "ユニットID=2, ボードID=3", the same form CheckExtBoardProperty writes into errMsg.
            /// </summary>
            public const string ユニットID__ボードID__前 = "ユニットID=";
            public const string ユニットID__ボードID__中 = ", ボードID=";
            public const string ユニットID__ボードID__後 = "";
            /// <summary>
            /// This variant adds a bit number. Unit 1, board 2, bit 5 gives "ユニットID=1, ボードID=2,
            /// ビット=5".
            /// </summary>
            public const string ユニットID__ボードID__ビット__前 = "ユニットID=";
            public const string ユニットID__ボードID__ビット__中1 = ", ボードID=";
            public const string ユニットID__ボードID__ビット__中2 = ", ビット=";
            public const string ユニットID__ボードID__ビット__後 = "";
            /// <summary>
            /// The channel variant matches the errMsg text for AD, DA, counter and serial clashes,
            /// with the channel number 1-based.
            /// </summary>
            public const string ユニットID__ボードID__チャンネル__前 = "ユニットID=";
            public const string ユニットID__ボードID__チャンネル__中1 = ", ボードID=";
            public const string ユニットID__ボードID__チャンネル__中2 = ", チャンネル=";
            public const string ユニットID__ボードID__チャンネル__後 = "";
            /// <summary>
            /// The axis variant matches the errMsg text for P1 and P4 clashes, with the axis number
            /// 1-based.
            /// </summary>
            public const string ユニットID__ボードID__軸__前 = "ユニットID=";
            public const string ユニットID__ボードID__軸__中1 = ", ボードID=";
            public const string ユニットID__ボードID__軸__中2 = ", 軸=";
            public const string ユニットID__ボードID__軸__後 = "";
            /// <summary>
            /// These follow the "ch" + number prefix used by the property keys built in this class,
            /// fixed at channel 1.
            /// </summary>
            public const string ch1出力分解能 = "ch1出力分解能";
            public const string ch1入力分解能 = "ch1入力分解能";
            public const string ch1最大速度 = "ch1最大速度";
            public const string ch1最小速度 = "ch1最小速度";
            public const string ch1出力パルスモード = "ch1出力パルスモード";
            public const string ch1偏差クリア出力信号論理 = "ch1偏差クリア出力信号論理";
            public const string ch1ALM入力信号論理 = "ch1ALM入力信号論理";
            public const string ch1INP入力使用未使用 = "ch1INP入力使用未使用";
            public const string ch1INP入力信号論理 = "ch1INP入力信号論理";
            public const string ch1ORG入力信号論理 = "ch1ORG入力信号論理";
            public const string ch1原点復帰方法 = "ch1原点復帰方法";
            public const string ch1Z相入力信号論理 = "ch1Z相入力信号論理";
            public const string ch1FB入力モード設定 = "ch1FB入力モード設定";
            public const string ch1FBカウント方向 = "ch1FBカウント方向";
            public const string ch1EL入力信号論理 = "ch1EL入力信号論理";
            public const string ch1EL停止モード = "ch1EL停止モード";
        }
        #endregion メッセージ
    }
}
