/*
 * Copies instruction parameter records from one unmanaged block to another through raw pointers
 * and fixed byte offsets. Each record copier first copies its base portion with a base copier such
 * as pfm, CopyOperationInfo, CopyChannelInfo or CopyValueGetInfo, then copies its own members in
 * ascending offset order. Value blocks go through CopyInitialValue, which spans 84 bytes.
 * Unit-mapped blocks go through CopyUnitMappedValue, which spans 116 bytes and itself calls
 * CopyInitialValue. Single argument slots go through pcw, and ints are moved four bytes at a time.
 * Every method writes into target, only reads source, and returns target so the call can be used
 * as an expression.
 */
using System;

internal partial class Module1
{
	/// <summary>
	/// Only the part of the AND record reachable as a Type0Info is copied, all of it by
	/// CopyExtendedOperationInfo; neither pointer is checked, so both must address live records of
	/// this type.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.ANDInfo* CopyAndInfo(pelvaria.Instructions.operation.ANDInfo* target, pelvaria.Instructions.operation.ANDInfo* source)
	{
		// Both pointers are reinterpreted as the Type0Info view, so this works only while ANDInfo
		// begins with that layout.
		CopyExtendedOperationInfo((pelvaria.Instructions.operation.Type0Info*)target, (pelvaria.Instructions.operation.Type0Info*)source);
		return target;
	}

	/// <summary>
	/// Same shape as CopyAndInfo: the OR record is copied wholly through the Type0Info view by
	/// CopyExtendedOperationInfo.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.ORInfo* CopyOrInfo(pelvaria.Instructions.operation.ORInfo* target, pelvaria.Instructions.operation.ORInfo* source)
	{
		CopyExtendedOperationInfo((pelvaria.Instructions.operation.Type0Info*)target, (pelvaria.Instructions.operation.Type0Info*)source);
		return target;
	}

	/// <summary>
	/// NOT takes the Type1Info path through CopyBasicOperationInfo, unlike AND, OR and XOR, which
	/// go through the extended Type0Info path.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.NOTInfo* CopyNotInfo(pelvaria.Instructions.operation.NOTInfo* target, pelvaria.Instructions.operation.NOTInfo* source)
	{
		CopyBasicOperationInfo((pelvaria.Instructions.operation.Type1Info*)target, (pelvaria.Instructions.operation.Type1Info*)source);
		return target;
	}

	/// <summary>
	/// XOR follows the AND and OR pattern: one CopyExtendedOperationInfo call on the Type0Info
	/// view.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.XORInfo* CopyXorInfo(pelvaria.Instructions.operation.XORInfo* target, pelvaria.Instructions.operation.XORInfo* source)
	{
		CopyExtendedOperationInfo((pelvaria.Instructions.operation.Type0Info*)target, (pelvaria.Instructions.operation.Type0Info*)source);
		return target;
	}

	/// <summary>
	/// The right-shift record is copied exactly like the logical operations, through the Type0Info
	/// view.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.RshiftInfo* CopyRightShiftInfo(pelvaria.Instructions.operation.RshiftInfo* target, pelvaria.Instructions.operation.RshiftInfo* source)
	{
		CopyExtendedOperationInfo((pelvaria.Instructions.operation.Type0Info*)target, (pelvaria.Instructions.operation.Type0Info*)source);
		return target;
	}

	/// <summary>
	/// The left-shift record is copied the same way as the right-shift record, through
	/// CopyExtendedOperationInfo.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.LshiftInfo* CopyLeftShiftInfo(pelvaria.Instructions.operation.LshiftInfo* target, pelvaria.Instructions.operation.LshiftInfo* source)
	{
		CopyExtendedOperationInfo((pelvaria.Instructions.operation.Type0Info*)target, (pelvaria.Instructions.operation.Type0Info*)source);
		return target;
	}

	/// <summary>
	/// Assign pairs with NOT: both are copied only through the Type1Info view by
	/// CopyBasicOperationInfo.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.AssignInfo* CopyAssignInfo(pelvaria.Instructions.operation.AssignInfo* target, pelvaria.Instructions.operation.AssignInfo* source)
	{
		CopyBasicOperationInfo((pelvaria.Instructions.operation.Type1Info*)target, (pelvaria.Instructions.operation.Type1Info*)source);
		return target;
	}

