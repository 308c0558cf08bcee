/*
 * Turns one parsed flow step into its binary step record, with one private method per command,
 * each called with a task index and a step index. Each method reads the step's CommandNo from
 * m_flowTaskData, builds a StepSt, sizes its operand array, calls GenerationInstance, and then
 * encodes the parameters it uses into operand slots. Most of them first resolve each parameter
 * with SearchParam against the allowed device kinds (UM, TP or UT) and hand back the kind found
 * through resDevice. Each method ends by copying tempSt.unitID into the source step's
 * StartEvent.UnitID and storing the record in m_flowBinData at the same task and step index. The
 * methods share no state beyond these two collections.
 */
using System;
using NX_Fit_Lib.Data;

namespace NX2K_Project_Navigator
{
    partial class Compiler
    {
        /// <summary>
        /// pUMCopyフォーマット解釈
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pUMCopy(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // The record is built in this local and is written to m_flowBinData only as the last
            // step, after the unit it runs on has been chosen.
            StepSt tempSt = new StepSt();
            // One resDevice slot per resolved argument: SearchParam writes the device kind for
            // operand i into slot i, and here the array and cmdStNum are both 3.
            resDevice = new DEVICE_SEL[3];

            // The explicit byte cast keeps only the low 8 bits of CommandNo, so a command number
            // of 0x105 would be stored as 0x05.
            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            // cmdStNum sets the length of the operand array below, and the code indexes slots 0 to
            // 2, so the count and the slot assignments must change together.
            tempSt.cmdStNum = 3;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            // GenerationInstance is called once the operand array exists and before any slot is
            // written; every SetParam method in this file keeps that order.
            GenerationInstance(tempSt);

            //1個目の引数
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];

            // 引き数 - ユニット 
            // 引き数 - ボード 
            // 引き数 - データNo (定数はNA)
            // 引き数 - データ値 (定数以外はNA)

            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The first slot (the count, a constant or a UM that is read: Dat_REG = GET) goes
            // through getTypeBaseDataKind, unlike the second and third slots that are mapped by hand.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Dat_REG);
            tempSt.unionCmd.typebaseIdx[0].datatype = tempSt.unionCmd.typebaseIdx[0].datatype;          //配列指定はOFF
            // These four fields are read after the by-ref SearchParam call, so they carry whatever
            // values it left in tempTypeBase, not necessarily those stored in the Param list.
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;

            //2個目の引数
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];

            // The second argument is also resolved against UM only, and resDevice[1] receives the
            // device kind found for it.
            SearchParam(ref tempTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The second argument keeps Number only when it is given by name (Number = GLOBAL's 1);
            // any other kind is encoded as Dat_INT.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Number;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT;
            }
            tempSt.unionCmd.typebaseIdx[1].datatype = tempSt.unionCmd.typebaseIdx[1].datatype;          //配列指定はOFF
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase.DataVal;

            //3個目
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref tempTypeBase, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // A name in the third argument becomes Dat_INT_ST, and anything else becomes
            // Dat_INT_ARY. The second argument uses Number or Dat_INT instead, so the two branches
            // are not interchangeable.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ST;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ARY;
            }
            // The OR keeps any bits datatype already holds and adds 0x40; in this method only the
            // third slot gets it.
            tempSt.unionCmd.typebaseIdx[2].datatype = (byte)(tempSt.unionCmd.typebaseIdx[2].datatype | 0x40);
            tempSt.unionCmd.typebaseIdx[2].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[2].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[2].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[2].val = tempTypeBase.DataVal;

            // The step runs on the unit of the third argument (the copy source slot), not the
            // first.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[2].unitID;

            // The unit chosen for the binary record is written back into the source step's
            // StartEvent, cast to UInt16, so the flow data and the binary record name the same
            // unit.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            // Assigning at the same task and step index replaces any record already there, so
            // running the method again for a step rebuilds that record from a fresh StepSt.
            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// pUMSetフォーマット解釈
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pUMSet(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            // pUMSet has no parameters: like the end step, it gets a record without operands that
            // runs on no particular unit, and resDevice is returned empty.
            StepSt tempSt = new StepSt();
            resDevice = new DEVICE_SEL[0];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            // With cmdStNum 0 the operand array is empty but not null, so code that walks
            // typebaseIdx by its length sees no operands.
            tempSt.cmdStNum = 0;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];
            GenerationInstance(tempSt);

