/*
 * Gives unsafe pointer access to records packed at fixed strides in native memory: 572 bytes for
 * jog, inch, ABS and ORG drive records, 36 for flow operation records, 28 for ArgBase entries, 212
 * for abort records and 8 for WeakPointerValue items. The indexed accessors read the first
 * record's address from the int at offset 12 of a, and the fill and move wrappers pass the address
 * 8 bytes into a to their helpers. Iterators keep their current address at offset 4. Advancing an
 * iterator checks the new address against bounds read through gxp, and rewinding advances by the
 * negated offset.
 */
using Instructions.other;
using Instructions.axis;
using Instructions.axis.detail;
using System;
using System.Collections;
using System.Windows.Forms;
using boost;
using Instructions;
using Ui;
using std;

internal partial class Module1
{
	/// <summary>
	/// Passes the facet pointer straight to pbv and does no other work.
	/// </summary>
	internal static unsafe void ReleaseFacet(std.locale.facet* a)
	{
		pbv(a);
	}

	internal static unsafe bool IsSentryOk(std.bu.sentry* a)
	{
		// The flag is the byte at offset 4 of the sentry, read as a bool.
		bool isok = ((*(bool*)(long)((nint)a + 4)));
		return isok;
	}

	internal static unsafe void ReleaseWeakCount(boost.to* a)
	{
		// Hands the address 4 bytes into a to the weak_count overload of ReleaseWeakCount, so this
		// overload does no release work of its own.
		ReleaseWeakCount((boost.detail.weak_count*)(long)((nint)a + 4));
	}

	internal static unsafe SingleInMulti* ClearIniValue(SingleInMulti* a)
	{
		*((sbyte*)a) = 0;
		// The first byte of a is set to zero before gng runs on the IniValue stored 4 bytes in,
		// and a itself is returned.
		gng((IniValue*)(long)((nint)a + 4));
		return a;
	}

	internal static unsafe string GetInputTypeLabelFromKey(InputType.Value itype, ArgBase* key)
	{
		// A key such as "ch3Name" becomes "3" once every "ch" and "Name" is removed, giving index
		// 3. Replace strips all occurrences, so "chName" becomes an empty string.
		string getkey = new string(pcp(key));
		string value = "";
		getkey = getkey.Replace("ch", "");
		getkey = getkey.Replace("Name", "");
		// If the remainder is not an integer, TryParse leaves index at 0, and mvy is still called
		// with 0 rather than the method failing.
		int.TryParse(getkey, out int index);
		value = mvy(itype, index);
		return value;
	}

	internal static unsafe PartInfo* ReadPartInfoPointer(boost.fg* a)
	{
		// The first four bytes of a are read as an int and used directly as the PartInfo address.
		PartInfo* ptr = (PartInfo*)(*(int*)a);
		return ptr;
	}