	/// <summary>
	/// Copies the operation base, then a unit-mapped block and three ints. The record therefore
	/// ends at least at 296, which is 292 plus 4.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.UMInfo* CopyUnitMappedInfo(pelvaria.Instructions.operation.UMInfo* target, pelvaria.Instructions.operation.UMInfo* source)
	{
		// The OperationInfo base fills the first 168 bytes; every member this method copies starts
		// at or after 168.
		CopyOperationInfo((pelvaria.Instructions.operation.OperationInfo*)target, (pelvaria.Instructions.operation.OperationInfo*)source);
		// The unit-mapped block at 168 is 116 bytes wide, so it ends at 284 (168 + 116), where the
		// three trailing ints at 284, 288 and 292 begin.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 168), (pelvaria.Instructions.IUMValue*)((nint)source + 168));
		*(int*)((nint)target + 284) = *(int*)((nint)source + 284);
		*(int*)((nint)target + 288) = *(int*)((nint)source + 288);
		*(int*)((nint)target + 292) = *(int*)((nint)source + 292);
		return target;
	}

	/// <summary>
	/// After the 168-byte operation base, the expression record holds one int at 168 and one
	/// argument slot at 172.
	/// </summary>
	internal unsafe static pelvaria.Instructions.operation.CalcExpInfo* CopyCalcExpInfo(pelvaria.Instructions.operation.CalcExpInfo* target, pelvaria.Instructions.operation.CalcExpInfo* source)
	{
		CopyOperationInfo((pelvaria.Instructions.operation.OperationInfo*)target, (pelvaria.Instructions.operation.OperationInfo*)source);
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		// The argument slot at 172 sits directly after the 4-byte int at 168; pcw copies it as a
		// std.ArgBase.
		pcw((std.ArgBase*)((nint)target + 172), (std.ArgBase*)((nint)source + 172));
		return target;
	}

