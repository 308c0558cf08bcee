internal partial class Module1
{
	/// <summary>
	/// Runs EditPartInputs on the shared PartInfo header first, then edits each value input in
	/// ascending offset order. Offsets 84, 168 and 252 are byte offsets into the TPDataWriteInfo
	/// block. Each cast has to match the real field type at that offset, because the pointer
	/// arithmetic skips all type checking.
	/// </summary>
	internal static unsafe void EditTPDataWriteInputs(Instructions.other.TPDataWriteInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		// Offset 84 is where the instruction-specific fields start in most of these layouts.
		// Consecutive IniValue fields here sit 84 bytes apart (84 to 168).
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 168));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 252));
	}

	/// <summary>
	/// Has the same shape as EditTPDataWriteInputs, but its offsets are 84, 172 and 256, so the
	/// gaps are 88 and 84 bytes. All three fields are edited as IniValue.
	/// </summary>
	internal static unsafe void EditTPDataGetInputs(Instructions.other.TPDataGetInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 172));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
	}

	/// <summary>
	/// The layout has three IniValue fields and then one IUMValue. The 168-to-256 gap is 88 bytes,
	/// while the 84-to-168 gap is 84.
	/// </summary>
	internal static unsafe void EditTPDataCWriteInputs(Instructions.other.TPDataCWriteInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 168));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 344));
	}

	/// <summary>
	/// Uses the same offsets and casts as EditTPDataCWriteInputs (84, 168, 256 as IniValue and 344
	/// as IUMValue). Changing one of the two layouts means checking the other.
	/// </summary>
	internal static unsafe void EditTPDataCGetInputs(Instructions.other.TPDataCGetInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 168));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 344));
	}

	/// <summary>
	/// Frees the string stored 4 bytes into a single 36-byte flow-operation element. The element
	/// must not be used as if it still held a name afterwards.
	/// </summary>
	internal static unsafe void ReleaseFlowOperationName(Instructions.other.FlowOperationInfo.Single* a)
	{
		DestroyString((ArgBase*)((nint)a + 4));
	}

	/// <summary>
	/// Updates the subroutine's name string at offset 84, and only when it matches the string at
	/// the start of arg. In that case it is overwritten with the string at arg+28. Example: with
	/// "A" at arg+0 and "B" at arg+28, a subroutine named "A" becomes "B", while one named "C" is
	/// left as it is.
	/// </summary>
	internal static unsafe void RenameSubroutineIfChanged(Instructions.other.SubroutineInfo* a, Instructions.PartInfo.RenameDocumentArg* arg)
	{
		if (StringEquals((ArgBase*)arg, (ArgBase*)((nint)a + 84)))
		{
			AssignString((ArgBase*)((nint)a + 84), (ArgBase*)((nint)arg + 28));
		}
	}

	/// <summary>
	/// Edits the header and then the single IniValue at offset 84.
	/// </summary>
	internal static unsafe void EditEmergencyStopStateGetInputs(Instructions.other.EmergencyStopStateGetInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
	}

	/// <summary>
	/// The timer layout holds one IniValue at 84 and one IUMValue at 168, edited in that order
	/// after the header.
	/// </summary>
	internal static unsafe void EditTimerInputs(Instructions.other.TimerInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 168));
	}

	/// <summary>
	/// The value input starts at 112 rather than 84. In FlowStateInfo, offset 84 holds the name
	/// string that RenameFlowStateIfChanged compares and replaces.
	/// </summary>
	internal static unsafe void EditFlowStateInputs(Instructions.other.FlowStateInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 112));
	}

	/// <summary>
	/// Applies the same rule as RenameSubroutineIfChanged to the flow-state name at offset 84. The
	/// name is replaced by arg+28 only when StringEquals matches it against the string at arg+0.
	/// </summary>
	internal static unsafe void RenameFlowStateIfChanged(Instructions.other.FlowStateInfo* a, Instructions.PartInfo.RenameDocumentArg* arg)
	{
		if (StringEquals((ArgBase*)arg, (ArgBase*)((nint)a + 84)))
		{
			AssignString((ArgBase*)((nint)a + 84), (ArgBase*)((nint)arg + 28));
		}
	}

	/// <summary>
	/// Uses the same offsets and casts as EditTPDataWriteInputs: IniValue at 84 and 168, IUMValue
	/// at 252.
	/// </summary>
	internal static unsafe void EditTPDataStateInputs(Instructions.other.TPDataStateInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 168));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 252));
	}

	/// <summary>
	/// Here offset 84 is an IUMValue, not an IniValue, so the cast differs from most neighbours.
	/// </summary>
	internal static unsafe void EditEmergencyStopStateInputs(Instructions.other.EmergencyStopStateInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 84));
	}

	/// <summary>
	/// Order is IUMValue at 84, IniValue at 204, IUMValue at 292. The 84-to-204 gap of 120 bytes
	/// matches the spacing IUMValue fields show elsewhere in this file.
	/// </summary>
	internal static unsafe void EditWriteCPUMemoryInputs(Instructions.other.WriteCPUMemoryInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 204));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 292));
	}

	/// <summary>
	/// The layout is the reverse of the write form: IniValue at 84, then IUMValue at 172 and 292,
	/// which are 120 bytes apart.
	/// </summary>
	internal static unsafe void EditReadCPUMemoryInputs(Instructions.other.ReadCPUMemoryInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 172));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 292));
	}

	/// <summary>
	/// Starts from the ChInfo base editor rather than EditPartInputs. The base covers everything
	/// below 168, where the one IMMValue sits.
	/// </summary>
	internal static unsafe void EditSendInputs(Serial.SendInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditChInputs((Instructions.ChInfo*)a, arg);
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 168));
	}

	internal static unsafe void EditGetDataInputs(Serial.GetDataInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		// EditValueGetMMInputs handles the ValueGetMMInfo prefix, which ends before offset 256.
		// The only extra field is the IUMValue there.
		EditValueGetMMInputs((Instructions.ValueGetMMInfo*)a, arg);
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 256));
	}

	/// <summary>
	/// Edits the header and one IniValue at 84.
	/// </summary>
	internal static unsafe void EditDataClearInputs(Serial.DataClearInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
	}

	/// <summary>
	/// Has the same layout handling as EditDataClearInputs: header plus one IniValue at 84.
	/// </summary>
	internal static unsafe void EditErrorClearInputs(Serial.ErrorClearInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditPartInputs((Instructions.PartInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
	}

	/// <summary>
	/// Calls no header editor and edits only the IniValue at offset 84. Other string editors build
	/// on it by calling it first.
	/// </summary>
	internal static unsafe void EditStringOperationInputs(Instructions.@string.OperationInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 84));
	}

	/// <summary>
	/// Delegates the offset-84 value to EditStringOperationInputs, then edits two IMMValue fields
	/// at 168 and 288. That makes IMMValue fields 120 bytes apart.
	/// </summary>
	internal static unsafe void EditStringType0Inputs(Instructions.@string.Type0Info* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditStringOperationInputs((Instructions.@string.OperationInfo*)a, arg);
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 168));
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 288));
	}

	/// <summary>
	/// Touches only two IMMValue fields, at 88 and 208, 120 bytes apart. There is no header or
	/// base-layout call.
	/// </summary>
	internal static unsafe void EditStringTypeJudgeInputs(Instructions.@string.TypeJudgeInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 88));
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 208));
	}

	/// <summary>
	/// After the ValueGetMM prefix, the fields are IniValue at 256, then IUMValue at 344 and 464.
	/// The IUMValue fields are 120 bytes apart.
	/// </summary>
	internal static unsafe void EditStringCutInputs(Instructions.@string.CutInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetMMInputs((Instructions.ValueGetMMInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 344));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 464));
	}

	/// <summary>
	/// Uses the plain ValueGet prefix, not the MM form, before the IniValue at 256.
	/// </summary>
	internal static unsafe void EditStringAtoIInputs(Instructions.@string.AtoIInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetInputs((Instructions.ValueGetInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
	}

	/// <summary>
	/// Uses the ValueGetMM prefix, then one IniValue at 256.
	/// </summary>
	internal static unsafe void EditStringItoAInputs(Instructions.@string.ItoAInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetMMInputs((Instructions.ValueGetMMInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
	}

	/// <summary>
	/// Has the same layout handling as EditStringAtoIInputs: ValueGet prefix plus IniValue at 256.
	/// </summary>
	internal static unsafe void EditGetStringLengthInputs(Instructions.@string.GetStringLengthInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetInputs((Instructions.ValueGetInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
	}

	/// <summary>
	/// After the ValueGet prefix, the fields are IniValue at 256, IMMValue at 344 and IUMValue at
	/// 468. 344 + 124 = 468, which is not the 120-byte step seen elsewhere.
	/// </summary>
	internal static unsafe void EditFindStringInputs(Instructions.@string.FindStringInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetInputs((Instructions.ValueGetInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 344));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 468));
	}

	/// <summary>
	/// Uses the ValueGetMM prefix, then IniValue at 256 and IUMValue at 344, which are 88 bytes
	/// apart.
	/// </summary>
	internal static unsafe void EditStringCopyInputs(Instructions.@string.CopyInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetMMInputs((Instructions.ValueGetMMInfo*)a, arg);
		EditValueInput(arg, (Instructions.IniValue*)((nint)a + 256));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 344));
	}

	/// <summary>
	/// Uses the ValueGetMM prefix, then IMMValue at 256 and IUMValue at 376, 120 bytes apart.
	/// </summary>
	internal static unsafe void EditStringSetInputs(Instructions.@string.SetInfo* a, Instructions.PartInfo.EditInputArg* arg)
	{
		EditValueGetMMInputs((Instructions.ValueGetMMInfo*)a, arg);
		EditValueInput(arg, (Instructions.IMMValue*)((nint)a + 256));
		EditValueInput(arg, (Instructions.IUMValue*)((nint)a + 376));
	}

	/// <summary>
	/// Converts a managed string to ANSI bytes in an unmanaged HGlobal block, hands that pointer to
	/// AssignString, then frees the block. The pointer is dead once FreeHGlobal runs, so std_string
	/// must not keep referring to it. Characters the ANSI code page cannot represent are changed by
	/// StringToHGlobalAnsi's conversion.
	/// </summary>
	internal static unsafe void ConvertStringToNative(string sys_string, ArgBase* std_string)
	{
		sbyte* a;
		nint text;
		System.IntPtr intPtr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(sys_string);
		a = (sbyte*)intPtr.ToPointer();
		AssignString(std_string, a);
		text = new System.IntPtr((void*)a);
		System.Runtime.InteropServices.Marshal.FreeHGlobal(text);
	}

	/// <summary>
	/// Each Apply wrapper reinterprets its pointer as a shared base layout and forwards to that
	/// base handler, adding nothing of its own. The specific type must begin with the base layout
	/// for the cast to be valid.
	/// </summary>
	internal static unsafe void ApplyALMClearOutput(Instructions.axis.ALMClearOutputInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	internal static unsafe void ApplyServoOnOutput(Instructions.axis.ServoOnOutputInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	internal static unsafe void ApplyBreakReleaseOutput(Instructions.axis.BreakReleaseOutputInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	internal static unsafe void ApplyDeviationClearOutput(Instructions.axis.DeviationClearOutputInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	/// <summary>
	/// ALM, ELPlus, ELMinus, ORG and INP go through ApplySingleAxisInput.
	/// </summary>
	internal static unsafe void ApplyALMInput(Instructions.axis.ALMInfo* a)
	{
		ApplySingleAxisInput((Instructions.axis.SingleAxisInputInfo*)a);
	}

	internal static unsafe void ApplyELPlusInput(Instructions.axis.ELPlusInfo* a)
	{
		ApplySingleAxisInput((Instructions.axis.SingleAxisInputInfo*)a);
	}

	internal static unsafe void ApplyELMinusInput(Instructions.axis.ELMinusInfo* a)
	{
		ApplySingleAxisInput((Instructions.axis.SingleAxisInputInfo*)a);
	}

	internal static unsafe void ApplyORGInput(Instructions.axis.ORGInfo* a)
	{
		ApplySingleAxisInput((Instructions.axis.SingleAxisInputInfo*)a);
	}

	internal static unsafe void ApplyINPInput(Instructions.axis.INPInfo* a)
	{
		ApplySingleAxisInput((Instructions.axis.SingleAxisInputInfo*)a);
	}

	/// <summary>
	/// The ALMClear, ServoOn, BreakRelease and DeviationClear Info types route to
	/// ApplySingleAxisOutput, as their OutputInfo counterparts above do.
	/// </summary>
	internal static unsafe void ApplyALMClearInput(Instructions.axis.ALMClearInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	internal static unsafe void ApplyServoOnInput(Instructions.axis.ServoOnInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	internal static unsafe void ApplyBreakReleaseInput(Instructions.axis.BreakReleaseInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	internal static unsafe void ApplyDeviationClearInput(Instructions.axis.DeviationClearInfo* a)
	{
		ApplySingleAxisOutput((Instructions.axis.SingleAxisOutputInfo*)a);
	}

	/// <summary>
	/// The Get variants (AD, DA, counter, GetDataLen, GetError) use ApplyValueGet. The others
	/// (ADValue, DAValue, CounterValue, CheckDataLen, CheckError, SendComp) use ApplyValue.
	/// </summary>
	internal static unsafe void ApplyADValueGet(Instructions.ad.ADValueGetInfo* a)
	{
		ApplyValueGet((Instructions.ValueGetInfo*)a);
	}

	internal static unsafe void ApplyADValue(Instructions.ad.ADValueInfo* a)
	{
		ApplyValue((Instructions.ValueInfo*)a);
	}

	internal static unsafe void ApplyDAValueGet(Instructions.da.DAValueGetInfo* a)
	{
		ApplyValueGet((Instructions.ValueGetInfo*)a);
	}

	internal static unsafe void ApplyDAValue(Instructions.da.DAValueInfo* a)
	{
		ApplyValue((Instructions.ValueInfo*)a);
	}

	internal static unsafe void ApplyCounterValueGet(Instructions.counter.CounterValueGetInfo* a)
	{
		ApplyValueGet((Instructions.ValueGetInfo*)a);
	}

	internal static unsafe void ApplyCounterValue(Instructions.counter.CounterValueInfo* a)
	{
		ApplyValue((Instructions.ValueInfo*)a);
	}

	internal static unsafe void ApplyGetDataLen(Serial.GetDataLenInfo* a)
	{
		ApplyValueGet((Instructions.ValueGetInfo*)a);
	}

	internal static unsafe void ApplyCheckDataLen(Serial.CheckDataLenInfo* a)
	{
		ApplyValue((Instructions.ValueInfo*)a);
	}

	internal static unsafe void ApplyCheckError(Serial.CheckErrorInfo* a)
	{
		ApplyValue((Instructions.ValueInfo*)a);
	}

	internal static unsafe void ApplyGetError(Serial.GetErrorInfo* a)
	{
		ApplyValueGet((Instructions.ValueGetInfo*)a);
	}

	internal static unsafe void ApplySendComp(Serial.SendCompInfo* a)
	{
		ApplyValue((Instructions.ValueInfo*)a);
	}

	/// <summary>
	/// Append reuses the string Type0 handler, and CheckString further down reuses the TypeJudge
	/// handler.
	/// </summary>
	internal static unsafe void ApplyStringAppend(Instructions.@string.AppendInfo* a)
	{
		ApplyStringType0((Instructions.@string.Type0Info*)a);
	}

	internal static unsafe void ApplyCheckString(Instructions.@string.CheckStringInfo* a)
	{
		ApplyStringTypeJudge((Instructions.@string.TypeJudgeInfo*)a);
	}

	/// <summary>
	/// Plus, Minus, Times, Division, MOD, AND, OR, XOR and both shifts go to ApplyOperationType0.
	/// </summary>
	internal static unsafe void ApplyPlus(Instructions.operation.PlusInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyMinus(Instructions.operation.MinusInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyTimes(Instructions.operation.TimesInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyDivision(Instructions.operation.DivisionInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyMod(Instructions.operation.MODInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	/// <summary>
	/// ABS, SQRT, the six trigonometric forms, NOT and Assign go to ApplyOperationType1.
	/// </summary>
	internal static unsafe void ApplyAbs(Instructions.operation.ABSInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplySqrt(Instructions.operation.SQRTInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplySin(Instructions.operation.SinInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyCos(Instructions.operation.CosInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyTan(Instructions.operation.TanInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyAsin(Instructions.operation.AsinInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyAcos(Instructions.operation.AcosInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyAtan(Instructions.operation.AtanInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyAnd(Instructions.operation.ANDInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyOr(Instructions.operation.ORInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyNot(Instructions.operation.NOTInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	internal static unsafe void ApplyXor(Instructions.operation.XORInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyRightShift(Instructions.operation.RshiftInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyLeftShift(Instructions.operation.LshiftInfo* a)
	{
		ApplyOperationType0((Instructions.operation.Type0Info*)a);
	}

	internal static unsafe void ApplyAssign(Instructions.operation.AssignInfo* a)
	{
		ApplyOperationType1((Instructions.operation.Type1Info*)a);
	}

	/// <summary>
	/// Both emergency-clear handlers, like Start and End below, need only the PartInfo header and
	/// forward to ApplyPart.
	/// </summary>
	internal static unsafe void ClearEmergencyStop(Instructions.other.ClearEmergencyInfo* a)
	{
		ApplyPart((Instructions.PartInfo*)a);
	}

	internal static unsafe void ClearEmergencyEnable(Instructions.other.ClearEmergencyEnableInfo* a)
	{
		ApplyPart((Instructions.PartInfo*)a);
	}

	internal static unsafe void ApplyStart(Instructions.other.StartInfo* a)
	{
		ApplyPart((Instructions.PartInfo*)a);
	}

	internal static unsafe void ApplyEnd(Instructions.other.EndInfo* a)
	{
		ApplyPart((Instructions.PartInfo*)a);
	}

	/// <summary>
	/// Fills iterator b so that it points at the element pointer stored at +12 of the container,
	/// the start of the element range, bound to container a. It returns b so that calls can be
	/// chained.
	/// </summary>
	internal static unsafe std.FlowOperationIterator* InitFlowOperationVector(FlowListHolder* a, std.FlowOperationIterator* b)
	{
		InsertFlowOperation(b, *(Instructions.other.FlowOperationInfo.Single**)((nint)a + 12), (std._Container_base_aux*)a);
		std.FlowOperationIterator* result = b;
		return result;
	}

	/// <summary>
	/// Is the end-iterator form. It reads the pointer at +16, which marks one past the last used
	/// element.
	/// </summary>
	internal static unsafe std.FlowOperationIterator* InitFlowOperationVectorEnd(FlowListHolder* a, std.FlowOperationIterator* b)
	{
		InsertFlowOperation(b, *(Instructions.other.FlowOperationInfo.Single**)((nint)a + 16), (std._Container_base_aux*)a);
		std.FlowOperationIterator* result = b;
		return result;
	}

	/// <summary>
	/// Reads the element pointer out of the iterator through GetFlowOperationData.
	/// </summary>
	internal static unsafe Instructions.other.FlowOperationInfo.Single* GetFlowOperationCurrent(std.FlowOperationIterator* a)
	{
		Instructions.other.FlowOperationInfo.Single* result = GetFlowOperationData(a);
		return result;
	}

	/// <summary>
	/// Advances in place by one 36-byte element, with bounds checking done in
	/// IncrementFlowOperationIterator. It returns the same iterator so that it can be used as a
	/// loop step.
	/// </summary>
	internal static unsafe std.FlowOperationIterator* AdvanceFlowOperation(std.FlowOperationIterator* a)
	{
		IncrementFlowOperationIterator((std.FlowOperationConstIterator*)a);
		std.FlowOperationIterator* result = a;
		return result;
	}

	/// <summary>
	/// Negates FlowOperationIteratorEquals. The bool is returned as a one-byte unmanaged value, as
	/// the MarshalAs attribute specifies.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool FlowOperationIteratorNotEquals(std.FlowOperationConstIterator* a, std.FlowOperationConstIterator* _Right)
	{
		int result;
		if (!FlowOperationIteratorEquals(a, _Right))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		bool result2 = (byte)result != 0;
		return result2;
	}

	/// <summary>
	/// Each DestroyContainer wrapper reinterprets the container as its base type and forwards to
	/// the matching base destructor.
	/// </summary>
	internal static unsafe void DestroyContainerJa(std.JogDriveContainer* a)
	{
		DestroyJogDriveContainerBase((std.JogDriveContainerBase*)a);
	}

	internal static unsafe void DestroyContainerJe(std.InchDriveContainer* a)
	{
		DestroyInchDriveContainerBase((std.InchDriveContainerBase*)a);
	}

	internal static unsafe void DestroyContainerJi(std.AbsDriveContainer* a)
	{
		DestroyAbsDriveContainerBase((std.AbsDriveContainerBase*)a);
	}

	internal static unsafe void DestroyContainerJm(std.OrgDriveContainer* a)
	{
		DestroyOrgDriveContainerBase((std.OrgDriveContainerBase*)a);
	}

	internal static unsafe void DestroyContainerJq(std.AbortContainer* a)
	{
		DestroyAbortContainerBase((std.AbortContainerBase*)a);
	}

	internal static unsafe void DestroyContainerGu(std.FlowOperationContainer* a)
	{
		DestroyFlowOperationContainerBase((std.FlowOperationContainerBase*)a);
	}

	/// <summary>
	/// Resets first (+12), last (+16) and end (+20) to zero before anything else, so any earlier
	/// storage is no longer referenced by the vector. A request of 0 returns false and leaves the
	/// vector empty.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveJogDriveStorage(std.JogDriveVector* a, uint _Capacity)
	{
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			// The requested count is checked against the allocator bound from GetJogDriveCapacity.
			// Exceeding it raises the length error before any allocation.
			if (GetJogDriveCapacity(a) < _Capacity)
			{
				ThrowJogDriveLengthError();
			}
			else
			{
				*(Instructions.axis.JogDriveInfo.Single**)((nint)a + 12) = AllocateJogDriveBuffer((JogDriveHolder*)((nint)a + 8), _Capacity);
				*(int*)((nint)a + 16) = *(int*)((nint)a + 12);
				*(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 572;
			}
			// On success the new buffer is empty: last equals first, and end is first + count *
			// 572. Example: count 3 gives end = first + 1716. The pointers are handled as 32-bit
			// int values here.
			result = true;
		}
		return result;
	}

	/// <summary>
	/// When first is non-null, it destroys the used range [first, last) and then frees the buffer.
	/// The count passed to the free call is the capacity (end - first) / 572, for example 1716 /
	/// 572 = 3.
	/// </summary>
	internal static unsafe void ReleaseJogDriveStorage(std.JogDriveVector* a)
	{
		// Afterwards all three pointers are zeroed. A second call sees null and only re-zeroes
		// them.
		if (*(Instructions.axis.JogDriveInfo.Single**)((nint)a + 12) != null)
		{
			DestroyJogDriveRange(a, *(Instructions.axis.JogDriveInfo.Single**)((nint)a + 12), *(Instructions.axis.JogDriveInfo.Single**)((nint)a + 16));
			FreeJogDriveBuffer((JogDriveHolder*)((nint)a + 8), *(Instructions.axis.JogDriveInfo.Single**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 572));
		}
		*(Instructions.axis.JogDriveInfo.Single**)((nint)a + 12) = (Instructions.axis.JogDriveInfo.Single*)0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Returns its argument unchanged. The allocator is the object at +8 of the vector.
	/// </summary>
	internal static unsafe JogDriveHolder* GetJogDriveAllocatorReference(JogDriveHolder* a)
	{
		JogDriveHolder* result = a;
		return result;
	}

	/// <summary>
	/// Follows ReserveJogDriveStorage step for step: zero the three pointers, false for 0, bounds
	/// check, then allocate 572-byte elements with last = first.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveInchDriveStorage(std.InchDriveVector* a, uint _Capacity)
	{
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (GetInchDriveCapacity(a) < _Capacity)
			{
				ThrowInchDriveLengthError();
			}
			else
			{
				*(Instructions.axis.InchDriveInfo.Single**)((nint)a + 12) = AllocateInchDriveBuffer((InchDriveHolder*)((nint)a + 8), _Capacity);
				*(int*)((nint)a + 16) = *(int*)((nint)a + 12);
				*(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 572;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Mirrors ReleaseJogDriveStorage: destroy [first, last), free (end - first) / 572 elements,
	/// then zero the pointers.
	/// </summary>
	internal static unsafe void ReleaseInchDriveStorage(std.InchDriveVector* a)
	{
		if (*(Instructions.axis.InchDriveInfo.Single**)((nint)a + 12) != null)
		{
			DestroyInchDriveRange(a, *(Instructions.axis.InchDriveInfo.Single**)((nint)a + 12), *(Instructions.axis.InchDriveInfo.Single**)((nint)a + 16));
			FreeInchDriveBuffer((InchDriveHolder*)((nint)a + 8), *(Instructions.axis.InchDriveInfo.Single**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 572));
		}
		*(Instructions.axis.InchDriveInfo.Single**)((nint)a + 12) = (Instructions.axis.InchDriveInfo.Single*)0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe InchDriveHolder* GetInchDriveAllocatorReference(InchDriveHolder* a)
	{
		InchDriveHolder* result = a;
		return result;
	}

	/// <summary>
	/// Follows the same reserve sequence with 572-byte ABSDriveInfo.Single elements and the
	/// allocator at +8.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveAbsDriveStorage(std.AbsDriveVector* a, uint _Capacity)
	{
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (GetAbsDriveCapacity(a) < _Capacity)
			{
				ThrowAbsDriveLengthError();
			}
			else
			{
				*(Instructions.axis.ABSDriveInfo.Single**)((nint)a + 12) = AllocateAbsDriveBuffer((AbsDriveHolder*)((nint)a + 8), _Capacity);
				*(int*)((nint)a + 16) = *(int*)((nint)a + 12);
				*(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 572;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Uses the same release sequence as the other 572-byte vectors, ending with first, last and
	/// end all zero.
	/// </summary>
	internal static unsafe void ReleaseAbsDriveStorage(std.AbsDriveVector* a)
	{
		if (*(Instructions.axis.ABSDriveInfo.Single**)((nint)a + 12) != null)
		{
			DestroyAbsDriveRange(a, *(Instructions.axis.ABSDriveInfo.Single**)((nint)a + 12), *(Instructions.axis.ABSDriveInfo.Single**)((nint)a + 16));
			FreeAbsDriveBuffer((AbsDriveHolder*)((nint)a + 8), *(Instructions.axis.ABSDriveInfo.Single**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 572));
		}
		*(Instructions.axis.ABSDriveInfo.Single**)((nint)a + 12) = (Instructions.axis.ABSDriveInfo.Single*)0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe AbsDriveHolder* GetAbsDriveAllocatorReference(AbsDriveHolder* a)
	{
		AbsDriveHolder* result = a;
		return result;
	}

	/// <summary>
	/// Applies the reserve sequence to the OrgDrive vector, again with 572-byte elements.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveIkStorage(std.OrgDriveVector* a, uint _Capacity)
	{
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (GetIkCapacity(a) < _Capacity)
			{
				ThrowOrgDriveLengthError();
			}
			else
			{
				*(Instructions.axis.OrgDriveInfo.Single**)((nint)a + 12) = AllocateOrgDrive((OrgDriveHolder*)((nint)a + 8), _Capacity);
				*(int*)((nint)a + 16) = *(int*)((nint)a + 12);
				*(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 572;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Applies the release sequence to the OrgDrive vector. It erases [first, last), deallocates
	/// the (end - first) / 572 elements, then zeroes the pointers.
	/// </summary>
	internal static unsafe void ReleaseIkStorage(std.OrgDriveVector* a)
	{
		if (*(Instructions.axis.OrgDriveInfo.Single**)((nint)a + 12) != null)
		{
			EraseOrgDriveRange(a, *(Instructions.axis.OrgDriveInfo.Single**)((nint)a + 12), *(Instructions.axis.OrgDriveInfo.Single**)((nint)a + 16));
			DeallocateOrgDrive((OrgDriveHolder*)((nint)a + 8), *(Instructions.axis.OrgDriveInfo.Single**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 572));
		}
		*(Instructions.axis.OrgDriveInfo.Single**)((nint)a + 12) = (Instructions.axis.OrgDriveInfo.Single*)0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe OrgDriveHolder* GetIkAllocatorReference(OrgDriveHolder* a)
	{
		OrgDriveHolder* result = a;
		return result;
	}

	/// <summary>
	/// Has the same reserve logic, but AbortInfo.Single elements are 212 bytes. Example: count 4
	/// gives end = first + 848.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveIlStorage(std.AbortVector* a, uint _Capacity)
	{
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (MaxAbortCount(a) < _Capacity)
			{
				ThrowAbortLengthError();
			}
			else
			{
				*(Instructions.axis.AbortInfo.Single**)((nint)a + 12) = AllocateAbort((AbortHolder*)((nint)a + 8), _Capacity);
				*(int*)((nint)a + 16) = *(int*)((nint)a + 12);
				*(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 212;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Frees (end - first) / 212 elements after erasing the used range, then zeroes the three
	/// pointers.
	/// </summary>
	internal static unsafe void ReleaseIlStorage(std.AbortVector* a)
	{
		if (*(Instructions.axis.AbortInfo.Single**)((nint)a + 12) != null)
		{
			EraseAbortRange(a, *(Instructions.axis.AbortInfo.Single**)((nint)a + 12), *(Instructions.axis.AbortInfo.Single**)((nint)a + 16));
			DeallocateAbort((AbortHolder*)((nint)a + 8), *(Instructions.axis.AbortInfo.Single**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 212));
		}
		*(Instructions.axis.AbortInfo.Single**)((nint)a + 12) = (Instructions.axis.AbortInfo.Single*)0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe AbortHolder* GetIlAllocatorReference(AbortHolder* a)
	{
		AbortHolder* result = a;
		return result;
	}

	/// <summary>
	/// Follows the same reserve logic for the flow-operation list, with 36-byte elements. That
	/// 36-byte stride is the one IncrementFlowOperationIterator uses.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool ReserveFlowOperationStorage(FlowListHolder* a, uint _Capacity)
	{
		*(int*)((nint)a + 12) = 0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
		bool result;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (MaxFlowOperationCount(a) < _Capacity)
			{
				ThrowFlowOperationLengthError();
			}
			else
			{
				*(Instructions.other.FlowOperationInfo.Single**)((nint)a + 12) = AllocateFlowOperation((FlowOperationHolder*)((nint)a + 8), _Capacity);
				*(int*)((nint)a + 16) = *(int*)((nint)a + 12);
				*(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)_Capacity * 36;
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Overload that supplies the allocator at +8 and forwards to the three-argument
	/// DestroyFlowOperationRange.
	/// </summary>
	internal static unsafe void DestroyFlowOperationRange(FlowListHolder* a, Instructions.other.FlowOperationInfo.Single* _First, Instructions.other.FlowOperationInfo.Single* _Last)
	{
		DestroyFlowOperationRange(_First, _Last, (FlowOperationHolder*)((nint)a + 8));
	}

	/// <summary>
	/// Destroys [first, last), frees (end - first) / 36 elements, then zeroes the pointers.
	/// Example: end - first = 108 frees 3.
	/// </summary>
	internal static unsafe void ReleaseFlowOperationStorage(FlowListHolder* a)
	{
		if (*(Instructions.other.FlowOperationInfo.Single**)((nint)a + 12) != null)
		{
			DestroyFlowOperationRange(a, *(Instructions.other.FlowOperationInfo.Single**)((nint)a + 12), *(Instructions.other.FlowOperationInfo.Single**)((nint)a + 16));
			DeallocateFlowOperation((FlowOperationHolder*)((nint)a + 8), *(Instructions.other.FlowOperationInfo.Single**)((nint)a + 12), (uint)((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 36));
		}
		*(Instructions.other.FlowOperationInfo.Single**)((nint)a + 12) = (Instructions.other.FlowOperationInfo.Single*)0;
		*(int*)((nint)a + 16) = 0;
		*(int*)((nint)a + 20) = 0;
	}

	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	internal static unsafe FlowOperationHolder* GetFlowOperationAllocatorReference(FlowOperationHolder* a)
	{
		FlowOperationHolder* result = a;
		return result;
	}

	/// <summary>
	/// Only initialises iterator a to point at _Ptr inside container _Pvector. It does not add an
	/// element to the container.
	/// </summary>
	internal static unsafe std.FlowOperationIterator* InsertFlowOperation(std.FlowOperationIterator* a, Instructions.other.FlowOperationInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
	{
		ConstructVectorIterator((std.FlowOperationConstIterator*)a, _Ptr, _Pvector);
		return a;
	}

	/// <summary>
	/// Reads the raw element pointer out of the iterator through GetIteratorPointer.
	/// </summary>
	internal static unsafe Instructions.other.FlowOperationInfo.Single* GetFlowOperationData(std.FlowOperationIterator* a)
	{
		Instructions.other.FlowOperationInfo.Single* result = GetIteratorPointer((std.FlowOperationConstIterator*)a);
		return result;
	}

	/// <summary>
	/// Checks that the iterator is valid, and that its pointer at +4 lies below the container's
	/// last pointer at +16. Only then does it step forward by 36 bytes.
	/// </summary>
	internal static unsafe std.FlowOperationConstIterator* IncrementFlowOperationIterator(std.FlowOperationConstIterator* a)
	{
		if (!IsIteratorValid((std._Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		// The unsigned comparison rejects an increment from the end position. Example: with first
		// f and two elements, last is f + 72. An iterator at f + 36 moves to f + 72, and a further
		// increment fails this check.
		if ((uint)(*(int*)((nint)a + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)a) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) += 36;
		std.FlowOperationConstIterator* result = a;
		return result;
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static unsafe bool FlowOperationIteratorEquals(std.FlowOperationConstIterator* a, std.FlowOperationConstIterator* _Right)
	{
		// Both iterators must pass the validity and IteratorEquals checks before their positions
		// are compared. A failure reaches _invalid_parameter_noinfo.
		if (!IsIteratorValid((std._Iterator_base_aux*)a) || !IteratorEquals((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result;
		// Equality is decided only by the element pointer stored at +4 of each iterator.
		if (*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4))
		{
			result = 1;
		}
		else
		{
			result = 0;
		}
		bool result2 = (byte)result != 0;
		return result2;
	}

	/// <summary>
	/// Returns MaxSizeIx for the allocator at +8. ReserveJogDriveStorage treats this value as the
	/// upper limit on a requested count.
	/// </summary>
	internal static unsafe uint GetJogDriveCapacity(std.JogDriveVector* a)
	{
		uint result = MaxSizeIx((JogDriveHolder*)((nint)a + 8));
		return result;
	}

	/// <summary>
	/// Supplies the allocator at +8 and forwards to the three-argument range destroyer for JogDrive
	/// elements.
	/// </summary>
	internal static unsafe void DestroyJogDriveRange(std.JogDriveVector* a, Instructions.axis.JogDriveInfo.Single* _First, Instructions.axis.JogDriveInfo.Single* _Last)
	{
		DestroyJogDriveRange(_First, _Last, (JogDriveHolder*)((nint)a + 8));
	}

	/// <summary>
	/// The element count argument is ignored. The buffer is released with a single delete of the
	/// pointer.
	/// </summary>
	internal static unsafe void FreeJogDriveBuffer(JogDriveHolder* a, Instructions.axis.JogDriveInfo.Single* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// The requested count is passed through to AllocateJogDriveArray along with a fixed second
	/// argument of 0.
	/// </summary>
	internal static unsafe Instructions.axis.JogDriveInfo.Single* AllocateJogDriveBuffer(JogDriveHolder* a, uint _Count)
	{
		Instructions.axis.JogDriveInfo.Single* result = AllocateJogDriveArray(_Count, 0);
		return result;
	}

	/// <summary>
	/// Returns MaxSizeJb for the allocator at +8. ReserveInchDriveStorage uses it as its bound.
	/// </summary>
	internal static unsafe uint GetInchDriveCapacity(std.InchDriveVector* a)
	{
		uint result = MaxSizeJb((InchDriveHolder*)((nint)a + 8));
		return result;
	}

	/// <summary>
	/// Supplies the allocator at +8 and forwards to the InchDrive range destroyer.
	/// </summary>
	internal static unsafe void DestroyInchDriveRange(std.InchDriveVector* a, Instructions.axis.InchDriveInfo.Single* _First, Instructions.axis.InchDriveInfo.Single* _Last)
	{
		DestroyInchDriveRange(_First, _Last, (InchDriveHolder*)((nint)a + 8));
	}

	/// <summary>
	/// Ignores the count and deletes the buffer pointer.
	/// </summary>
	internal static unsafe void FreeInchDriveBuffer(InchDriveHolder* a, Instructions.axis.InchDriveInfo.Single* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Forwards the count to AllocateInchDriveArray with 0 as the second argument.
	/// </summary>
	internal static unsafe Instructions.axis.InchDriveInfo.Single* AllocateInchDriveBuffer(InchDriveHolder* a, uint _Count)
	{
		Instructions.axis.InchDriveInfo.Single* result = AllocateInchDriveArray(_Count, 0);
		return result;
	}

	/// <summary>
	/// Returns MaxSizeJf for the allocator at +8, the bound ReserveAbsDriveStorage checks against.
	/// </summary>
	internal static unsafe uint GetAbsDriveCapacity(std.AbsDriveVector* a)
	{
		uint result = MaxSizeJf((AbsDriveHolder*)((nint)a + 8));
		return result;
	}

	/// <summary>
	/// Supplies the allocator at +8 and forwards to DestroyABSDriveRange.
	/// </summary>
	internal static unsafe void DestroyAbsDriveRange(std.AbsDriveVector* a, Instructions.axis.ABSDriveInfo.Single* _First, Instructions.axis.ABSDriveInfo.Single* _Last)
	{
		DestroyABSDriveRange(_First, _Last, (AbsDriveHolder*)((nint)a + 8));
	}

	/// <summary>
	/// Ignores the count and deletes the buffer pointer.
	/// </summary>
	internal static unsafe void FreeAbsDriveBuffer(AbsDriveHolder* a, Instructions.axis.ABSDriveInfo.Single* _Ptr, uint __unnamed001)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Forwards the count to AllocateAbsDriveArray with 0 as the second argument.
	/// </summary>
	internal static unsafe Instructions.axis.ABSDriveInfo.Single* AllocateAbsDriveBuffer(AbsDriveHolder* a, uint _Count)
	{
		Instructions.axis.ABSDriveInfo.Single* result = AllocateAbsDriveArray(_Count, 0);
		return result;
	}

	/// <summary>
	/// Returns MaxSizeJj for the allocator at +8, the bound ReserveIkStorage checks against.
	/// </summary>
	internal static unsafe uint GetIkCapacity(std.OrgDriveVector* a)
	{
		uint result = MaxSizeJj((OrgDriveHolder*)((nint)a + 8));
		return result;
	}
}
