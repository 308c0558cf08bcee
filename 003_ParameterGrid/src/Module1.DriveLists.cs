/*
 * Copies fixed-layout unmanaged records field by field, and manages six growable arrays of such
 * records with checked cursors over five of them, all through raw byte offsets rather than
 * declared fields. The record copiers build on one another: each copies its shared leading part by
 * calling a smaller copier, then copies the remaining nested values and ints at fixed offsets, and
 * returns the target. Each array header holds, as 32-bit ints, a pointer to the first element at
 * offset 12, one past the last element at 16, and one past the reserved storage at 20. Size and
 * capacity are pointer differences divided by the element size: 572, 212 or 36 bytes. The Assign
 * methods replace one array's contents with another's by picking one of four strategies, while the
 * Begin/End, Step, Get and NotEquals helpers wrap cursors that keep their element pointer at
 * offset 4 and report misuse through _invalid_parameter_noinfo.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies a Type0Info in layout order: the OperationInfo prefix through CopyOperationInfo, a
    /// unit-mapped value at 168, an int at 284, a second unit-mapped value at 288, then ints at 404
    /// and 408. The gaps show that each IUMValue spans 116 bytes (284 − 168 and 404 − 288), so
    /// resizing any member shifts every offset after it. Returns target so the call can be chained
    /// like an assignment.
    /// </summary>
    internal static unsafe Instructions.operation.Type0Info* CopyExtendedOperationInfo(Instructions.operation.Type0Info* target, Instructions.operation.Type0Info* source)
    {
        // The shared prefix is copied first, and the fields below start at 168, right after the
        // prefix's IniValue (84 to 167).
        CopyOperationInfo((Instructions.operation.OperationInfo*)target, (Instructions.operation.OperationInfo*)source);
        // Nested values go through their own copier instead of a raw int copy, so whatever that
        // copier does for its members applies here too.
        CopyUnitMappedValue((Instructions.IUMValue*)((nint)target + 168), (Instructions.IUMValue*)((nint)source + 168));
        *(int*)((nint)target + 284) = *(int*)((nint)source + 284);
        CopyUnitMappedValue((Instructions.IUMValue*)((nint)target + 288), (Instructions.IUMValue*)((nint)source + 288));
        *(int*)((nint)target + 404) = *(int*)((nint)source + 404);
        *(int*)((nint)target + 408) = *(int*)((nint)source + 408);
        Instructions.operation.Type0Info* result = target;
        return result;
    }

    /// <summary>
    /// Same prefix and first unit-mapped value as CopyExtendedOperationInfo, followed by only two
    /// ints at 284 and 288, so the copy writes up to byte 291. Returns target.
    /// </summary>
    internal static unsafe Instructions.operation.Type1Info* CopyBasicOperationInfo(Instructions.operation.Type1Info* target, Instructions.operation.Type1Info* source)
    {
        CopyOperationInfo((Instructions.operation.OperationInfo*)target, (Instructions.operation.OperationInfo*)source);
        CopyUnitMappedValue((Instructions.IUMValue*)((nint)target + 168), (Instructions.IUMValue*)((nint)source + 168));
        *(int*)((nint)target + 284) = *(int*)((nint)source + 284);
        *(int*)((nint)target + 288) = *(int*)((nint)source + 288);
        Instructions.operation.Type1Info* result = target;
        return result;
    }

    /// <summary>
    /// Shared prefix copier for both operation record kinds: the PartInfo part (bytes 0 to 83),
    /// then the IniValue at 84. PartInfo takes the first 84 bytes in every record copied in this
    /// file.
    /// </summary>
    internal static unsafe Instructions.operation.OperationInfo* CopyOperationInfo(Instructions.operation.OperationInfo* target, Instructions.operation.OperationInfo* source)
    {
        CopyPartInfo((Instructions.PartInfo*)target, (Instructions.PartInfo*)source);
        CopyInitialValue((Instructions.IniValue*)((nint)target + 84), (Instructions.IniValue*)((nint)source + 84));
        Instructions.operation.OperationInfo* result = target;
        return result;
    }

    /// <summary>
    /// Copies the single byte at offset 0 and leaves bytes 1 to 3 unwritten. It then assigns the
    /// ArgBase at 4 and copies the IniValue at 32. From 32, an 84-byte IniValue ends at 116, which
    /// matches the 116-byte slots this value fills in the text records.
    /// </summary>
    internal static unsafe Instructions.IMMValue* CopyMillimeterValue(Instructions.IMMValue* target, Instructions.IMMValue* source)
    {
        *(byte*)target = *(byte*)source;
        AssignArgBase((std.ArgBase*)((nint)target + 4), (std.ArgBase*)((nint)source + 4));
        CopyInitialValue((Instructions.IniValue*)((nint)target + 32), (Instructions.IniValue*)((nint)source + 32));
        Instructions.IMMValue* result = target;
        return result;
    }

    /// <summary>
    /// Copies the ChInfo prefix (bytes 0 to 167), an IniValue at 168 and an int at 252. The
    /// distance 252 − 168 = 84 matches the IniValue size seen in the other records. Returns target.
    /// </summary>
    internal static unsafe Instructions.ValueGetMMInfo* CopyValueGetMillimeterInfo(Instructions.ValueGetMMInfo* target, Instructions.ValueGetMMInfo* source)
    {
        CopyChannelInfo((Instructions.ChInfo*)target, (Instructions.ChInfo*)source);
        CopyInitialValue((Instructions.IniValue*)((nint)target + 168), (Instructions.IniValue*)((nint)source + 168));
        *(int*)((nint)target + 252) = *(int*)((nint)source + 252);
        Instructions.ValueGetMMInfo* result = target;
        return result;
    }

    /// <summary>
    /// Mirror of CopyExtendedOperationInfo for the text records: the same offsets 168, 284, 288,
    /// 404 and 408, but the prefix goes through CopyTextOperationInfo and the two nested slots hold
    /// IMMValue instead of IUMValue.
    /// </summary>
    internal static unsafe Instructions.@string.Type0Info* CopyTextExtendedOperationInfo(Instructions.@string.Type0Info* target, Instructions.@string.Type0Info* source)
    {
        CopyTextOperationInfo((Instructions.@string.OperationInfo*)target, (Instructions.@string.OperationInfo*)source);
        CopyMillimeterValue((Instructions.IMMValue*)((nint)target + 168), (Instructions.IMMValue*)((nint)source + 168));
        *(int*)((nint)target + 284) = *(int*)((nint)source + 284);
        CopyMillimeterValue((Instructions.IMMValue*)((nint)target + 288), (Instructions.IMMValue*)((nint)source + 288));
        *(int*)((nint)target + 404) = *(int*)((nint)source + 404);
        *(int*)((nint)target + 408) = *(int*)((nint)source + 408);
        Instructions.@string.Type0Info* result = target;
        return result;
    }

    /// <summary>
    /// Copies PartInfo, then alternates ints and millimetre values: an int at 84, an IMMValue at
    /// 88, an int at 204, an IMMValue at 208 and an int at 324. Each IMMValue again spans 116 bytes
    /// (204 − 88). Returns target.
    /// </summary>
    internal static unsafe Instructions.@string.TypeJudgeInfo* CopyTextTypeJudgeInfo(Instructions.@string.TypeJudgeInfo* target, Instructions.@string.TypeJudgeInfo* source)
    {
        CopyPartInfo((Instructions.PartInfo*)target, (Instructions.PartInfo*)source);
        *(int*)((nint)target + 84) = *(int*)((nint)source + 84);
        CopyMillimeterValue((Instructions.IMMValue*)((nint)target + 88), (Instructions.IMMValue*)((nint)source + 88));
        *(int*)((nint)target + 204) = *(int*)((nint)source + 204);
        CopyMillimeterValue((Instructions.IMMValue*)((nint)target + 208), (Instructions.IMMValue*)((nint)source + 208));
        *(int*)((nint)target + 324) = *(int*)((nint)source + 324);
        Instructions.@string.TypeJudgeInfo* result = target;
        return result;
    }

    /// <summary>
    /// Same layout as CopyOperationInfo, with PartInfo then an IniValue at 84, applied to the text
    /// record's base. It is the prefix copier used by CopyTextExtendedOperationInfo.
    /// </summary>
    internal static unsafe Instructions.@string.OperationInfo* CopyTextOperationInfo(Instructions.@string.OperationInfo* target, Instructions.@string.OperationInfo* source)
    {
        CopyPartInfo((Instructions.PartInfo*)target, (Instructions.PartInfo*)source);
        CopyInitialValue((Instructions.IniValue*)((nint)target + 84), (Instructions.IniValue*)((nint)source + 84));
        Instructions.@string.OperationInfo* result = target;
        return result;
    }

    /// <summary>
    /// Makes list hold copies of _Right's 572-byte elements and returns list. The cases are tried
    /// in this order: the same header; an empty source; a source no longer than list; a source that
    /// fits list's capacity; and otherwise reallocation. The branch order matters, because the
    /// capacity case assumes list is shorter than _Right and the reallocation case assumes it does
    /// not fit.
    /// </summary>
    internal static unsafe std.JogDriveList* AssignJogDriveList(std.JogDriveList* list, std.JogDriveList* _Right)
    {
        std.JogDriveList* result;
        // A self-assignment returns before any copy or destruction, so a list is never rewritten
        // from its own elements.
        if (list == _Right)
        {
            result = list;
        }
        else if (JogDriveSize(_Right) == 0)
        {
            // An empty source clears the list; whether the storage block is kept is decided by
            // ClearJogDriveList.
            ClearJogDriveList(list);
            result = list;
        }
        else if (JogDriveSize(_Right) <= JogDriveSize(list))
        {
            // Overwrites list's first elements with all of _Right's. The returned position is
            // where the stale tail of list begins.
            Instructions.axis.JogDriveInfo.Single* ptr = CopyJogDriveRange(*(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)list + 12));
            // The elements from that position to the old end are destroyed, and then the end
            // pointer is recomputed. For example, list size 5 and _Right size 2 leave elements 3
            // to 5 destroyed and set the end to first + 2 × 572 = first + 1144.
            DestroyJogDriveRange(list, ptr, (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 16));
            *(int*)((nint)list + 16) = *(int*)((nint)list + 12) + (int)JogDriveSize(_Right) * 572;
            result = list;
        }
        else if (JogDriveSize(_Right) <= JogDriveCapacity(list))
        {
            // ptr2 splits _Right at list's current size. For example, with list size 2, _Right
            // size 4 and capacity 6, ptr2 = _Right's first + 1144. The first two source elements
            // overwrite existing ones, and the last two go past list's old end.
            Instructions.axis.JogDriveInfo.Single* ptr2 = (Instructions.axis.JogDriveInfo.Single*)(*(int*)((nint)_Right + 12) + (int)(JogDriveSize(list) * 572u));
            // Only the slots that already hold elements are overwritten here. FindJogDriveInRange
            // receives the rest of _Right (ptr2 to its end) and list's old end as the destination,
            // and its result becomes list's new end pointer.
            CopyJogDriveRange(*(int*)((nint)_Right + 12), ptr2, *(int*)((nint)list + 12));
            *(int*)((nint)list + 16) = (int)FindJogDriveInRange(list, ptr2, (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 16));
            result = list;
        }
        else
        {
            // The capacity is too small, so the existing elements are destroyed and the old block
            // is freed with its slot count, (storage end − first) / 572. A zero first pointer
            // means no block exists, and this step is skipped.
            if (*(int*)((nint)list + 12) != 0)
            {
                DestroyJogDriveRange(list, (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 12), (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 16));
                FreeJogDriveBuffer((std.JogDriveHolder*)((nint)list + 8), (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 12), (uint)((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572));
            }
            // The end pointer is written only when ReserveJogDriveStorage returns true. All of
            // _Right is then placed starting at list's newly reserved first element.
            if (ReserveJogDriveStorage(list, JogDriveSize(_Right)))
            {
                *(int*)((nint)list + 16) = (int)FindJogDriveInRange(list, (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)_Right + 12), (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 12));
            }
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Builds a cursor on list's first element, bound to list so that later steps and comparisons
    /// are checked against this list's end pointer.
    /// </summary>
    internal static unsafe std.JogDriveIterator* GetJogDriveBegin(std.JogDriveList* list, std.JogDriveIterator* iterator)
    {
        InitJogDriveIterator(iterator, (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 12), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Builds a cursor one past list's last element. For an empty list the begin and end cursors
    /// hold the same pointer, so a loop that tests NotEquals does not run its body.
    /// </summary>
    internal static unsafe std.JogDriveIterator* GetJogDriveEnd(std.JogDriveList* list, std.JogDriveIterator* iterator)
    {
        InitJogDriveIterator(iterator, (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)list + 16), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Same four-case assignment as AssignJogDriveList, applied to the inch-drive array, whose
    /// elements are also 572 bytes.
    /// </summary>
    internal static unsafe std.InchDriveList* AssignInchDriveList(std.InchDriveList* list, std.InchDriveList* _Right)
    {
        std.InchDriveList* result;
        if (list == _Right)
        {
            result = list;
        }
        else if (InchDriveSize(_Right) == 0)
        {
            ClearInchDriveList(list);
            result = list;
        }
        else if (InchDriveSize(_Right) <= InchDriveSize(list))
        {
            // The returned position marks the first leftover element. The leftovers up to the old
            // end are destroyed, and the end becomes first + size × 572.
            Instructions.axis.InchDriveInfo.Single* ptr = CopyInchDriveRange(*(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)list + 12));
            DestroyInchDriveRange(list, ptr, (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 16));
            *(int*)((nint)list + 16) = *(int*)((nint)list + 12) + (int)InchDriveSize(_Right) * 572;
            result = list;
        }
        else if (InchDriveSize(_Right) <= InchDriveCapacity(list))
        {
            // Splits _Right at list's size. The prefix overwrites existing slots, and
            // FindInchDriveInRange handles the remainder from list's old end, returning the new
            // end.
            Instructions.axis.InchDriveInfo.Single* ptr2 = (Instructions.axis.InchDriveInfo.Single*)(*(int*)((nint)_Right + 12) + (int)(InchDriveSize(list) * 572u));
            CopyInchDriveRange(*(int*)((nint)_Right + 12), ptr2, *(int*)((nint)list + 12));
            *(int*)((nint)list + 16) = (int)FindInchDriveInRange(list, ptr2, (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 16));
            result = list;
        }
        else
        {
            // Storage is released only if a block exists (a nonzero first pointer). The count
            // handed to FreeInchDriveBuffer is the capacity in slots.
            if (*(int*)((nint)list + 12) != 0)
            {
                DestroyInchDriveRange(list, (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 12), (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 16));
                FreeInchDriveBuffer((std.InchDriveHolder*)((nint)list + 8), (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 12), (uint)((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572));
            }
            if (ReserveInchDriveStorage(list, InchDriveSize(_Right)))
            {
                *(int*)((nint)list + 16) = (int)FindInchDriveInRange(list, (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)_Right + 12), (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 12));
            }
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Cursor at the first inch-drive element, checked against this list by the cursor helpers
    /// below.
    /// </summary>
    internal static unsafe std.InchDriveIterator* GetInchDriveBegin(std.InchDriveList* list, std.InchDriveIterator* iterator)
    {
        InitInchDriveIterator(iterator, (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 12), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Cursor at the end position, which ConstructInchDriveIterator accepts because its upper bound
    /// is inclusive.
    /// </summary>
    internal static unsafe std.InchDriveIterator* GetInchDriveEnd(std.InchDriveList* list, std.InchDriveIterator* iterator)
    {
        InitInchDriveIterator(iterator, (Instructions.axis.InchDriveInfo.Single*)*(int*)((nint)list + 16), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Four-case assignment for the ABS-drive array with 572-byte elements, following the same
    /// order and rules as AssignJogDriveList.
    /// </summary>
    internal static unsafe std.AbsDriveList* AssignAbsDriveList(std.AbsDriveList* list, std.AbsDriveList* _Right)
    {
        std.AbsDriveList* result;
        if (list == _Right)
        {
            result = list;
        }
        else if (AbsDriveSize(_Right) == 0)
        {
            ClearAbsDriveList(list);
            result = list;
        }
        else if (AbsDriveSize(_Right) <= AbsDriveSize(list))
        {
            // The overwrite-and-truncate case: for example, a source of 3 over a list of 4
            // destroys one element and sets the end to first + 1716.
            Instructions.axis.ABSDriveInfo.Single* ptr = CopyAbsDriveRange(*(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)list + 12));
            DestroyAbsDriveRange(list, ptr, (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 16));
            *(int*)((nint)list + 16) = *(int*)((nint)list + 12) + (int)AbsDriveSize(_Right) * 572;
            result = list;
        }
        else if (AbsDriveSize(_Right) <= AbsDriveCapacity(list))
        {
            // The source element at index size(list) begins the part that goes into spare capacity
            // beyond list's old end.
            Instructions.axis.ABSDriveInfo.Single* ptr2 = (Instructions.axis.ABSDriveInfo.Single*)(*(int*)((nint)_Right + 12) + (int)(AbsDriveSize(list) * 572u));
            CopyAbsDriveRange(*(int*)((nint)_Right + 12), ptr2, *(int*)((nint)list + 12));
            *(int*)((nint)list + 16) = (int)FindABSDriveInRange(list, ptr2, (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 16));
            result = list;
        }
        else
        {
            // Reallocation case: destroy, free the old block by its slot count, then reserve room
            // for AbsDriveSize(_Right) elements.
            if (*(int*)((nint)list + 12) != 0)
            {
                DestroyAbsDriveRange(list, (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 12), (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 16));
                FreeAbsDriveBuffer((std.AbsDriveHolder*)((nint)list + 8), (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 12), (uint)((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572));
            }
            if (ReserveAbsDriveStorage(list, AbsDriveSize(_Right)))
            {
                *(int*)((nint)list + 16) = (int)FindABSDriveInRange(list, (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)_Right + 12), (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 12));
            }
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Cursor at the first ABS-drive element, bound to list.
    /// </summary>
    internal static unsafe std.AbsDriveIterator* GetAbsDriveBegin(std.AbsDriveList* list, std.AbsDriveIterator* iterator)
    {
        InitAbsDriveIterator(iterator, (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 12), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Cursor at one past the last ABS-drive element, bound to list.
    /// </summary>
    internal static unsafe std.AbsDriveIterator* GetAbsDriveEnd(std.AbsDriveList* list, std.AbsDriveIterator* iterator)
    {
        InitAbsDriveIterator(iterator, (Instructions.axis.ABSDriveInfo.Single*)*(int*)((nint)list + 16), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Four-case assignment for the ORG-drive array with 572-byte elements. Surplus elements are
    /// removed through EraseOrgDriveRange, and storage is released through DeallocateOrgDrive.
    /// </summary>
    internal static unsafe std.OrgDriveList* AssignOrgDriveList(std.OrgDriveList* list, std.OrgDriveList* _Right)
    {
        std.OrgDriveList* result;
        if (list == _Right)
        {
            result = list;
        }
        else if (OrgDriveSize(_Right) == 0)
        {
            ClearOrgDriveList(list);
            result = list;
        }
        else if (OrgDriveSize(_Right) <= OrgDriveSize(list))
        {
            // Copies the whole source over list's first slots, then erases from the returned
            // position to the old end before the end pointer is recomputed.
            Instructions.axis.ORGDriveInfo.Single* ptr = CopyOrgDriveRange(*(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)list + 12));
            EraseOrgDriveRange(list, ptr, (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 16));
            *(int*)((nint)list + 16) = *(int*)((nint)list + 12) + (int)OrgDriveSize(_Right) * 572;
            result = list;
        }
        else if (OrgDriveSize(_Right) <= OrgDriveCapacity(list))
        {
            // For example, list size 1 and _Right size 3 put ptr2 at _Right's first + 572. One
            // element is overwritten, and two are placed through FindORGDriveInRange.
            Instructions.axis.ORGDriveInfo.Single* ptr2 = (Instructions.axis.ORGDriveInfo.Single*)(*(int*)((nint)_Right + 12) + (int)(OrgDriveSize(list) * 572u));
            CopyOrgDriveRange(*(int*)((nint)_Right + 12), ptr2, *(int*)((nint)list + 12));
            *(int*)((nint)list + 16) = (int)FindORGDriveInRange(list, ptr2, (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 16));
            result = list;
        }
        else
        {
            if (*(int*)((nint)list + 12) != 0)
            {
                EraseOrgDriveRange(list, (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 12), (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 16));
                DeallocateOrgDrive((std.OrgDriveHolder*)((nint)list + 8), (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 12), (uint)((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572));
            }
            // ReserveIkStorage reserves the new block for this list, and the end pointer is
            // updated only when it returns true.
            if (ReserveIkStorage(list, OrgDriveSize(_Right)))
            {
                *(int*)((nint)list + 16) = (int)FindORGDriveInRange(list, (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)_Right + 12), (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 12));
            }
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Cursor at the first ORG-drive element, bound to list.
    /// </summary>
    internal static unsafe std.OrgDriveIterator* GetOrgDriveBegin(std.OrgDriveList* list, std.OrgDriveIterator* iterator)
    {
        InitOrgDriveIterator(iterator, (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 12), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Cursor at one past the last ORG-drive element, bound to list.
    /// </summary>
    internal static unsafe std.OrgDriveIterator* GetOrgDriveEnd(std.OrgDriveList* list, std.OrgDriveIterator* iterator)
    {
        InitOrgDriveIterator(iterator, (Instructions.axis.ORGDriveInfo.Single*)*(int*)((nint)list + 16), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Four-case assignment for the abort array, whose elements are 212 bytes. It follows the same
    /// order as the drive arrays but uses the Abort range and storage helpers.
    /// </summary>
    internal static unsafe std.AbortList* AssignAbortList(std.AbortList* list, std.AbortList* _Right)
    {
        std.AbortList* result;
        if (list == _Right)
        {
            result = list;
        }
        else if (AbortSize(_Right) == 0)
        {
            ClearAbortList(list);
            result = list;
        }
        else if (AbortSize(_Right) <= AbortSize(list))
        {
            Instructions.axis.AbortInfo.Single* ptr = CopyAbortRange(*(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)list + 12));
            // After the surplus is erased, the end is recomputed with 212-byte elements. For
            // example, a source of 3 sets the end to first + 636.
            EraseAbortRange(list, ptr, (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 16));
            *(int*)((nint)list + 16) = *(int*)((nint)list + 12) + (int)AbortSize(_Right) * 212;
            result = list;
        }
        else if (AbortSize(_Right) <= AbortCapacity(list))
        {
            // The split point is _Right's first + size(list) × 212. For example, list size 2 gives
            // an offset of 424.
            Instructions.axis.AbortInfo.Single* ptr2 = (Instructions.axis.AbortInfo.Single*)(*(int*)((nint)_Right + 12) + (int)(AbortSize(list) * 212u));
            CopyAbortRange(*(int*)((nint)_Right + 12), ptr2, *(int*)((nint)list + 12));
            *(int*)((nint)list + 16) = (int)FindAbortInRange(list, ptr2, (Instructions.axis.AbortInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 16));
            result = list;
        }
        else
        {
            if (*(int*)((nint)list + 12) != 0)
            {
                EraseAbortRange(list, (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 12), (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 16));
                // The freed count is (storage end − first) / 212. A block of 1060 bytes, for
                // example, is returned as 5 slots.
                DeallocateAbort((std.AbortHolder*)((nint)list + 8), (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 12), (uint)((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 212));
            }
            // ReserveIlStorage reserves space for the new contents, and the end pointer is set
            // only when it returns true.
            if (ReserveIlStorage(list, AbortSize(_Right)))
            {
                *(int*)((nint)list + 16) = (int)FindAbortInRange(list, (Instructions.axis.AbortInfo.Single*)*(int*)((nint)_Right + 12), (Instructions.axis.AbortInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 12));
            }
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Cursor at the first abort element, bound to list.
    /// </summary>
    internal static unsafe std.AbortIterator* GetAbortBegin(std.AbortList* list, std.AbortIterator* iterator)
    {
        InitAbortIterator(iterator, (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 12), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Cursor at one past the last abort element, bound to list.
    /// </summary>
    internal static unsafe std.AbortIterator* GetAbortEnd(std.AbortList* list, std.AbortIterator* iterator)
    {
        InitAbortIterator(iterator, (Instructions.axis.AbortInfo.Single*)*(int*)((nint)list + 16), (std._Container_base_aux*)list);
        return iterator;
    }

    /// <summary>
    /// Four-case assignment for the flow-operation array, whose elements are 36 bytes. The storage
    /// at offset 8 is handled as a FlowOperationHolder even though the header type is
    /// FlowListHolder.
    /// </summary>
    internal static unsafe std.FlowListHolder* AssignFlowOperationList(std.FlowListHolder* list, std.FlowListHolder* _Right)
    {
        std.FlowListHolder* result;
        if (list == _Right)
        {
            result = list;
        }
        else if (FlowOperationSize(_Right) == 0)
        {
            ClearFlowOperationList(list);
            result = list;
        }
        else if (FlowOperationSize(_Right) <= FlowOperationSize(list))
        {
            Instructions.other.FlowOperationInfo.Single* ptr = CopyFlowOperationRange(*(int*)((nint)_Right + 12), *(int*)((nint)_Right + 16), *(int*)((nint)list + 12));
            // Truncation case with 36-byte elements: for example, a source of 4 sets the end to
            // first + 144.
            DestroyFlowOperationRange(list, ptr, (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)list + 16));
            *(int*)((nint)list + 16) = *(int*)((nint)list + 12) + (int)FlowOperationSize(_Right) * 36;
            result = list;
        }
        else if (FlowOperationSize(_Right) <= FlowOperationCapacity(list))
        {
            // For example, list size 3 puts the split at _Right's first + 108. The rest of the
            // source goes through LocateFlowOperation, whose result becomes the new end.
            Instructions.other.FlowOperationInfo.Single* ptr2 = (Instructions.other.FlowOperationInfo.Single*)(*(int*)((nint)_Right + 12) + (int)(FlowOperationSize(list) * 36u));
            CopyFlowOperationRange(*(int*)((nint)_Right + 12), ptr2, *(int*)((nint)list + 12));
            *(int*)((nint)list + 16) = (int)LocateFlowOperation(list, ptr2, (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)list + 16));
            result = list;
        }
        else
        {
            if (*(int*)((nint)list + 12) != 0)
            {
                DestroyFlowOperationRange(list, (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)list + 12), (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)list + 16));
                DeallocateFlowOperation((std.FlowOperationHolder*)((nint)list + 8), (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)list + 12), (uint)((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 36));
            }
            // The end pointer is updated only when ReserveFlowOperationStorage returns true.
            if (ReserveFlowOperationStorage(list, FlowOperationSize(_Right)))
            {
                *(int*)((nint)list + 16) = (int)LocateFlowOperation(list, (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)_Right + 12), (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)_Right + 16), (Instructions.other.FlowOperationInfo.Single*)*(int*)((nint)list + 12));
            }
            result = list;
        }
        return result;
    }

    /// <summary>
    /// Returns the address of the element under the cursor, not a copy. The range check is done by
    /// DerefJogDriveCursor via ReadJogDriveValue.
    /// </summary>
    internal static unsafe Instructions.axis.JogDriveInfo.Single* GetJogDriveValue(std.JogDriveIterator* iterator)
    {
        return ReadJogDriveValue(iterator);
    }

    /// <summary>
    /// Advances the cursor in place by one element and returns the same pointer. The bounds checks
    /// are in IncrementJogDriveCursor.
    /// </summary>
    internal static unsafe std.JogDriveIterator* StepJogDriveIterator(std.JogDriveIterator* iterator)
    {
        IncrementJogDriveCursor((std.JogDriveCursor*)iterator);
        return iterator;
    }

    /// <summary>
    /// Negation of JogDriveIteratorEquals, so it inherits that method's checks. The result is
    /// marshalled as a one-byte value. A walk from GetJogDriveBegin continues while this is true
    /// against GetJogDriveEnd.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JogDriveIteratorNotEquals(std.JogDriveCursor* iterator, std.JogDriveCursor* _Right)
    {
        return !JogDriveIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Returns the inch-drive element address under the cursor, after the checks done by
    /// InchDriveIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.InchDriveInfo.Single* GetInchDriveValue(std.InchDriveIterator* iterator)
    {
        return ReadInchDriveValue(iterator);
    }

    /// <summary>
    /// Steps the inch-drive cursor in place and returns it for chaining.
    /// </summary>
    internal static unsafe std.InchDriveIterator* StepInchDriveIterator(std.InchDriveIterator* iterator)
    {
        IncrementInchDriveCursor((std.InchDriveCursor*)iterator);
        return iterator;
    }

    /// <summary>
    /// True when the two inch-drive cursors hold different pointers, after the validity checks in
    /// InchDriveIteratorEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InchDriveIteratorNotEquals(std.InchDriveCursor* iterator, std.InchDriveCursor* _Right)
    {
        return !InchDriveIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Returns the ABS-drive element address under the cursor through ABSDriveIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.ABSDriveInfo.Single* GetAbsDriveValue(std.AbsDriveIterator* iterator)
    {
        return ReadAbsDriveValue(iterator);
    }

    /// <summary>
    /// Steps the ABS-drive cursor by one element in place.
    /// </summary>
    internal static unsafe std.AbsDriveIterator* StepAbsDriveIterator(std.AbsDriveIterator* iterator)
    {
        IncrementAbsDriveCursor((std.AbsDriveCursor*)iterator);
        return iterator;
    }

    /// <summary>
    /// Inequality test for ABS-drive cursors, built on AbsDriveIteratorEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbsDriveIteratorNotEquals(std.AbsDriveCursor* iterator, std.AbsDriveCursor* _Right)
    {
        return !AbsDriveIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Returns the ORG-drive element address under the cursor through ORGDriveIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.ORGDriveInfo.Single* GetOrgDriveValue(std.OrgDriveIterator* iterator)
    {
        return ReadOrgDriveValue(iterator);
    }

    /// <summary>
    /// Steps the ORG-drive cursor by one element in place.
    /// </summary>
    internal static unsafe std.OrgDriveIterator* StepOrgDriveIterator(std.OrgDriveIterator* iterator)
    {
        IncrementOrgDriveCursor((std.OrgDriveCursor*)iterator);
        return iterator;
    }

    /// <summary>
    /// Inequality test for ORG-drive cursors, built on OrgDriveIteratorEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OrgDriveIteratorNotEquals(std.OrgDriveCursor* iterator, std.OrgDriveCursor* _Right)
    {
        return !OrgDriveIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Returns the abort element address under the cursor through AbortIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.AbortInfo.Single* GetAbortValue(std.AbortIterator* iterator)
    {
        return ReadAbortValue(iterator);
    }

    /// <summary>
    /// Steps the abort cursor by one 212-byte element in place.
    /// </summary>
    internal static unsafe std.AbortIterator* StepAbortIterator(std.AbortIterator* iterator)
    {
        IncrementAbortCursor((std.AbortCursor*)iterator);
        return iterator;
    }

    /// <summary>
    /// Inequality test for abort cursors, built on AbortIteratorEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortIteratorNotEquals(std.AbortCursor* iterator, std.AbortCursor* _Right)
    {
        return !AbortIteratorEquals(iterator, _Right);
    }

    /// <summary>
    /// Counts whole 572-byte slots between first (offset 12) and the storage end (offset 20),
    /// returning 0 when no block exists. For example, a storage end 3432 bytes past first gives 6.
    /// </summary>
    internal static unsafe uint JogDriveCapacity(std.JogDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 12) != 0) ? ((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572) : 0);
    }

    /// <summary>
    /// Has no zero check: a header with both pointers zero gives 0 / 572 = 0. For example, pointers
    /// 1716 bytes apart give a size of 3.
    /// </summary>
    internal static unsafe uint JogDriveSize(std.JogDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 16) - *(int*)((nint)list + 12)) / 572);
    }

    /// <summary>
    /// Inch-drive capacity in 572-byte slots; it is 0 while no block is allocated.
    /// </summary>
    internal static unsafe uint InchDriveCapacity(std.InchDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 12) != 0) ? ((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572) : 0);
    }

    /// <summary>
    /// Inch-drive size: the distance from first to last divided by 572.
    /// </summary>
    internal static unsafe uint InchDriveSize(std.InchDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 16) - *(int*)((nint)list + 12)) / 572);
    }

    /// <summary>
    /// ABS-drive capacity in 572-byte slots; it is 0 while no block is allocated.
    /// </summary>
    internal static unsafe uint AbsDriveCapacity(std.AbsDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 12) != 0) ? ((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572) : 0);
    }

    /// <summary>
    /// ABS-drive size: the distance from first to last divided by 572.
    /// </summary>
    internal static unsafe uint AbsDriveSize(std.AbsDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 16) - *(int*)((nint)list + 12)) / 572);
    }

    /// <summary>
    /// ORG-drive capacity in 572-byte slots; it is 0 while no block is allocated.
    /// </summary>
    internal static unsafe uint OrgDriveCapacity(std.OrgDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 12) != 0) ? ((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 572) : 0);
    }

    /// <summary>
    /// ORG-drive size: the distance from first to last divided by 572.
    /// </summary>
    internal static unsafe uint OrgDriveSize(std.OrgDriveList* list)
    {
        return (uint)((*(int*)((nint)list + 16) - *(int*)((nint)list + 12)) / 572);
    }

    /// <summary>
    /// Abort capacity in 212-byte slots. For example, 848 bytes of storage gives 4.
    /// </summary>
    internal static unsafe uint AbortCapacity(std.AbortList* list)
    {
        return (uint)((*(int*)((nint)list + 12) != 0) ? ((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 212) : 0);
    }

    /// <summary>
    /// Abort size: the distance from first to last divided by 212. For example, 636 bytes gives 3.
    /// </summary>
    internal static unsafe uint AbortSize(std.AbortList* list)
    {
        return (uint)((*(int*)((nint)list + 16) - *(int*)((nint)list + 12)) / 212);
    }

    /// <summary>
    /// Flow-operation capacity in 36-byte slots. For example, 360 bytes gives 10.
    /// </summary>
    internal static unsafe uint FlowOperationCapacity(std.FlowListHolder* list)
    {
        return (uint)((*(int*)((nint)list + 12) != 0) ? ((*(int*)((nint)list + 20) - *(int*)((nint)list + 12)) / 36) : 0);
    }

    /// <summary>
    /// Flow-operation size: the distance from first to last divided by 36.
    /// </summary>
    internal static unsafe uint FlowOperationSize(std.FlowListHolder* list)
    {
        return (uint)((*(int*)((nint)list + 16) - *(int*)((nint)list + 12)) / 36);
    }

    /// <summary>
    /// Fills the caller-supplied iterator through ConstructJogDriveIterator and returns that same
    /// pointer, so the Begin/End helpers can return it directly.
    /// </summary>
    internal static unsafe std.JogDriveIterator* InitJogDriveIterator(std.JogDriveIterator* iterator, Instructions.axis.JogDriveInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
    {
        ConstructJogDriveIterator((std.JogDriveCursor*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Reinterprets the iterator as its cursor and dereferences it with the end check in
    /// DerefJogDriveCursor.
    /// </summary>
    internal static unsafe Instructions.axis.JogDriveInfo.Single* ReadJogDriveValue(std.JogDriveIterator* iterator)
    {
        return DerefJogDriveCursor((std.JogDriveCursor*)iterator);
    }

    /// <summary>
    /// Steps a jog-drive cursor by 572 bytes. Before that, it reports through
    /// _invalid_parameter_noinfo if the cursor is not valid or already sits at or past its
    /// container's end pointer.
    /// </summary>
    internal static unsafe std.JogDriveCursor* IncrementJogDriveCursor(std.JogDriveCursor* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        // The unsigned comparison against the container's offset 16 lets a cursor on the last
        // element move to end, but flags a step taken from end.
        if ((uint)(*(int*)((nint)iterator + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = *(int*)((nint)iterator + 4) + 572;
        return iterator;
    }

    /// <summary>
    /// Reports a cursor that is not valid, or a pair that IteratorEquals rejects, before comparing
    /// only the element pointers stored at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool JogDriveIteratorEquals(std.JogDriveCursor* iterator, std.JogDriveCursor* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Fills the caller's inch-drive iterator through ConstructInchDriveIterator and returns it.
    /// </summary>
    internal static unsafe std.InchDriveIterator* InitInchDriveIterator(std.InchDriveIterator* iterator, Instructions.axis.InchDriveInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
    {
        ConstructInchDriveIterator((std.InchDriveCursor*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Dereferences the inch-drive cursor through InchDriveIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.InchDriveInfo.Single* ReadInchDriveValue(std.InchDriveIterator* iterator)
    {
        return InchDriveIteratorCurrent((std.InchDriveCursor*)iterator);
    }

    /// <summary>
    /// Same checks as IncrementJogDriveCursor, then advances by the 572-byte element size.
    /// </summary>
    internal static unsafe std.InchDriveCursor* IncrementInchDriveCursor(std.InchDriveCursor* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        // A cursor equal to the container's end pointer cannot be stepped further.
        if ((uint)(*(int*)((nint)iterator + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = *(int*)((nint)iterator + 4) + 572;
        return iterator;
    }

    /// <summary>
    /// Validates the inch-drive cursor and the pairing through IteratorEquals, then compares the
    /// pointers at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool InchDriveIteratorEquals(std.InchDriveCursor* iterator, std.InchDriveCursor* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Fills the caller's ABS-drive iterator through ConstructABSDriveIterator and returns it.
    /// </summary>
    internal static unsafe std.AbsDriveIterator* InitAbsDriveIterator(std.AbsDriveIterator* iterator, Instructions.axis.ABSDriveInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
    {
        ConstructABSDriveIterator((std.AbsDriveCursor*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Dereferences the ABS-drive cursor through ABSDriveIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.ABSDriveInfo.Single* ReadAbsDriveValue(std.AbsDriveIterator* iterator)
    {
        return ABSDriveIteratorCurrent((std.AbsDriveCursor*)iterator);
    }

    /// <summary>
    /// Checks validity and the end bound, then advances the ABS-drive cursor by 572 bytes.
    /// </summary>
    internal static unsafe std.AbsDriveCursor* IncrementAbsDriveCursor(std.AbsDriveCursor* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)iterator + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = *(int*)((nint)iterator + 4) + 572;
        return iterator;
    }

    /// <summary>
    /// Validates the ABS-drive cursor and the pairing, then compares the stored element pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbsDriveIteratorEquals(std.AbsDriveCursor* iterator, std.AbsDriveCursor* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Fills the caller's ORG-drive iterator through ConstructORGDriveIterator and returns it.
    /// </summary>
    internal static unsafe std.OrgDriveIterator* InitOrgDriveIterator(std.OrgDriveIterator* iterator, Instructions.axis.ORGDriveInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
    {
        ConstructORGDriveIterator((std.OrgDriveCursor*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Dereferences the ORG-drive cursor through ORGDriveIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.ORGDriveInfo.Single* ReadOrgDriveValue(std.OrgDriveIterator* iterator)
    {
        return ORGDriveIteratorCurrent((std.OrgDriveCursor*)iterator);
    }

    /// <summary>
    /// Checks validity and the end bound, then advances the ORG-drive cursor by 572 bytes.
    /// </summary>
    internal static unsafe std.OrgDriveCursor* IncrementOrgDriveCursor(std.OrgDriveCursor* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)iterator + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = *(int*)((nint)iterator + 4) + 572;
        return iterator;
    }

    /// <summary>
    /// Validates the ORG-drive cursor and the pairing, then compares the stored element pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool OrgDriveIteratorEquals(std.OrgDriveCursor* iterator, std.OrgDriveCursor* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Fills the caller's abort iterator through ConstructAbortIterator and returns it.
    /// </summary>
    internal static unsafe std.AbortIterator* InitAbortIterator(std.AbortIterator* iterator, Instructions.axis.AbortInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
    {
        ConstructAbortIterator((std.AbortCursor*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Dereferences the abort cursor through AbortIteratorCurrent.
    /// </summary>
    internal static unsafe Instructions.axis.AbortInfo.Single* ReadAbortValue(std.AbortIterator* iterator)
    {
        return AbortIteratorCurrent((std.AbortCursor*)iterator);
    }

    /// <summary>
    /// Same checks as the drive cursors, but the step is the 212-byte abort element. For example,
    /// three steps from 2000 reach 2636.
    /// </summary>
    internal static unsafe std.AbortCursor* IncrementAbortCursor(std.AbortCursor* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)iterator + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = *(int*)((nint)iterator + 4) + 212;
        return iterator;
    }

    /// <summary>
    /// Validates the abort cursor and the pairing, then compares the pointers at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AbortIteratorEquals(std.AbortCursor* iterator, std.AbortCursor* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4);
    }

    /// <summary>
    /// Resets the cursor, then requires a non-null container and a pointer between its first and
    /// end pointers, inclusive at both ends. It binds the cursor to the container and stores the
    /// pointer at offset 4 as a 32-bit int.
    /// </summary>
    internal static unsafe std.JogDriveCursor* ConstructJogDriveIterator(std.JogDriveCursor* iterator, Instructions.axis.JogDriveInfo.Single* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetRangeIteratorA((std.RangeIteratorBase*)iterator);
        // A _Ptr equal to the end pointer at offset 16 passes this test, which GetJogDriveEnd
        // depends on. One element past end, such as end + 572, is reported.
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)(nint)_Ptr || (nuint)(nint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16)))
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(int*)((nint)iterator + 4) = (int)_Ptr;
        return iterator;
    }

    /// <summary>
    /// Unlike construction, dereferencing excludes the end position: a pointer equal to the
    /// container's offset 16 is reported before the stored address at offset 4 is returned as the
    /// element pointer.
    /// </summary>
    internal static unsafe Instructions.axis.JogDriveInfo.Single* DerefJogDriveCursor(std.JogDriveCursor* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }
        if ((uint)(*(int*)((nint)iterator + 4)) >= (uint)(*(int*)((nint)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)))
        {
            _invalid_parameter_noinfo();
        }
        return (Instructions.axis.JogDriveInfo.Single*)*(int*)((nint)iterator + 4);
    }
}