	/// <summary>
	/// Records in this group start with the PartInfo portion copied by pfm; their own members begin
	/// at offset 84. Here that is one value block and one int.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TimerOperationInfo* CopyTimerOperationInfo(pelvaria.Instructions.other.TimerOperationInfo* target, pelvaria.Instructions.other.TimerOperationInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		// A value block at 84 is 84 bytes wide (three 28-byte slots), so the int that follows sits
		// at 168.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		return target;
	}

	/// <summary>
	/// Layout: PartInfo, then a value block at 84, a unit-mapped block at 168 and one int at 284.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TimerDwellInfo* CopyTimerDwellInfo(pelvaria.Instructions.other.TimerDwellInfo* target, pelvaria.Instructions.other.TimerDwellInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		// 168 plus the unit-mapped block's 116 bytes gives 284, the offset of the trailing int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 168), (pelvaria.Instructions.IUMValue*)((nint)source + 168));
		*(int*)((nint)target + 284) = *(int*)((nint)source + 284);
		return target;
	}

	/// <summary>
	/// Holds two value blocks with one int between them: 84–168, the int at 168, then 172–256.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.GetTimerValueInfo* CopyGetTimerValueInfo(pelvaria.Instructions.other.GetTimerValueInfo* target, pelvaria.Instructions.other.GetTimerValueInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		// The first value block ends at 168 (84 + 84), where the int copied next lives.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		// 172 = 168 + 4: the second value block starts right after the int.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 172), (pelvaria.Instructions.IniValue*)((nint)source + 172));
		return target;
	}

	/// <summary>
	/// Copies two value blocks, a unit-mapped block and three ints, alternating block and int. The
	/// last int at 376 means the record spans at least 380 bytes.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.UMCopyInfo* CopyUnitMappedCopyInfo(pelvaria.Instructions.other.UMCopyInfo* target, pelvaria.Instructions.other.UMCopyInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		// Same opening as CopyGetTimerValueInfo: value block at 84, int at 168.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		// The second value block at 172 ends at 256 (172 + 84), where the next int lives.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 172), (pelvaria.Instructions.IniValue*)((nint)source + 172));
		*(int*)((nint)target + 256) = *(int*)((nint)source + 256);
		// 256 + 4 = 260 starts the unit-mapped block; 260 + 116 = 376 places the final int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 260), (pelvaria.Instructions.IUMValue*)((nint)source + 260));
		*(int*)((nint)target + 376) = *(int*)((nint)source + 376);
		return target;
	}

	/// <summary>
	/// Two value blocks back to back, then a unit-mapped block and one int. No int separates the
	/// two value blocks.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TPDataWriteInfo* CopyTpDataWriteInfo(pelvaria.Instructions.other.TPDataWriteInfo* target, pelvaria.Instructions.other.TPDataWriteInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		// The second value block starts at 168, exactly where the first one (84 + 84) ends.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 168), (pelvaria.Instructions.IniValue*)((nint)source + 168));
		// The value blocks end at 252, where the unit-mapped block begins; it ends at 368 (252 +
		// 116), the offset of the last int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 252), (pelvaria.Instructions.IUMValue*)((nint)source + 252));
		*(int*)((nint)target + 368) = *(int*)((nint)source + 368);
		return target;
	}

	/// <summary>
	/// Three value blocks and one int: 84–168, the int at 168, then 172–256 and 256–340.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TPDataGetInfo* CopyTpDataGetInfo(pelvaria.Instructions.other.TPDataGetInfo* target, pelvaria.Instructions.other.TPDataGetInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 172), (pelvaria.Instructions.IniValue*)((nint)source + 172));
		// The third value block at 256 = 172 + 84 follows the second directly, with no int between
		// them.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		return target;
	}

	/// <summary>
	/// Copies three value blocks, a unit-mapped block and three ints. The steps are 84, 168, int
	/// 252, 256, int 340, unit-mapped 344, int 460.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TPDataCWriteInfo* CopyTpDataCWriteInfo(pelvaria.Instructions.other.TPDataCWriteInfo* target, pelvaria.Instructions.other.TPDataCWriteInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 168), (pelvaria.Instructions.IniValue*)((nint)source + 168));
		*(int*)((nint)target + 252) = *(int*)((nint)source + 252);
		// The int at 252 pushes the third value block to 256; it ends at 340, where the next int
		// sits.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		// 340 + 4 = 344 starts the unit-mapped block, which ends at 460 for the final int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 344), (pelvaria.Instructions.IUMValue*)((nint)source + 344));
		*(int*)((nint)target + 460) = *(int*)((nint)source + 460);
		return target;
	}

	/// <summary>
	/// Performs the same steps at the same offsets as CopyTpDataCWriteInfo. Each method has its own
	/// copy of the steps, so a layout change in one record must be applied here separately.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TPDataCGetInfo* CopyTpDataCGetInfo(pelvaria.Instructions.other.TPDataCGetInfo* target, pelvaria.Instructions.other.TPDataCGetInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 168), (pelvaria.Instructions.IniValue*)((nint)source + 168));
		*(int*)((nint)target + 252) = *(int*)((nint)source + 252);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		// Unit-mapped block at 344, ending at 460 (344 + 116) where the last int is copied.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 344), (pelvaria.Instructions.IUMValue*)((nint)source + 344));
		*(int*)((nint)target + 460) = *(int*)((nint)source + 460);
		return target;
	}

	/// <summary>
	/// After the PartInfo portion, the flow list is copied through AssignFlowOperationList instead
	/// of a byte move, followed by one int.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.FlowOperationInfo* CopyFlowOperationInfo(pelvaria.Instructions.other.FlowOperationInfo* target, pelvaria.Instructions.other.FlowOperationInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		// The holder at 84 and the int at 108 imply the holder occupies 24 bytes (108 − 84).
		AssignFlowOperationList((std.FlowListHolder*)((nint)target + 84), (std.FlowListHolder*)((nint)source + 84));
		*(int*)((nint)target + 108) = *(int*)((nint)source + 108);
		return target;
	}

	/// <summary>
	/// Beyond PartInfo, the subroutine record copies only a single argument slot at 84, through
	/// pcw.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.SubroutineInfo* CopySubroutineInfo(pelvaria.Instructions.other.SubroutineInfo* target, pelvaria.Instructions.other.SubroutineInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		pcw((std.ArgBase*)((nint)target + 84), (std.ArgBase*)((nint)source + 84));
		return target;
	}

	/// <summary>
	/// PartInfo, one value block at 84, and one int at 168 (84 + 84).
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.EmergencyStopStateGetInfo* CopyEmergencyStopStateGetInfo(pelvaria.Instructions.other.EmergencyStopStateGetInfo* target, pelvaria.Instructions.other.EmergencyStopStateGetInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		return target;
	}

	/// <summary>
	/// Same layout as CopyTimerDwellInfo, but with a second int at 288 after the one at 284.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TimerInfo* CopyTimerInfo(pelvaria.Instructions.other.TimerInfo* target, pelvaria.Instructions.other.TimerInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		// The unit-mapped block spans 168–284, so the two ints land at 284 and 288.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 168), (pelvaria.Instructions.IUMValue*)((nint)source + 168));
		*(int*)((nint)target + 284) = *(int*)((nint)source + 284);
		*(int*)((nint)target + 288) = *(int*)((nint)source + 288);
		return target;
	}

	/// <summary>
	/// PartInfo, an argument slot at 84, a unit-mapped block, then one int.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.FlowStateInfo* CopyFlowStateInfo(pelvaria.Instructions.other.FlowStateInfo* target, pelvaria.Instructions.other.FlowStateInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		pcw((std.ArgBase*)((nint)target + 84), (std.ArgBase*)((nint)source + 84));
		// The slot at 84 is 28 bytes wide, so the unit-mapped block starts at 112 (84 + 28) and
		// ends at 228 (112 + 116).
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 112), (pelvaria.Instructions.IUMValue*)((nint)source + 112));
		*(int*)((nint)target + 228) = *(int*)((nint)source + 228);
		return target;
	}

	/// <summary>
	/// Same first steps as CopyTpDataWriteInfo (value blocks at 84 and 168, unit-mapped block at
	/// 252), plus a second int at 372 after the one at 368.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.TPDataStateInfo* CopyTpDataStateInfo(pelvaria.Instructions.other.TPDataStateInfo* target, pelvaria.Instructions.other.TPDataStateInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 168), (pelvaria.Instructions.IniValue*)((nint)source + 168));
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 252), (pelvaria.Instructions.IUMValue*)((nint)source + 252));
		*(int*)((nint)target + 368) = *(int*)((nint)source + 368);
		*(int*)((nint)target + 372) = *(int*)((nint)source + 372);
		return target;
	}

	/// <summary>
	/// PartInfo, then a unit-mapped block right at 84 and one int at 200 (84 + 116).
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.EmergencyStopStateInfo* CopyEmergencyStopStateInfo(pelvaria.Instructions.other.EmergencyStopStateInfo* target, pelvaria.Instructions.other.EmergencyStopStateInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 84), (pelvaria.Instructions.IUMValue*)((nint)source + 84));
		*(int*)((nint)target + 200) = *(int*)((nint)source + 200);
		return target;
	}

	/// <summary>
	/// The start record copies only its PartInfo portion through pfm; no other bytes are touched.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.StartInfo* CopyStartInfo(pelvaria.Instructions.other.StartInfo* target, pelvaria.Instructions.other.StartInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		return target;
	}

	/// <summary>
	/// Like CopyStartInfo, only the PartInfo portion is copied.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.EndInfo* CopyEndInfo(pelvaria.Instructions.other.EndInfo* target, pelvaria.Instructions.other.EndInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		return target;
	}

	/// <summary>
	/// Only the PartInfo portion is copied; no member after offset 84 is written.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.ClearEmergencyInfo* CopyClearEmergencyInfo(pelvaria.Instructions.other.ClearEmergencyInfo* target, pelvaria.Instructions.other.ClearEmergencyInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		return target;
	}

	/// <summary>
	/// Only the PartInfo portion is copied, as in the other clear-emergency copier.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.ClearEmergencyEnableInfo* CopyClearEmergencyEnableInfo(pelvaria.Instructions.other.ClearEmergencyEnableInfo* target, pelvaria.Instructions.other.ClearEmergencyEnableInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		return target;
	}

	/// <summary>
	/// Copies a unit-mapped block, a value block and a second unit-mapped block, each followed by
	/// one int. The offsets are 84/200, 204/288 and 292/408.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.WriteCPUMemoryInfo* CopyWriteCpuMemoryInfo(pelvaria.Instructions.other.WriteCPUMemoryInfo* target, pelvaria.Instructions.other.WriteCPUMemoryInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 84), (pelvaria.Instructions.IUMValue*)((nint)source + 84));
		*(int*)((nint)target + 200) = *(int*)((nint)source + 200);
		// The int at 200 ends at 204; the value block spans 204–288 (204 + 84).
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 204), (pelvaria.Instructions.IniValue*)((nint)source + 204));
		*(int*)((nint)target + 288) = *(int*)((nint)source + 288);
		// 288 + 4 = 292 starts the second unit-mapped block; 292 + 116 = 408 places the last int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 292), (pelvaria.Instructions.IUMValue*)((nint)source + 292));
		*(int*)((nint)target + 408) = *(int*)((nint)source + 408);
		return target;
	}

	/// <summary>
	/// Mirrors CopyWriteCpuMemoryInfo from offset 168 on, but opens with a value block at 84 and an
	/// int at 168 instead of a unit-mapped block and an int.
	/// </summary>
	internal unsafe static pelvaria.Instructions.other.ReadCPUMemoryInfo* CopyReadCpuMemoryInfo(pelvaria.Instructions.other.ReadCPUMemoryInfo* target, pelvaria.Instructions.other.ReadCPUMemoryInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		// The int at 168 pushes the first unit-mapped block to 172; it ends at 288, the next int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 172), (pelvaria.Instructions.IUMValue*)((nint)source + 172));
		*(int*)((nint)target + 288) = *(int*)((nint)source + 288);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 292), (pelvaria.Instructions.IUMValue*)((nint)source + 292));
		*(int*)((nint)target + 408) = *(int*)((nint)source + 408);
		return target;
	}

	/// <summary>
	/// The serial send record extends the 168-byte channel portion with a millimeter value block
	/// and one int.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.SendInfo* CopySerialSendInfo(pelvaria.Instructions.Serial.SendInfo* target, pelvaria.Instructions.Serial.SendInfo* source)
	{
		CopyChannelInfo((pelvaria.Instructions.ChInfo*)target, (pelvaria.Instructions.ChInfo*)source);
		// The millimeter block at 168 is followed by an int at 284, the same 116-byte width as a
		// unit-mapped block.
		CopyMillimeterValue((pelvaria.Instructions.IMMValue*)((nint)target + 168), (pelvaria.Instructions.IMMValue*)((nint)source + 168));
		*(int*)((nint)target + 284) = *(int*)((nint)source + 284);
		return target;
	}

	/// <summary>
	/// The ValueGetMMInfo base ends at 256. A unit-mapped block and two ints follow: 256–372, then
	/// ints at 372 and 376.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.GetDataInfo* CopyGetDataInfo(pelvaria.Instructions.Serial.GetDataInfo* target, pelvaria.Instructions.Serial.GetDataInfo* source)
	{
		CopyValueGetMillimeterInfo((pelvaria.Instructions.ValueGetMMInfo*)target, (pelvaria.Instructions.ValueGetMMInfo*)source);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 256), (pelvaria.Instructions.IUMValue*)((nint)source + 256));
		*(int*)((nint)target + 372) = *(int*)((nint)source + 372);
		*(int*)((nint)target + 376) = *(int*)((nint)source + 376);
		return target;
	}

	/// <summary>
	/// Performs the same two steps as CopyChannelInfo, PartInfo then a value block at 84, but
	/// writes them out directly.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.DataClearInfo* CopyDataClearInfo(pelvaria.Instructions.Serial.DataClearInfo* target, pelvaria.Instructions.Serial.DataClearInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		return target;
	}

	/// <summary>
	/// The data-length record is copied entirely by CopyValueGetInfo, covering offsets up to 256.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.GetDataLenInfo* CopyGetDataLenInfo(pelvaria.Instructions.Serial.GetDataLenInfo* target, pelvaria.Instructions.Serial.GetDataLenInfo* source)
	{
		CopyValueGetInfo((pelvaria.Instructions.ValueGetInfo*)target, (pelvaria.Instructions.ValueGetInfo*)source);
		return target;
	}

	/// <summary>
	/// Copied entirely through the ValueInfo view, like CopyCheckErrorInfo and CopySendCompInfo.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.CheckDataLenInfo* CopyCheckDataLenInfo(pelvaria.Instructions.Serial.CheckDataLenInfo* target, pelvaria.Instructions.Serial.CheckDataLenInfo* source)
	{
		CopyValueInfo((pelvaria.Instructions.ValueInfo*)target, (pelvaria.Instructions.ValueInfo*)source);
		return target;
	}

	/// <summary>
	/// Same single CopyValueInfo step as CopyCheckDataLenInfo.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.CheckErrorInfo* CopyCheckErrorInfo(pelvaria.Instructions.Serial.CheckErrorInfo* target, pelvaria.Instructions.Serial.CheckErrorInfo* source)
	{
		CopyValueInfo((pelvaria.Instructions.ValueInfo*)target, (pelvaria.Instructions.ValueInfo*)source);
		return target;
	}

	/// <summary>
	/// Copied entirely by CopyValueGetInfo, like CopyGetDataLenInfo.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.GetErrorInfo* CopyGetErrorInfo(pelvaria.Instructions.Serial.GetErrorInfo* target, pelvaria.Instructions.Serial.GetErrorInfo* source)
	{
		CopyValueGetInfo((pelvaria.Instructions.ValueGetInfo*)target, (pelvaria.Instructions.ValueGetInfo*)source);
		return target;
	}

	/// <summary>
	/// One CopyValueInfo step covers the whole record, ending at the int at 288.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.SendCompInfo* CopySendCompInfo(pelvaria.Instructions.Serial.SendCompInfo* target, pelvaria.Instructions.Serial.SendCompInfo* source)
	{
		CopyValueInfo((pelvaria.Instructions.ValueInfo*)target, (pelvaria.Instructions.ValueInfo*)source);
		return target;
	}

	/// <summary>
	/// Same steps as CopyDataClearInfo: PartInfo plus a value block at 84.
	/// </summary>
	internal unsafe static pelvaria.Instructions.Serial.ErrorClearInfo* CopyErrorClearInfo(pelvaria.Instructions.Serial.ErrorClearInfo* target, pelvaria.Instructions.Serial.ErrorClearInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		return target;
	}

	/// <summary>
	/// The append record is copied wholly by CopyTextExtendedOperationInfo through the text
	/// Type0Info view.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.AppendInfo* CopyStringAppendInfo(pelvaria.Instructions.@string.AppendInfo* target, pelvaria.Instructions.@string.AppendInfo* source)
	{
		CopyTextExtendedOperationInfo((pelvaria.Instructions.@string.Type0Info*)target, (pelvaria.Instructions.@string.Type0Info*)source);
		return target;
	}

	/// <summary>
	/// Extends the ValueGetMMInfo base (ending at 256) with a value block, two unit-mapped blocks
	/// and three ints. The block starts are 256, 344 and 464, and the ints sit at 340, 460 and 580.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.CutInfo* CopyStringCutInfo(pelvaria.Instructions.@string.CutInfo* target, pelvaria.Instructions.@string.CutInfo* source)
	{
		CopyValueGetMillimeterInfo((pelvaria.Instructions.ValueGetMMInfo*)target, (pelvaria.Instructions.ValueGetMMInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		// After the value block 256–340 and its int, the first unit-mapped block runs 344–460.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 344), (pelvaria.Instructions.IUMValue*)((nint)source + 344));
		*(int*)((nint)target + 460) = *(int*)((nint)source + 460);
		// The second unit-mapped block begins at 464 (460 + 4) and ends at 580 (464 + 116), the
		// final int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 464), (pelvaria.Instructions.IUMValue*)((nint)source + 464));
		*(int*)((nint)target + 580) = *(int*)((nint)source + 580);
		return target;
	}

	/// <summary>
	/// AtoI starts from the ValueGetInfo base and ItoA from ValueGetMMInfo. Both bases end at 256,
	/// so the members that follow share offsets: a value block at 256, then ints at 340 and 344.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.AtoIInfo* CopyStringAtoIInfo(pelvaria.Instructions.@string.AtoIInfo* target, pelvaria.Instructions.@string.AtoIInfo* source)
	{
		CopyValueGetInfo((pelvaria.Instructions.ValueGetInfo*)target, (pelvaria.Instructions.ValueGetInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		*(int*)((nint)target + 344) = *(int*)((nint)source + 344);
		return target;
	}

	/// <summary>
	/// Same tail as CopyStringAtoIInfo but over the ValueGetMMInfo base.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.ItoAInfo* CopyStringItoAInfo(pelvaria.Instructions.@string.ItoAInfo* target, pelvaria.Instructions.@string.ItoAInfo* source)
	{
		CopyValueGetMillimeterInfo((pelvaria.Instructions.ValueGetMMInfo*)target, (pelvaria.Instructions.ValueGetMMInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		*(int*)((nint)target + 344) = *(int*)((nint)source + 344);
		return target;
	}

	/// <summary>
	/// ValueGetInfo base, then a value block at 256 and one int at 340 (256 + 84).
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.GetStringLengthInfo* CopyStringLengthInfo(pelvaria.Instructions.@string.GetStringLengthInfo* target, pelvaria.Instructions.@string.GetStringLengthInfo* source)
	{
		CopyValueGetInfo((pelvaria.Instructions.ValueGetInfo*)target, (pelvaria.Instructions.ValueGetInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		return target;
	}

	/// <summary>
	/// The whole record is handled by CopyTextTypeJudgeInfo through the TypeJudgeInfo view.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.CheckStringInfo* CopyStringCheckInfo(pelvaria.Instructions.@string.CheckStringInfo* target, pelvaria.Instructions.@string.CheckStringInfo* source)
	{
		CopyTextTypeJudgeInfo((pelvaria.Instructions.@string.TypeJudgeInfo*)target, (pelvaria.Instructions.@string.TypeJudgeInfo*)source);
		return target;
	}

	/// <summary>
	/// After the ValueGetInfo base, the members run: value block 256–340, int at 340, millimeter
	/// block 344–460, ints at 460 and 464, unit-mapped block 468–584, and a last int at 584.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.FindStringInfo* CopyStringFindInfo(pelvaria.Instructions.@string.FindStringInfo* target, pelvaria.Instructions.@string.FindStringInfo* source)
	{
		CopyValueGetInfo((pelvaria.Instructions.ValueGetInfo*)target, (pelvaria.Instructions.ValueGetInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		// 340 + 4 = 344 starts the millimeter block, which ends at 460 like a unit-mapped block of
		// 116 bytes.
		CopyMillimeterValue((pelvaria.Instructions.IMMValue*)((nint)target + 344), (pelvaria.Instructions.IMMValue*)((nint)source + 344));
		*(int*)((nint)target + 460) = *(int*)((nint)source + 460);
		*(int*)((nint)target + 464) = *(int*)((nint)source + 464);
		// Two ints at 460 and 464 come before this block, so it starts at 468 and ends at 584.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 468), (pelvaria.Instructions.IUMValue*)((nint)source + 468));
		*(int*)((nint)target + 584) = *(int*)((nint)source + 584);
		return target;
	}

	/// <summary>
	/// ValueGetMMInfo base, then a value block at 256, an int at 340, a unit-mapped block at 344
	/// and an int at 460.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.CopyInfo* CopyStringCopyInfo(pelvaria.Instructions.@string.CopyInfo* target, pelvaria.Instructions.@string.CopyInfo* source)
	{
		CopyValueGetMillimeterInfo((pelvaria.Instructions.ValueGetMMInfo*)target, (pelvaria.Instructions.ValueGetMMInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 256), (pelvaria.Instructions.IniValue*)((nint)source + 256));
		*(int*)((nint)target + 340) = *(int*)((nint)source + 340);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 344), (pelvaria.Instructions.IUMValue*)((nint)source + 344));
		*(int*)((nint)target + 460) = *(int*)((nint)source + 460);
		return target;
	}

	/// <summary>
	/// ValueGetMMInfo base, then a millimeter block 256–372, an int, a unit-mapped block 376–492
	/// and a final int.
	/// </summary>
	internal unsafe static pelvaria.Instructions.@string.SetInfo* CopyStringSetInfo(pelvaria.Instructions.@string.SetInfo* target, pelvaria.Instructions.@string.SetInfo* source)
	{
		CopyValueGetMillimeterInfo((pelvaria.Instructions.ValueGetMMInfo*)target, (pelvaria.Instructions.ValueGetMMInfo*)source);
		CopyMillimeterValue((pelvaria.Instructions.IMMValue*)((nint)target + 256), (pelvaria.Instructions.IMMValue*)((nint)source + 256));
		*(int*)((nint)target + 372) = *(int*)((nint)source + 372);
		// The int at 372 ends at 376, where the unit-mapped block begins; 376 + 116 = 492.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 376), (pelvaria.Instructions.IUMValue*)((nint)source + 376));
		*(int*)((nint)target + 492) = *(int*)((nint)source + 492);
		return target;
	}

	/// <summary>
	/// Copies three argument slots placed 28 bytes apart, at 0, 28 and 56. The block therefore
	/// spans 84 bytes (56 + 28), and every caller with a later member places it 84 bytes after the
	/// block's start. No null checks are made; both pointers must address live blocks.
	/// </summary>
	internal unsafe static pelvaria.Instructions.IniValue* CopyInitialValue(pelvaria.Instructions.IniValue* target, pelvaria.Instructions.IniValue* source)
	{
		// The first slot starts at the block's own address; each slot is copied by pcw as a
		// std.ArgBase.
		pcw((std.ArgBase*)target, (std.ArgBase*)source);
		pcw((std.ArgBase*)((nint)target + 28), (std.ArgBase*)((nint)source + 28));
		pcw((std.ArgBase*)((nint)target + 56), (std.ArgBase*)((nint)source + 56));
		return target;
	}

	/// <summary>
	/// Builds the 116-byte unit-mapped layout: a bool flag at 0, an argument slot at 4 and a value
	/// block at 32 (4 + 28). The block ends at 116 (32 + 84), which is the width every caller adds
	/// before its next member.
	/// </summary>
	internal unsafe static pelvaria.Instructions.IUMValue* CopyUnitMappedValue(pelvaria.Instructions.IUMValue* target, pelvaria.Instructions.IUMValue* source)
	{
		*(bool*)target = *(bool*)source;
		// Only the flag at offset 0 was written by the bool move; the slot copied here starts at
		// 4.
		pcw((std.ArgBase*)((nint)target + 4), (std.ArgBase*)((nint)source + 4));
		// The nested value block starts where the 28-byte slot at 4 ends.
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 32), (pelvaria.Instructions.IniValue*)((nint)source + 32));
		return target;
	}

	/// <summary>
	/// Beyond PartInfo, the multi-axis record copies a single int at 84 and nothing else.
	/// </summary>
	internal unsafe static pelvaria.Instructions.axis.MultiAxisInfo* CopyMultiAxisInfo(pelvaria.Instructions.axis.MultiAxisInfo* target, pelvaria.Instructions.axis.MultiAxisInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		*(int*)((nint)target + 84) = *(int*)((nint)source + 84);
		return target;
	}

	/// <summary>
	/// PartInfo plus a value block at 84, ending at 168. This copier is the shared base for the
	/// axis input and output copiers.
	/// </summary>
	internal unsafe static pelvaria.Instructions.axis.SingleAxisInfo* CopySingleAxisInfo(pelvaria.Instructions.axis.SingleAxisInfo* target, pelvaria.Instructions.axis.SingleAxisInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		return target;
	}

	/// <summary>
	/// Extends the single-axis portion (0–168) with a unit-mapped block at 168 and an int at 284.
	/// </summary>
	internal unsafe static pelvaria.Instructions.axis.SingleAxisOutputInfo* CopySingleAxisOutputInfo(pelvaria.Instructions.axis.SingleAxisOutputInfo* target, pelvaria.Instructions.axis.SingleAxisOutputInfo* source)
	{
		CopySingleAxisInfo((pelvaria.Instructions.axis.SingleAxisInfo*)target, (pelvaria.Instructions.axis.SingleAxisInfo*)source);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 168), (pelvaria.Instructions.IUMValue*)((nint)source + 168));
		*(int*)((nint)target + 284) = *(int*)((nint)source + 284);
		return target;
	}

	/// <summary>
	/// Performs the same steps as CopySingleAxisOutputInfo: single-axis base, unit-mapped block
	/// 168–284, then the int at 284.
	/// </summary>
	internal unsafe static pelvaria.Instructions.axis.SingleAxisInputInfo* CopySingleAxisInputInfo(pelvaria.Instructions.axis.SingleAxisInputInfo* target, pelvaria.Instructions.axis.SingleAxisInputInfo* source)
	{
		CopySingleAxisInfo((pelvaria.Instructions.axis.SingleAxisInfo*)target, (pelvaria.Instructions.axis.SingleAxisInfo*)source);
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 168), (pelvaria.Instructions.IUMValue*)((nint)source + 168));
		*(int*)((nint)target + 284) = *(int*)((nint)source + 284);
		return target;
	}

	/// <summary>
	/// Channel portion: PartInfo plus a value block at 84, 168 bytes in all. Serial send,
	/// CopyValueGetInfo and CopyValueInfo build on it.
	/// </summary>
	internal unsafe static pelvaria.Instructions.ChInfo* CopyChannelInfo(pelvaria.Instructions.ChInfo* target, pelvaria.Instructions.ChInfo* source)
	{
		pfm((pelvaria.Instructions.PartInfo*)target, (pelvaria.Instructions.PartInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 84), (pelvaria.Instructions.IniValue*)((nint)source + 84));
		return target;
	}

	/// <summary>
	/// Channel portion, then a value block 168–252 and an int at 252. The 256-byte end is where
	/// records built on ValueGetInfo, such as AtoI and FindString, place their own members.
	/// </summary>
	internal unsafe static pelvaria.Instructions.ValueGetInfo* CopyValueGetInfo(pelvaria.Instructions.ValueGetInfo* target, pelvaria.Instructions.ValueGetInfo* source)
	{
		CopyChannelInfo((pelvaria.Instructions.ChInfo*)target, (pelvaria.Instructions.ChInfo*)source);
		CopyInitialValue((pelvaria.Instructions.IniValue*)((nint)target + 168), (pelvaria.Instructions.IniValue*)((nint)source + 168));
		*(int*)((nint)target + 252) = *(int*)((nint)source + 252);
		return target;
	}

	/// <summary>
	/// Channel portion, an int at 168, a unit-mapped block 172–288 and an int at 288. This covers
	/// the serial check and send-complete records in full.
	/// </summary>
	internal unsafe static pelvaria.Instructions.ValueInfo* CopyValueInfo(pelvaria.Instructions.ValueInfo* target, pelvaria.Instructions.ValueInfo* source)
	{
		CopyChannelInfo((pelvaria.Instructions.ChInfo*)target, (pelvaria.Instructions.ChInfo*)source);
		*(int*)((nint)target + 168) = *(int*)((nint)source + 168);
		// 168 + 4 = 172 starts the unit-mapped block; 172 + 116 = 288 places the last int.
		CopyUnitMappedValue((pelvaria.Instructions.IUMValue*)((nint)target + 172), (pelvaria.Instructions.IUMValue*)((nint)source + 172));
		*(int*)((nint)target + 288) = *(int*)((nint)source + 288);
		return target;
	}
}
