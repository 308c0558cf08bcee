/*
 * Builds binary step records for I/O commands in a flow program. Each SetParam_ method reads one
 * step from m_flowTaskData and creates a StepSt with a fixed number of parameter slots. It fills
 * those slots from the step's parameters and stores the record at the same task and step index in
 * m_flowBinData. Before reading each parameter, the method calls SearchParam with a requested
 * device kind, passing the matching resDevice element by ref. GenerationInstance has to run after
 * the slot array is allocated and before any slot is written. SetStringDataParam appends constant
 * or string parameters to a caller's list, using ConvertStrByte to pack user strings into 8-byte
 * doubles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NX_Fit_Lib.Data;
using System.Globalization;

namespace NX2K_Project_Navigator
{
	public partial class Compiler
	{
		/// <summary> 定数の設定 </summary>
		/// <param name="paramList"> 設定先パラメータ一覧 </param>
		/// <param name="resDevice"> 選択デバイス </param>
		/// <param name="baseSt">  定数情報 </param>
		private void SetStringDataParam(ref List<TypeBaseSt> paramList, ref DEVICE_SEL resDevice, TypeBase baseSt)
		{
			// Board strings request the UM device and every other kind requests USM. The request
			// comes before the switch because baseSt is passed by ref and its fields are read
			// afterwards.
			if (baseSt.DataKind == (byte)TypeBase.DATA_KIND.boardString) {
				// 要求デバイスの確認
				SearchParam(ref baseSt, ref resDevice, DEVICE_SEL.UM);
			}
			else {
				SearchParam(ref baseSt, ref resDevice, DEVICE_SEL.USM);
			}

			// A kind that matches no case adds nothing to paramList and leaves resDevice as
			// SearchParam left it. The labels mix DATA_KIND and TYPE_KIND values cast to byte, so
			// those four byte values must all differ or the switch will not compile.
			switch (baseSt.DataKind) {
				case (byte)TypeBase.DATA_KIND.userString:
					// 文字列
					string str = baseSt.DataVal;
					// Keys are replaced one at a time in dictionary enumeration order, so text
					// produced by one replacement can be matched again by a later key.
					foreach (string key in BoardInformation.SCIBoard.AsciiCodeDic.Keys) {
						str = str.Replace(key, BoardInformation.SCIBoard.AsciiCodeDic[key].ToString());
					}

					byte[] testByte = ConvertStrByte(str);
					// count is the number of 8-byte chunks minus one and serves as the starting
					// strLeaveCount. For example, 10 bytes gives 1 + 0 = 1 (two chunks), 16 bytes
					// gives 2 - 1 = 1 (two chunks), and 8 bytes gives 1 - 1 = 0 (one chunk).
					int count = (testByte.Length / 8) + (testByte.Length % 8 == 0 ? -1 : 0);

					// An empty string still emits one entry, made of eight zero bytes with
					// strLeaveCount 0, so every user string produces at least one list entry.
					if (testByte.Length == 0) {
						// 文字列が空の場合
						byte[] b = new byte[8];		// 0x00 で固定
						double data = BitConverter.ToDouble(b, 0);
						TypeBaseSt st = new TypeBaseSt();
						st.datatype_l = 16;
						st.unitID = 0;
						st.boardID = 0;
						st.strLeaveCount = 0;
						st.data = data;
						st.val = baseSt.DataVal;
						paramList.Add(st);
					}
					else {
						// ８バイト毎に分割
						for (int idx = 0; idx < testByte.Length; idx += 8) {
							// A fresh array per chunk keeps the zero padding of a short last chunk
							// from carrying over bytes of the previous chunk.
							byte[] b = new byte[8];

							// エンディアンの変換
							for (int idx2 = 0; idx2 < 8; idx2++) {
								if (idx + idx2 < testByte.Length) {
									// The bytes of each chunk are stored in reverse order. For the
									// bytes 0x41 0x42, b[7] becomes 0x41, b[6] becomes 0x42, and
									// b[0] through b[5] are zero-padded.
									b[7 - idx2] = testByte[idx + idx2];
								}
								else {
									b[7 - idx2] = 0x00;
								}
							}
							// BitConverter reads the array in machine byte order. On a
							// little-endian machine b[7] is the most significant byte, so the
							// first character of the chunk lands in the high byte of the double's
							// bit pattern.
							double data = BitConverter.ToDouble(b, 0);
							TypeBaseSt st = new TypeBaseSt();
							st.datatype_l = 16;
							st.unitID = 0;
							st.boardID = 0;
							// strLeaveCount counts down across the chunks, so the final chunk
							// always carries 0. A 10-byte string yields 1 and then 0.
							st.strLeaveCount = (byte)(count--);
							st.data = data;
							st.val = baseSt.DataVal;
							paramList.Add(st);
						}
					}
					// The device chosen by SearchParam is overwritten here: user strings report
					// NONE, and the constant cases below report USM.
					resDevice = DEVICE_SEL.NONE;
					break;
				case (byte)TypeBase.DATA_KIND.IMM:
				case (byte)TypeBase.DATA_KIND.boardString:
				case (byte)TypeBase.TYPE_KIND.GLOBAL:	// 文字列メモリ変数（読み出し）
				case (byte)TypeBase.TYPE_KIND.LOCAL:
					TypeBaseSt constSt = new TypeBaseSt();
					// The trailing true is passed only for constants, board strings and string
					// memory variables, which are read here; user strings always use type 16.
					constSt.datatype_l = getTypeBaseDataKind(baseSt.DataKind, TypeBase.DATA_KIND.GET, true);
					constSt.unitID = baseSt.UnitID;
					constSt.boardID = baseSt.BoardID;
					// For these kinds the numeric field takes the data number, while the text
					// value goes only into val.
					constSt.data = baseSt.DataNo;
					constSt.val = baseSt.DataVal;

					paramList.Add(constSt);
					resDevice = DEVICE_SEL.USM;
					break;
			}
		}

		/// <summary>
		/// ワード文字列（"～"）を数値に変換
		/// </summary>
		private byte[] ConvertStrByte(string str)
		{
			List<byte> codeList = new List<byte>();
			for (int idx = 0; idx < str.Length; idx++) {
				// エスケープ文字（\x00～\xFF）の場合はbyte値として認識します。
				if ((idx < str.Length - 3) && (str[idx] == '\\') && (str[idx + 1] == 'x')) {
					if ((('0' <= str[idx + 2] && str[idx + 2] <= '9') || ('a' <= str[idx + 2] && str[idx + 2] <= 'f') || ('A' <= str[idx + 2] && str[idx + 2] <= 'F'))
						&& (('0' <= str[idx + 3] && str[idx + 3] <= '9') || ('a' <= str[idx + 3] && str[idx + 3] <= 'f') || ('A' <= str[idx + 3] && str[idx + 3] <= 'F'))) {
						int value;
						// The TryParse result is not checked, but both characters have already
						// passed the hex-digit test, so the parse succeeds. For example, "\x41"
						// yields the byte 0x41.
						int.TryParse(str.Substring(idx + 2, 2), NumberStyles.HexNumber, null, out value);
						codeList.Add((byte)value);
						// Adding 3 here plus the loop's own increment skips all four characters of
						// the escape. An incomplete escape such as "\x4" at the end of the string
						// is copied as literal characters.
						idx += 3;
						continue;
					}
				}
				// Casting to byte keeps only the low 8 bits of the UTF-16 code unit. U+00E9
				// becomes 0xE9, and characters above U+00FF lose their high byte.
				codeList.Add((byte)str[idx]);
			}

			return codeList.ToArray();
		}

		/// <summary>
		/// フロー実行単位への実体設定
		/// </summary>
		private void GenerationInstance(StepSt stepSt)
		{
			// The loop runs to cmdStNum, so the slot array must be at least that long. Every
			// caller allocates it from cmdStNum just before calling this method.
			for (int paramIndex = 0; paramIndex < stepSt.cmdStNum; paramIndex++) {
				stepSt.unionCmd.typebaseIdx[paramIndex] = new TypeBaseSt();
			}
		}

		/// <summary>
		/// パルス出力
		/// </summary>
		private int SetParam_pBitOut(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			// This return value is never changed, so the method always returns 1.
			int startUnderPort = 1;
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			// The board parameter is always Param[0] and goes into slot 0 with the literal type 1.
			// The getter and judgement steps use type 2 for their board slot instead.
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.IO_BOARD);
			stepSt.unionCmd.typebaseIdx[0].datatype_l = 1;
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.UM);
			// The two-argument getTypeBaseDataKind call with the system kind derives the second
			// slot's type from the parameter's own DataKind.
			stepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			// The step's unit ID comes from the board slot. It is also copied into
			// StartEvent.UnitID, narrowed to ushort.
			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			// Assigning the record replaces whatever StepSt was previously stored at this task and
			// step index.
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
			return startUnderPort;
		}

		/// <summary>
		/// ポート出力
		/// </summary>
		private void SetParam_pPortOut(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.IO_BOARD);
			stepSt.unionCmd.typebaseIdx[0].datatype_l = 1;
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			// Unlike the bit output, a port's data is DataNo + 1. For example, port data number 3
			// is written as 4. SetParam_pGetOutPort applies the same offset.
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo + 1;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}

		/// <summary>
		/// ブリンクビット出力
		/// </summary>
		private void SetParam_pBlinkOut(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			// Four slots are filled, and their order differs from the parameter order: slot 1
			// takes Param[2], slot 2 takes Param[3], and slot 3 takes Param[1].
			resDevice = new DEVICE_SEL[4];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdStNum = 4;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.IO_BOARD);
			stepSt.unionCmd.typebaseIdx[0].datatype_l = 1;
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;

			// The name is built from DataNo minus 16 in two digits, so DataNo 18 gives
			// "IO:オンタイム02" and values below 16 produce a minus sign. t is reassigned a few lines
			// later, so this method does not read the name again.
			t.ParamName = "IO:オンタイム" + (t.DataNo - 16).ToString("00");
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];
			SearchParam(ref t, ref resDevice[2], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[2].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[2].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[2].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[2].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[2].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[3], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[3].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[3].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[3].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[3].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[3].val = t.DataVal;

			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}

		/// <summary>
		/// 入力ポート取得
		/// </summary>
		private void SetParam_pGetPortIn(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			// The destination variable comes first here: slot 0 takes Param[1] with the user kind,
			// and the board parameter Param[0] fills slot 1.
			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.user);
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.IO_BOARD);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = 2;
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			// The unit ID is taken from slot 0, which is the variable's unit rather than the
			// board's.
			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}

		/// <summary>
		/// 出力ポート取得
		/// </summary>
		private void SetParam_pGetOutPort(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.user);
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.IO_BOARD);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = 2;
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			// The data number is offset by one, the same as in SetParam_pPortOut.
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo + 1;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			// Unlike SetParam_pGetPortIn, the unit ID here comes from slot 1, the board parameter.
			stepSt.unitID = stepSt.unionCmd.typebaseIdx[1].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}

		/// <summary>
		/// 入力ビット判断
		/// </summary>
		private void SetParam_jInBit(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			// The judgement steps set cmdSubType to 0 explicitly, while the output and getter
			// steps leave it at its default.
			stepSt.cmdSubType = 0;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.IO_BOARD);
			// The board slot of a judgement uses the literal type 2 and keeps the raw DataNo with
			// no offset.
			stepSt.unionCmd.typebaseIdx[0].datatype_l = 2;
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}

		/// <summary>
		/// 出力ビット判断
		/// </summary>
		private void SetParam_jOutBit(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			// The layout is identical to SetParam_jInBit; the only difference is the command
			// number, which is read from the step itself.
			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdSubType = 0;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.IO_BOARD);
			stepSt.unionCmd.typebaseIdx[0].datatype_l = 2;
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}

		/// <summary>
		/// ブリンクステータス判断
		/// </summary>
		private void SetParam_jBrinkStatus(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
		{
			StepSt stepSt = new StepSt();

			resDevice = new DEVICE_SEL[2];

			stepSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
			stepSt.cmdSubType = 0;
			stepSt.cmdStNum = 2;
			stepSt.unionCmd.typebaseIdx = new TypeBaseSt[stepSt.cmdStNum];

			GenerationInstance(stepSt);

			TypeBase t = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
			SearchParam(ref t, ref resDevice[0], DEVICE_SEL.IO_BOARD);
			// Only the display name is changed; the data number is the same as for the output bit
			// judgement. A bit name no board has leaves no name, and the step ends in UNIT_ASSIGN.
			t.ParamName = t.ParamName?.Replace("出力ビット", "ブリンクステータス");
			// Apart from the renamed parameter, the slot layout matches SetParam_jOutBit exactly.
			stepSt.unionCmd.typebaseIdx[0].datatype_l = 2;
			stepSt.unionCmd.typebaseIdx[0].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[0].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[0].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[0].val = t.DataVal;

			t = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
			SearchParam(ref t, ref resDevice[1], DEVICE_SEL.UM);
			stepSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(t.DataKind, TypeBase.DATA_KIND.system);
			stepSt.unionCmd.typebaseIdx[1].unitID = t.UnitID;
			stepSt.unionCmd.typebaseIdx[1].boardID = t.BoardID;
			stepSt.unionCmd.typebaseIdx[1].data = t.DataNo;
			stepSt.unionCmd.typebaseIdx[1].val = t.DataVal;

			stepSt.unitID = stepSt.unionCmd.typebaseIdx[0].unitID;

			//デバッグ用ユニットＩＤ用
			m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)stepSt.unitID;
			m_flowBinData[taskIndex].StepSt[stepIndex] = stepSt;
		}
	}
}