	internal static unsafe JogDriveInfo.Single* GetJogDriveInfoAt(ih* a, uint _Pos)
	{
		// Positions from 0 to the count minus one are accepted, with the count taken from
		// JogDriveSize. Any position at or above the count is reported through
		// _invalid_parameter_noinfo.
		if (_Pos >= JogDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		// The address is the base at offset 12 plus _Pos times the 572-byte record size. With base
		// 4000 and _Pos 3, the result is 4000 + 1716 = 5716.
		JogDriveInfo.Single* ptr = (JogDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe InchDriveInfo.Single* GetInchDriveInfoAt(ii* a, uint _Pos)
	{
		if (_Pos >= InchDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		// Uses the same layout as the jog accessor: base at offset 12, 572 bytes per record, and
		// bounds from InchDriveSize.
		InchDriveInfo.Single* ptr = (InchDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe ABSDriveInfo.Single* GetAbsDriveInfoAt(ij* a, uint _Pos)
	{
		if (_Pos >= AbsDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		// ABS records share the 572-byte stride, so _Pos 2 lands 1144 bytes past the base.
		ABSDriveInfo.Single* ptr = (ABSDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe ORGDriveInfo.Single* GetOrgDriveInfoAt(ik* a, uint _Pos)
	{
		if (_Pos >= OrgDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		// ORG records also take the base at offset 12 and a 572-byte stride, checked against
		// OrgDriveSize.
		ORGDriveInfo.Single* ptr = (ORGDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe FlowOperationInfo.Single* GetFlowOperationInfoAt(FlowListHolder* a, uint _Pos)
	{
		if (_Pos >= FlowOperationSize(a))
		{
			_invalid_parameter_noinfo();
		}
		// Flow operation records are 36 bytes apart, so _Pos 5 is 180 bytes past the base.
		FlowOperationInfo.Single* ptr = (FlowOperationInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 36u));
		return ptr;
	}

	internal static unsafe WeakPointerValue* GetBoostItemAt(gg* a, uint _Pos)
	{
		if (_Pos >= GetContainerSize(a))
		{
			_invalid_parameter_noinfo();
		}
		// Items here are 8 bytes each and bounded by GetContainerSize, so _Pos 4 gives the base
		// plus 32.
		WeakPointerValue* ptr = (WeakPointerValue*)(long)(*(int*)(long)((nint)a + 12) + (int)(_Pos * 8));
		return ptr;
	}

	internal static unsafe SelectableEntity* ReadSelectableEntityPointer(boost.fj* a)
	{
		// As in ReadPartInfoPointer, the int at offset 0 of a is taken as the entity address.
		SelectableEntity* ptr = (SelectableEntity*)(*(int*)a);
		return ptr;
	}

	internal static unsafe FlowOperationInfo.Single* FillFlowOperationInfo(FlowListHolder* a, FlowOperationInfo.Single* _Ptr, uint _Count, FlowOperationInfo.Single* _Val)
	{
		// mzw receives the destination, count, source value and the address 8 bytes into a. Its
		// return value is not used.
		mzw(_Ptr, _Count, _Val, (FlowOperationHolder*)(long)((nint)a + 8));
		// The returned pointer is one past the last filled record. With _Count 4 it is _Ptr plus
		// 144 bytes; with _Count 0 it equals _Ptr.
		FlowOperationInfo.Single* ptr = (FlowOperationInfo.Single*)((nint)_Ptr + (int)(_Count * 36u));
		return ptr;
	}

	internal static unsafe uint GetVectorSize(gj* a)
	{
		// The size is the byte span from the int at offset 12 to the int at offset 20, divided by
		// 28. When offset 12 holds zero, the size is 0 and offset 20 is not read. Offsets of 1000
		// and 1140 give 140 / 28 = 5.
		int num = ((((*(int*)((nint)a + 12) != 0) ? ((*(int*)((nint)a + 20) - *(int*)((nint)a + 12)) / 28) : 0)));
		return (uint)num;
	}

	internal static unsafe ArgBase* FillAzRange(gj* a, ArgBase* _Ptr, uint _Count, ArgBase* _Val)
	{
		mzx(_Ptr, _Count, _Val, (gz*)(long)((nint)a + 8));
		// Returns _Ptr advanced by 28 bytes per filled entry, which is the end of the written
		// range.
		ArgBase* result = (ArgBase*)((nint)_Ptr + (int)(_Count * 28u));
		return result;
	}

	internal static unsafe JogDriveInfo.Single* FillJogDriveInfoRange(ih* a, JogDriveInfo.Single* _Ptr, uint _Count, JogDriveInfo.Single* _Val)
	{
		mzy(_Ptr, _Count, _Val, (JogDriveHolder*)(long)((nint)a + 8));
		// The jog, inch, ABS and ORG fill wrappers differ only in helper and holder type. Each
		// returns _Ptr plus _Count times 572, so filling 3 records gives _Ptr + 1716.
		JogDriveInfo.Single* ptr = (JogDriveInfo.Single*)((nint)_Ptr + (int)(_Count * 572u));
		return ptr;
	}

	internal static unsafe InchDriveInfo.Single* FillInchDriveInfoRange(ii* a, InchDriveInfo.Single* _Ptr, uint _Count, InchDriveInfo.Single* _Val)
	{
		mzz(_Ptr, _Count, _Val, (InchDriveHolder*)(long)((nint)a + 8));
		InchDriveInfo.Single* ptr = (InchDriveInfo.Single*)((nint)_Ptr + (int)(_Count * 572u));
		return ptr;
	}

	internal static unsafe ABSDriveInfo.Single* FillAbsDriveInfoRange(ij* a, ABSDriveInfo.Single* _Ptr, uint _Count, ABSDriveInfo.Single* _Val)
	{
		naa(_Ptr, _Count, _Val, (AbsDriveHolder*)(long)((nint)a + 8));
		ABSDriveInfo.Single* ptr = (ABSDriveInfo.Single*)((nint)_Ptr + (int)(_Count * 572u));
		return ptr;
	}

	internal static unsafe ORGDriveInfo.Single* FillOrgDriveInfoRange(ik* a, ORGDriveInfo.Single* _Ptr, uint _Count, ORGDriveInfo.Single* _Val)
	{
		nab(_Ptr, _Count, _Val, (OrgDriveHolder*)(long)((nint)a + 8));
		ORGDriveInfo.Single* ptr = (ORGDriveInfo.Single*)((nint)_Ptr + (int)(_Count * 572u));
		return ptr;
	}

	internal static unsafe AbortInfo.Single* FillAbortInfoRange(il* a, AbortInfo.Single* _Ptr, uint _Count, AbortInfo.Single* _Val)
	{
		nac(_Ptr, _Count, _Val, (AbortHolder*)(long)((nint)a + 8));
		// Abort records take 212 bytes, so filling 2 of them returns _Ptr + 424.
		AbortInfo.Single* ptr = (AbortInfo.Single*)((nint)_Ptr + (int)(_Count * 212u));
		return ptr;
	}

	internal static unsafe fx* RewindFxIterator(fx* a, int _Off)
	{
		// Rewinding is an advance by -_Off, so the bounds checks in AdvanceDwIterator apply here
		// too. An _Off of 2 moves the iterator back 72 bytes.
		fx* iterator = OffsetFxIterator(a, -_Off);
		return iterator;
	}

	internal static unsafe int GetDwIteratorDistance(dw* a, dw* _Right)
	{
		// Unless IsIteratorValid accepts a and IteratorEquals accepts the pair, the failure is
		// reported through _invalid_parameter_noinfo.
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		// The distance is the byte difference between the addresses stored at offset 4, divided by
		// the 36-byte stride. A 108-byte gap gives 3, and a negative result means a lies before
		// _Right.
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 36;
		return result;
	}

	internal static unsafe int GetGlIteratorDistance(gl* a, gl* _Right)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		// Uses the same check with a 28-byte stride, so an 84-byte gap yields 3.
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 28;
		return result;
	}

	internal static unsafe fx* OffsetFxIterator(fx* a, int _Off)
	{
		// a is cast to dw* and moved in place, so the returned pointer is a itself with its stored
		// address changed.
		AdvanceDwIterator((dw*)a, _Off);
		return a;
	}

	internal static unsafe iq* RewindIqIterator(iq* a, int _Off)
	{
		iq* iterator = AdvanceIqIterator(a, -_Off);
		return iterator;
	}

	internal static unsafe int GetEwIteratorDistance(ew* a, ew* _Right)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		// The ew, ex, ey and ez distances all divide by 572, so a gap of 1144 bytes means 2
		// records.
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 572;
		return result;
	}

	internal static unsafe ir* RewindIrIterator(ir* a, int _Off)
	{
		ir* iterator = AdvanceIrIterator(a, -_Off);
		return iterator;
	}

	internal static unsafe int GetExIteratorDistance(ex* a, ex* _Right)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 572;
		return result;
	}

	internal static unsafe it* RewindItIterator(it* a, int _Off)
	{
		it* iterator = AdvanceItIterator(a, -_Off);
		return iterator;
	}

	internal static unsafe int GetEyIteratorDistance(ey* a, ey* _Right)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 572;
		return result;
	}

	internal static unsafe iu* RewindIuIterator(iu* a, int _Off)
	{
		iu* iterator = AdvanceIuIterator(a, -_Off);
		return iterator;
	}

	internal static unsafe int GetEzIteratorDistance(ez* a, ez* _Right)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 572;
		return result;
	}

	internal static unsafe iw* RewindIwIterator(iw* a, int _Off)
	{
		iw* iterator = AdvanceIwIterator(a, -_Off);
		return iterator;
	}

	internal static unsafe int GetFaIteratorDistance(fa* a, fa* _Right)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a) || !IteratorEquals((_Iterator_base_aux*)a, (_Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		// fa iterators step over 212-byte records, so a 636-byte gap gives 3.
		int result = (*(int*)((nint)a + 4) - *(int*)((nint)_Right + 4)) / 212;
		return result;
	}

	internal static unsafe gk* OffsetGkIterator(gk* a, int _Off)
	{
		// Moves a in place as a gl iterator, using that iterator's 28-byte stride and bounds.
		AdvanceGlIterator((gl*)a, _Off);
		return a;
	}

	internal static unsafe dw* AdvanceDwIterator(dw* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		// The new address is compared as unsigned against the ints at offsets 16 and 12 of the
		// object gxp returns. Landing exactly on the upper bound is allowed, but going beyond it
		// is not. From 2000, _Off 2 gives 2072, which is accepted when the upper bound is 2072.
		if ((uint)(*(int*)((nint)a + 4) + _Off * 36) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 36) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 36;
		return a;
	}

	internal static unsafe iq* AdvanceIqIterator(iq* a, int _Off)
	{
		// The iq, ir, it, iu and iw advances cast a to the matching checked iterator and forward
		// _Off. They return the same pointer they were given.
		AdvanceEwIterator((ew*)a, _Off);
		return a;
	}

	internal static unsafe ir* AdvanceIrIterator(ir* a, int _Off)
	{
		AdvanceExIterator((ex*)a, _Off);
		return a;
	}

	internal static unsafe it* AdvanceItIterator(it* a, int _Off)
	{
		AdvanceEyIterator((ey*)a, _Off);
		return a;
	}

	internal static unsafe iu* AdvanceIuIterator(iu* a, int _Off)
	{
		AdvanceEzIterator((ez*)a, _Off);
		return a;
	}

	internal static unsafe iw* AdvanceIwIterator(iw* a, int _Off)
	{
		AdvanceFaIterator((fa*)a, _Off);
		return a;
	}

	internal static unsafe gl* AdvanceGlIterator(gl* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		// Applies the same bounds rule as the dw advance, with 28 bytes per step. Moving back 1
		// from 3000 gives 2972, which is rejected if it falls below the lower bound at offset 12.
		if ((uint)(*(int*)((nint)a + 4) + _Off * 28) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 28) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 28;
		return a;
	}

	internal static unsafe ew* AdvanceEwIterator(ew* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		// Steps are 572 bytes here. An _Off of -1 from 5000 gives 4428, which must stay within the
		// bounds read through gxp.
		if ((uint)(*(int*)((nint)a + 4) + _Off * 572) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 572) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 572;
		return a;
	}

	internal static unsafe ex* AdvanceExIterator(ex* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((nint)a + 4) + _Off * 572) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 572) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 572;
		return a;
	}

	internal static unsafe ey* AdvanceEyIterator(ey* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((nint)a + 4) + _Off * 572) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 572) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 572;
		return a;
	}

	internal static unsafe ez* AdvanceEzIterator(ez* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		if ((uint)(*(int*)((nint)a + 4) + _Off * 572) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 572) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 572;
		return a;
	}

	internal static unsafe fa* AdvanceFaIterator(fa* a, int _Off)
	{
		if (!IsIteratorValid((_Iterator_base_aux*)a))
		{
			_invalid_parameter_noinfo();
		}
		// Steps are 212 bytes, so an _Off of 3 adds 636 to the stored address.
		if ((uint)(*(int*)((nint)a + 4) + _Off * 212) > (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 16)) || (uint)(*(int*)((nint)a + 4) + _Off * 212) < (uint)(*(int*)((nint)gxp((_Iterator_base_aux*)a) + 12)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)a + 4) = *(int*)((nint)a + 4) + _Off * 212;
		return a;
	}

	internal static unsafe FlowOperationInfo.Single* MoveFlowOperationInfo(FlowListHolder* a, FlowOperationInfo.Single* _First, FlowOperationInfo.Single* _Last, FlowOperationInfo.Single* _Ptr)
	{
		FlowOperationInfo.Single* result = default(FlowOperationInfo.Single*);
		// nbi receives the source range, the destination and the holder 8 bytes into a, and its
		// return value becomes the result.
		result = nbi(_First, _Last, _Ptr, (FlowOperationHolder*)(long)((nint)a + 8));
		return result;
	}

	internal static unsafe ArgBase* MoveAzRange(gj* a, ArgBase* _First, ArgBase* _Last, ArgBase* _Ptr)
	{
		ArgBase* result = default(ArgBase*);
		// Follows the same pattern: nbm's return value is passed back unchanged.
		result = nbm(_First, _Last, _Ptr, (gz*)(long)((nint)a + 8));
		return result;
	}

	internal static unsafe JogDriveInfo.Single* MoveJogDriveInfo(ih* a, JogDriveInfo.Single* _First, JogDriveInfo.Single* _Last, JogDriveInfo.Single* _Ptr)
	{
		JogDriveInfo.Single* result = default(JogDriveInfo.Single*);
		result = nbs(_First, _Last, _Ptr, (JogDriveHolder*)(long)((nint)a + 8));
		return result;
	}

	internal static unsafe InchDriveInfo.Single* MoveInchDriveInfo(ii* a, InchDriveInfo.Single* _First, InchDriveInfo.Single* _Last, InchDriveInfo.Single* _Ptr)
	{
		InchDriveInfo.Single* result = default(InchDriveInfo.Single*);
		result = nbw(_First, _Last, _Ptr, (InchDriveHolder*)(long)((nint)a + 8));
		return result;
	}

	internal static unsafe ABSDriveInfo.Single* MoveAbsDriveInfo(ij* a, ABSDriveInfo.Single* _First, ABSDriveInfo.Single* _Last, ABSDriveInfo.Single* _Ptr)
	{
		ABSDriveInfo.Single* result = default(ABSDriveInfo.Single*);
		result = nca(_First, _Last, _Ptr, (AbsDriveHolder*)(long)((nint)a + 8));
		return result;
	}

	internal static unsafe ORGDriveInfo.Single* MoveOrgDriveInfo(ik* a, ORGDriveInfo.Single* _First, ORGDriveInfo.Single* _Last, ORGDriveInfo.Single* _Ptr)
	{
		ORGDriveInfo.Single* result = default(ORGDriveInfo.Single*);
		result = nce(_First, _Last, _Ptr, (OrgDriveHolder*)(long)((nint)a + 8));
		return result;
	}

	internal static unsafe AbortInfo.Single* MoveAbortInfo(il* a, AbortInfo.Single* _First, AbortInfo.Single* _Last, AbortInfo.Single* _Ptr)
	{
		AbortInfo.Single* result = default(AbortInfo.Single*);
		// Each move wrapper has this shape and differs only in helper, record type and holder
		// type.
		result = nci(_First, _Last, _Ptr, (AbortHolder*)(long)((nint)a + 8));
		return result;
	}

	/// <summary>
	/// Repeats GetJogDriveInfoAt step for step, with the same bounds check, base offset and
	/// 572-byte stride.
	/// </summary>
	internal static unsafe JogDriveInfo.Single* ReadJogDriveInfoAt(ih* a, uint _Pos)
	{
		if (_Pos >= JogDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		JogDriveInfo.Single* ptr = (JogDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe InchDriveInfo.Single* ReadInchDriveInfoAt(ii* a, uint _Pos)
	{
		if (_Pos >= InchDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		InchDriveInfo.Single* ptr = (InchDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe ABSDriveInfo.Single* ReadAbsDriveInfoAt(ij* a, uint _Pos)
	{
		if (_Pos >= AbsDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		ABSDriveInfo.Single* ptr = (ABSDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe ORGDriveInfo.Single* ReadOrgDriveInfoAt(ik* a, uint _Pos)
	{
		if (_Pos >= OrgDriveSize(a))
		{
			_invalid_parameter_noinfo();
		}
		ORGDriveInfo.Single* ptr = (ORGDriveInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 572u));
		return ptr;
	}

	internal static unsafe AbortInfo.Single* ReadAbortInfoAt(il* a, uint _Pos)
	{
		// Abort positions are checked against AbortSize. _Pos 2 lies 424 bytes past the base at
		// offset 12.
		if (_Pos >= AbortSize(a))
		{
			_invalid_parameter_noinfo();
		}
		AbortInfo.Single* ptr = (AbortInfo.Single*)(*(int*)((nint)a + 12) + (int)(_Pos * 212u));
		return ptr;
	}

	internal static unsafe void AssignFlowOperationInfoRange(FlowOperationInfo.Single* _First, FlowOperationInfo.Single* _Last, FlowOperationInfo.Single* _Val)
	{
		// Applies lxm to each record in [_First, _Last), stepping 36 bytes at a time, and an empty
		// range does nothing. _Last must be a whole number of records after _First for the != test
		// to end the loop.
		while (_First != _Last)
		{
			lxm(_First, _Val);
			_First = (FlowOperationInfo.Single*)(long)((nint)_First + 36);
		}
	}

	internal static unsafe _Undefined_move_tag GetFlowOperationInfoMoveTag(FlowOperationInfo.Single** pointer)
	{
		// Returns a default tag that the pointer argument does not affect.
		_Undefined_move_tag result = default(_Undefined_move_tag);
		return result;
	}

	internal static unsafe ArgBase* UnwrapAzIterator(ArgBase** _It)
	{
		ArgBase* result = default(ArgBase*);
		// The result comes entirely from ReadPointer, called with the unchanged-iterator tag.
		result = ReadPointer(_It, default(_Unchanged_checked_iterator_base_type_tag));
		return result;
	}

	internal static unsafe void AssignAzRange(ArgBase* _First, ArgBase* _Last, ArgBase* _Val)
	{
		// pcw runs once per 28-byte entry until _First reaches _Last.
		while (_First != _Last)
		{
			pcw(_First, _Val);
			_First = (ArgBase*)(long)((nint)_First + 28);
		}
	}

	internal static unsafe random_access_iterator_tag* GetRandomAccessTag(random_access_iterator_tag* tag, ArgBase** first, ArgBase** last)
	{
		random_access_iterator_tag* result = default(random_access_iterator_tag*);
		// Returns the tag pointer passed in; first and last are not read.
		result = tag;
		return result;
	}

	internal static unsafe _Swap_move_tag GetSwapMoveTag(ArgBase** pointer)
	{
		// Returns a default _Swap_move_tag whatever pointer is given.
		_Swap_move_tag result = default(_Swap_move_tag);
		return result;
	}

	internal static unsafe void AssignJogDriveInfoRange(JogDriveInfo.Single* _First, JogDriveInfo.Single* _Last, JogDriveInfo.Single* _Val)
	{
		while (_First != _Last)
		{
			// lye runs on each 572-byte jog record from _First up to, but not including, _Last.
			lye(_First, _Val);
			_First = (JogDriveInfo.Single*)(long)((nint)_First + 572);
		}
	}

	internal static unsafe _Undefined_move_tag GetJogDriveInfoMoveTag(JogDriveInfo.Single** pointer)
	{
		_Undefined_move_tag result = default(_Undefined_move_tag);
		return result;
	}

	internal static unsafe void AssignInchDriveInfoRange(InchDriveInfo.Single* _First, InchDriveInfo.Single* _Last, InchDriveInfo.Single* _Val)
	{
		while (_First != _Last)
		{
			// Runs the same loop over inch records with lyf and a 572-byte step.
			lyf(_First, _Val);
			_First = (InchDriveInfo.Single*)(long)((nint)_First + 572);
		}
	}

	internal static unsafe _Undefined_move_tag GetInchDriveInfoMoveTag(InchDriveInfo.Single** pointer)
	{
		_Undefined_move_tag result = default(_Undefined_move_tag);
		return result;
	}

	internal static unsafe void AssignAbsDriveInfoRange(ABSDriveInfo.Single* _First, ABSDriveInfo.Single* _Last, ABSDriveInfo.Single* _Val)
	{
		while (_First != _Last)
		{
			// Runs the same loop over ABS records with lyg and a 572-byte step.
			lyg(_First, _Val);
			_First = (ABSDriveInfo.Single*)(long)((nint)_First + 572);
		}
	}

	internal static unsafe _Undefined_move_tag GetAbsDriveInfoMoveTag(ABSDriveInfo.Single** pointer)
	{
		_Undefined_move_tag result = default(_Undefined_move_tag);
		return result;
	}

	internal static unsafe void AssignOrgDriveInfoRange(ORGDriveInfo.Single* _First, ORGDriveInfo.Single* _Last, ORGDriveInfo.Single* _Val)
	{
		while (_First != _Last)
		{
			// Runs the same loop over ORG records with lyh and a 572-byte step.
			lyh(_First, _Val);
			_First = (ORGDriveInfo.Single*)(long)((nint)_First + 572);
		}
	}

	internal static unsafe _Undefined_move_tag GetOrgDriveInfoMoveTag(ORGDriveInfo.Single** pointer)
	{
		_Undefined_move_tag result = default(_Undefined_move_tag);
		return result;
	}

	internal static unsafe void AssignAbortInfoRange(AbortInfo.Single* _First, AbortInfo.Single* _Last, AbortInfo.Single* _Val)
	{
		while (_First != _Last)
		{
			// lyi is applied to each 212-byte abort record, so _First and _Last 636 bytes apart
			// mean three calls.
			lyi(_First, _Val);
			_First = (AbortInfo.Single*)(long)((nint)_First + 212);
		}
	}

	internal static unsafe _Undefined_move_tag GetAbortInfoMoveTag(AbortInfo.Single** pointer)
	{
		// Returns a default tag, as the other move-tag getters do.
		_Undefined_move_tag result = default(_Undefined_move_tag);
		return result;
	}
}
