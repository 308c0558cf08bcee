/*
 * Describes one flow step (command, sub-type, breakpoint flag, next-step count, two target-step
 * records and a union of argument records) and serialises it by appending the records of the parts
 * it owns after its own header. The enums are code tables for the sub-type byte and operator
 * fields, and their values are wire codes, not positions.
 */
using System;
using System.Collections.Generic;

namespace NX_Fit_Lib.Data
{
    public class StepSt
    {
        public byte cmdID;                  // コマンドの種類
        public byte breakpointflag;         // 中断ポイントフラグ
        public byte cmdSubType;             // コマンドのサブ種類（演算コマンドで、演算の種類　等）
        public ushort cmdStNum;             // 次に進むステップ数.

        //表示なし
        public StepSpecifySt[] endAct;
        //表示なし(atStepSpecifyStは　繰り返し開始、サブルーチンで使用)
        public UnionCmdSt unionCmd;
        //表示なし
        public byte unitID;

        // 演算の種類
        public enum OP_DATA
        {
            /// <summary>
            /// Codes are explicit and out of numeric order (MINUS = 10 and the bit and compare
            /// codes come after END = 255), so a new member needs its own unused value.
            /// </summary>
            ADD = 0,
            SUB = 1,
            MUL = 2,
            DIV = 3,
            MOD = 4,
            POW = 5,
            ABS = 16,
            SQRT = 17,
            SIN = 18,
            COS = 19,
            TAN = 20,
            ASIN = 21,
            ACOS = 22,
            ATAN = 23,
            EXP = 24,
            LOGE = 25,
            LOG10 = 26,
            POINTER = 50,
            END = 255,
            MINUS = 10,		// +のみ Imm設定値 単体では無効
            // 式の演算で使うビット演算・比較演算
            BITNOT = 6,
            SHIFTL = 7,
            BITAND = 8,
            BITXOR = 9,
            BITOR = 11,
            LT = 30,
            GT = 31,
            LE = 32,
            GE = 33,
            EQ = 34,
            NE = 35,
            AN = 36,
            OR = 37,
            NON = 254,
        }
        /// <summary>
        /// 演算のサブ種類
        /// </summary>
        public enum CMD_SUB_TYPE_ARITHOP
        {
            /// <summary>
            /// Implicit values run 0 to 9 (LSHIFT = 9) and do not match OP_DATA: AND here is 5,
            /// while BITAND there is 8.
            /// </summary>
            ADD = 0,
            SUB,
            MUL,
            DIV,
            MOD,
            AND,
            OR,
            XOR,
            RSHIFT,
            LSHIFT,
        };
        //　単体演算子のサブ種類
        public enum CMD_SUB_TYPE_SINGLEOP
        {
            ABS = 0,
            SQRT,
            SIN,
            COS,
            TAN,
            ASIN,
            ACOS,
            ATAN,
            NOT,
        };
        //　条件演算子のサブ種類
        public enum CMD_SUB_TYPE_CONDOP
        {
            EQUAL = 0,
            UNEQUAL,
            GREATER,
            GREATEREQ,
            LESS,
            LESSEQ,
        };
        // 文字設定関連コマンドのサブ種類
        public enum CMD_SUB_TYPE_STR
        {
            SCI_SEND = 0,
            SCI_RECV,
            CONC,
            SUB,
            ATOI,
            ITOA,
            LEN,
            CPY,
            STR_SET,
            FIND,
        };
        // 軸の移動モード
        public enum AXIS_MOVE_MODE
        {
            INCH = 0,               // インチ送り
            ABS,                    // 絶対移動
            JOG,                    // ジョグ送り
        };

        public StepSt()
        {
            // Two target records are created here and BitConvert writes each one, so giving endAct
            // a different length changes the record size. unionCmd starts with a null typebaseIdx
            // that must be set before BitConvert.
            endAct = new StepSpecifySt[] { new StepSpecifySt(), new StepSpecifySt() };
            unionCmd = new UnionCmdSt();
        }

        public byte[] BitConvert()
        {
            var li = new List<byte>();
            // The header is 8 bytes: cmdID, cmdSubType, breakpointflag (sub-type before the flag,
            // unlike the field order), a pad byte, cmdStNum big-endian on a little-endian host,
            // and two pad bytes. With two 8-byte endAct records and n 16-byte arguments the total
            // is 24 + 16n; unitID is not written.
            li.Add(cmdID);
            li.Add(cmdSubType);
            li.Add(breakpointflag);
            li.Add(0x00);
            byte[] bs = BitConverter.GetBytes(cmdStNum);
            for (int i = bs.Length - 1; i >= 0; i--)
            {
                li.Add(bs[i]);
            }
            li.Add(0x00);
            li.Add(0x00);
            foreach (var item in endAct)
            {
                li.AddRange(item.BitConvert());
            }
            li.AddRange(unionCmd.BitConvert());
            return li.ToArray();
        }
    }
}