            // unitID is never assigned in this method, so StartEvent.UnitID receives whatever
            // value tempSt.unitID holds at this point.
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (ushort)tempSt.unitID;
            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;
        }

        /// <summary>
        /// pTPWriteフォーマット解釈
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pTPWrite(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            // Two resolved operands, the TP location and the unit-memory value, so two device
            // slots.
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 2;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //1個目の引数
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The TP operand is named by two parameters, Param[0] and Param[1], which the
            // two-TypeBase overload of SearchParam resolves together into one device kind.
            TypeBase tempTypeBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref tempTypeBase, ref tempTypeBase2, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.TP, });
            // Only the second of the pair fills slot 0, and the slot is tagged Number whatever
            // kind SearchParam reported for the TP pair.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = (byte)TypeBase.DATA_KIND.Number;
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase2.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase2.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase2.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase2.DataVal;

            //2個目
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref tempTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Param[2] is the unit-memory operand; its kind goes through getTypeBaseDataKind with
            // Dat_REG, the same call pUMCopy makes for its first slot.
            tempSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Dat_REG);
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase.DataVal;

            // Slot 0 holds the TP side, taken from Param[1], so the step runs on the TP unit;
            // pTPRead instead takes its unit from the unit-memory side.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[0].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// pTPReadフォーマット解釈
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pTPRead(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 2;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //1個目の引数
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // The slots are swapped relative to parameter order: Param[1], the unit-memory
            // argument, becomes slot 0, and the TP pair Param[0]/Param[2] becomes slot 1.
            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Unlike pTPWrite, the unit-memory slot is stored here (Number = SET), not read
            // (Dat_REG = GET).
            tempSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Number);
            // The unit, board, data and value of slot 0 come from the resolved unit-memory
            // argument, and this unit later decides where the step runs.
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;

            //2個目
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // Param[0] and Param[2] form the TP pair; as in pTPWrite, the slot is encoded from the
            // second of the two.
            TypeBase tempTypeBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref tempTypeBase, ref tempTypeBase2, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.TP, });
            // The TP slot is tagged Dat_REG here, where pTPWrite tags its TP slot Number.
            tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_REG;
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase2.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase2.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase2.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase2.DataVal;

            // Slot 0 is now the unit-memory operand, so a read step runs on that argument's unit
            // rather than on the TP unit used by pTPWrite.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[0].unitID;
            
            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;
        }

        /// <summary>
        /// pTPCWrite
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pTPCWrite(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            // Four parameters feed two operands: a TP pair, a unit-memory location, and a size
            // that is not resolved as a device.
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 2;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //1個目の引数
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // Param[0] and Param[1] are the TP pair, encoded into slot 0 from Param[1] and tagged
            // Number, exactly as in pTPWrite.
            TypeBase tempTypeBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref tempTypeBase, ref tempTypeBase2, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.TP, });
            tempSt.unionCmd.typebaseIdx[0].datatype_l = (byte)TypeBase.DATA_KIND.Number;
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase2.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase2.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase2.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase2.DataVal;

            //2個目
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            // Param[3] is read only for its DataVal as a size and never goes through SearchParam,
            // so it takes no resDevice slot.
            tempTypeBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];
            SearchParam(ref tempTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Number maps to Dat_INT_ST and any other kind to Dat_INT_ARY, the same choice pUMCopy
            // makes for its third argument, but no 0x40 bit is set on this slot.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ST;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ARY;
            }
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase.DataVal;
            UInt16 tmpMemSize;
            // UInt16.TryParse leaves tmpMemSize at 0 when the text is not a whole number from 0 to
            // 65535: "16" gives 16, while "70000" or "abc" give 0.
            UInt16.TryParse(tempTypeBase2.DataVal, out tmpMemSize);
            // The same size goes into both slots, so in this method the TP operand and the
            // unit-memory operand carry equal memSize.
            tempSt.unionCmd.typebaseIdx[0].memSize = tmpMemSize;
            tempSt.unionCmd.typebaseIdx[1].memSize = tmpMemSize;
            // As in pTPWrite, the unit comes from slot 0, the second parameter of the TP pair.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[0].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// pTPCRead
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pTPCRead(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 2;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //1個目の引数
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            // Param[3] supplies only the size, read from its DataVal below; it is not resolved
            // against any device.
            TypeBase tempTypeBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[3];

            // The unit-memory argument Param[1] goes first, mirroring pTPRead, and its device kind
            // lands in resDevice[0].
            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Number is passed to getTypeBaseDataKind, matching the unit-memory side of pTPRead.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Number);
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;
            UInt16 tmpMemSize;
            // Parsed as in pTPCWrite, so non-numeric text or a value above 65535 gives a size of 0
            // for both slots.
            UInt16.TryParse(tempTypeBase2.DataVal, out tmpMemSize);
            tempSt.unionCmd.typebaseIdx[0].memSize = tmpMemSize;
            tempSt.unionCmd.typebaseIdx[1].memSize = tmpMemSize;
            // The two locals are reused for the TP pair Param[0]/Param[2]; slot 1 already has its
            // memSize at this point and receives its other fields below.
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            tempTypeBase2 = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];

            SearchParam(ref tempTypeBase, ref tempTypeBase2, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.TP, });
            // The TP slot is tagged Dat_INT_ST unconditionally, while pTPCWrite chooses between
            // Dat_INT_ST and Dat_INT_ARY for its unit-memory slot.
            tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ST;
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase2.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase2.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase2.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase2.DataVal;

            // Slot 0 is the unit-memory operand, so, as in pTPRead, the step runs on that
            // argument's unit.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[0].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// pTaskCtrl
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pTaskCtrl(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            TypeBase tempTypeBase;
            // tempTaskNo is declared outside the loop and passed by ref, so it is not reset to -1
            // between pairs; each pair gets whatever value GetTaskNo leaves there.
            int tempTaskNo = -1;
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            // The operand count is the parameter count, and the loop walks it in pairs; with 5
            // parameters the loop runs 2 times, filling slots 0 to 3, and slot 4 keeps what
            // allocation and GenerationInstance gave it.
            tempSt.cmdStNum = (UInt16)m_flowTaskData[taskIndex].Step[stepIndex].Param.Count;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //タスクID/コントロール種別、タスクIDはソースが同じなので同じように解釈される
            for (int paramCnt = 0; paramCnt < tempSt.cmdStNum / 2; paramCnt++)
            {
                // Even-indexed parameters hold task IDs. Neither parameter of a pair goes through
                // SearchParam, so no device lookup happens in this method.
                tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[paramCnt * 2];

                // ReadTaskID parses the ID from the parameter's DataVal text, and GetTaskNo turns
                // that ID into the task number used as the operand's data.
                UInt32[] taskID = ReadTaskID(tempTypeBase.DataVal);
                GetTaskNo(taskID, ref tempTaskNo);

                // The even slot is an immediate with unit and board 0: data holds the task number,
                // and val keeps the original ID text.
                tempSt.unionCmd.typebaseIdx[paramCnt * 2].datatype_l = (byte)TypeBase.DATA_KIND.IMM;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2].unitID = 0;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2].boardID = 0;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2].data = tempTaskNo;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2].val = tempTypeBase.DataVal;

                tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[paramCnt * 2 + 1];
                tempTypeBase.DataKind = (byte)TypeBase.DATA_KIND.IMM;

                //定数の場合はDataValにで扱うので
                //ParamNameでみないといけない
                tempTypeBase.ParamName = tempTypeBase.DataVal;

                // The odd slot is likewise an immediate with unit and board 0, carrying the
                // parameter's own DataNo and DataVal.
                tempSt.unionCmd.typebaseIdx[paramCnt * 2 + 1].datatype_l = (byte)TypeBase.DATA_KIND.IMM;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2 + 1].unitID = 0;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2 + 1].boardID = 0;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2 + 1].data = tempTypeBase.DataNo;
                tempSt.unionCmd.typebaseIdx[paramCnt * 2 + 1].val = tempTypeBase.DataVal;
                
            }

            // A task-control step runs on unit 1 whatever its parameters name.
            tempSt.unitID = 1;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;
        }

        /// <summary>
        /// pSubCall
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pSubCall(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            resDevice = new DEVICE_SEL[2];

            // Only the command number is taken from the source step; its Param list is not read in
            // this method.
            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 1;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //UnitIDはPGで点検するのですでに定義されている
            tempSt.unitID = 0;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// pGetEmg
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pGetEmg(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;

            //SubType先に解釈
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            byte tmpSubType;
            // The subtype comes from the first parameter's text before the operand array is built;
            // byte.TryParse gives 0 for text that is not a whole number from 0 to 255, so "3"
            // gives 3 and "300" gives 0.
            byte.TryParse(tempTypeBase.DataVal, out tmpSubType);
            tempSt.cmdSubType = tmpSubType;
            // Two operands: the resolved first parameter and a fixed register slot that no
            // parameter supplies.
            tempSt.cmdStNum = 2;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //1個目の引数
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // Param[0] is read again and also becomes operand 0, so the same argument provides
            // both the subtype and the first operand.
            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The resolved operand is encoded with Number passed to getTypeBaseDataKind, as on the
            // unit-memory side of pTPRead.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Number);
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;

            //EmgStaは非常ステータス兼用
            tempTypeBase = new TypeBase();
            tempTypeBase.DataKind = (byte)TypeBase.DATA_KIND.Dat_REG;
            tempTypeBase.ParamName = "MAIN:非常停止状態";
            tempSt.unionCmd.typebaseIdx[1].datatype_l = tempTypeBase.DataKind;
            // The second slot is fixed to unit 1, board 0 and tagged Dat_REG, independent of the
            // step's parameters.
            tempSt.unionCmd.typebaseIdx[1].unitID = 1;
            tempSt.unionCmd.typebaseIdx[1].boardID = 0;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = "";
            // The step is pinned to unit 1, the same unit as the fixed second slot.
            tempSt.unitID = 1;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// SetParam_pClrEmg
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pClrEmg(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            resDevice = new DEVICE_SEL[0];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            // No operands and no parameters are read; like pGetEmg, the step is pinned to unit 1
            // below.
            tempSt.cmdStNum = 0;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);
            tempSt.unitID = 1;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// pWriteCPUMemory
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pWriteCPUMemory(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            // Three operands, each resolved against UM, so three device slots.
            resDevice = new DEVICE_SEL[3];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 3;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //Unit番目
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The first slot is encoded the same way as in pUMCopy, with Dat_REG passed to
            // getTypeBaseDataKind.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Dat_REG);
            tempSt.unionCmd.typebaseIdx[0].datatype = tempSt.unionCmd.typebaseIdx[0].datatype;          //配列指定はOFF
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;


            //2個目の引数
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref tempTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Unlike pUMCopy, an immediate second argument stays IMM and is placed on unit 1
            // instead of its own unit, while Number and the other kinds are handled as in pUMCopy.
            // Each branch sets unitID, so the shared assignments below leave it out.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.IMM)
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.IMM;
                // For example, an IMM argument whose resolved UnitID is 4 is still encoded with
                // unitID 1.
                tempSt.unionCmd.typebaseIdx[1].unitID = 1;
            }
            else if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Number;
                tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT;
                tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            }
            tempSt.unionCmd.typebaseIdx[1].datatype = tempSt.unionCmd.typebaseIdx[1].datatype;          //配列指定はOFF
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase.DataVal;

            //3個目
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref tempTypeBase, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Only Number is special-cased here; an IMM third argument falls through to
            // Dat_INT_ARY, whereas pReadCPUMemory gives IMM its own branch for the third argument.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ST;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ARY;
            }
            // As in pUMCopy, the OR adds 0x40 to the third slot's datatype and keeps its other
            // bits.
            tempSt.unionCmd.typebaseIdx[2].datatype = (byte)(tempSt.unionCmd.typebaseIdx[2].datatype | 0x40);
            tempSt.unionCmd.typebaseIdx[2].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[2].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[2].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[2].val = tempTypeBase.DataVal;

            // The step runs on the third operand's unit, while pReadCPUMemory takes its unit from
            // the second.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[2].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }


        /// <summary>
        /// pReadCPUMemory
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_pReadCPUMemory(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            // Same three-operand layout as pWriteCPUMemory, but the IMM handling moves from the
            // second argument to the third.
            resDevice = new DEVICE_SEL[3];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;
            tempSt.cmdSubType = 0;                                                                  //予備
            tempSt.cmdStNum = 3;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //Unit番目
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The first slot is encoded exactly as in pWriteCPUMemory and pUMCopy.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Dat_REG);
            tempSt.unionCmd.typebaseIdx[0].datatype = tempSt.unionCmd.typebaseIdx[0].datatype;          //配列指定はOFF
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;


            //2個目の引数
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            SearchParam(ref tempTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The second argument has only two outcomes, Number or Dat_INT, so an IMM value here
            // is encoded as Dat_INT on its own unit.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Number;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[1].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT;
            }
            tempSt.unionCmd.typebaseIdx[1].datatype = tempSt.unionCmd.typebaseIdx[1].datatype;          //配列指定はOFF
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase.DataVal;

            //3個目
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref tempTypeBase, ref resDevice[2], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // The third argument has three outcomes: IMM stays IMM on unit 1, Number becomes
            // Dat_INT_ST, and any other kind becomes Dat_INT_ARY, with each branch setting unitID
            // itself.
            if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.IMM)
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.IMM;
                // An IMM third argument resolved to UnitID 3 is still encoded with unitID 1.
                tempSt.unionCmd.typebaseIdx[2].unitID = 1;
            }
            else if (tempTypeBase.DataKind == (byte)TypeBase.DATA_KIND.Number)
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ST;
                tempSt.unionCmd.typebaseIdx[2].unitID = tempTypeBase.UnitID;
            }
            else
            {
                tempSt.unionCmd.typebaseIdx[2].datatype_l = (byte)TypeBase.DATA_KIND.Dat_INT_ARY;
                tempSt.unionCmd.typebaseIdx[2].unitID = tempTypeBase.UnitID;
            }

            // The 0x40 bit is added to the third slot whichever branch ran, including IMM.
            tempSt.unionCmd.typebaseIdx[2].datatype = (byte)(tempSt.unionCmd.typebaseIdx[2].datatype | 0x40);
            tempSt.unionCmd.typebaseIdx[2].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[2].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[2].val = tempTypeBase.DataVal;

            // The unit comes from slot 1, so if the second argument resolves to UnitID 2 the step
            // starts on unit 2 whatever unit the third argument names.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[1].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }

        /// <summary>
        /// jTimer解釈
        /// </summary>
        /// <param name="taskIndex"></param>
        /// <param name="stepIndex"></param>
        /// <param name="resDevice"></param>
        private void SetParam_jTimer(int taskIndex, int stepIndex, out DEVICE_SEL[] resDevice)
        {
            StepSt tempSt = new StepSt();
            // Two resolved operands, a UT location and a UM value; Param[1] supplies only the
            // subtype.
            resDevice = new DEVICE_SEL[2];

            tempSt.cmdID = (byte)m_flowTaskData[taskIndex].Step[stepIndex].CommandNo;

            //SubType先に解釈
            TypeBase tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[1];
            byte tmpSubType;
            // The subtype is parsed from Param[1] before the operand array is built, and Param[1]
            // is not encoded as an operand; text that is not a whole number from 0 to 255 gives 0.
            byte.TryParse(tempTypeBase.DataVal, out tmpSubType);
            tempSt.cmdSubType = tmpSubType;
            tempSt.cmdStNum = 2;
            tempSt.unionCmd.typebaseIdx = new TypeBaseSt[tempSt.cmdStNum];          //引数分確保
            GenerationInstance(tempSt);

            //1個目の引数
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[0];
            // The first argument is resolved against UT, the only use of that device kind in this
            // file.
            SearchParam(ref tempTypeBase, ref resDevice[0], new DEVICE_SEL[] { DEVICE_SEL.UT, });
            // The slot is tagged Dat_REG whatever kind SearchParam reported.
            tempSt.unionCmd.typebaseIdx[0].datatype_l = (byte)TypeBase.DATA_KIND.Dat_REG;
            tempSt.unionCmd.typebaseIdx[0].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[0].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[0].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[0].val = tempTypeBase.DataVal;


            //2個目の引数
            tempTypeBase = m_flowTaskData[taskIndex].Step[stepIndex].Param[2];
            SearchParam(ref tempTypeBase, ref resDevice[1], new DEVICE_SEL[] { DEVICE_SEL.UM, });
            // Param[2] is resolved against UM and passed through getTypeBaseDataKind with Dat_REG,
            // like the unit-memory operand of pTPWrite.
            tempSt.unionCmd.typebaseIdx[1].datatype_l = getTypeBaseDataKind(tempTypeBase.DataKind, TypeBase.DATA_KIND.Dat_REG);
            tempSt.unionCmd.typebaseIdx[1].unitID = tempTypeBase.UnitID;
            tempSt.unionCmd.typebaseIdx[1].boardID = tempTypeBase.BoardID;
            tempSt.unionCmd.typebaseIdx[1].data = tempTypeBase.DataNo;
            tempSt.unionCmd.typebaseIdx[1].val = tempTypeBase.DataVal;

            // The step runs on the unit of the UT operand in slot 0.
            tempSt.unitID = tempSt.unionCmd.typebaseIdx[0].unitID;

            m_flowTaskData[taskIndex].Step[stepIndex].StartEvent.UnitID = (UInt16)tempSt.unitID;

            m_flowBinData[taskIndex].StepSt[stepIndex] = tempSt;

        }




    }
}
