/*
 * Raw-pointer helpers work on native object layouts, with one managed filter over breakpoint
 * records. Reference-count handles keep a pointer at offset 0 and a counter pointer at offset 4;
 * they are copied, assigned, swapped, locked and released by handing a non-null counter to gmq,
 * gms, gmt, gmu or gmr. Three-pointer buffers keep an allocator at offset 8 and first, last and
 * end pointers at offsets 12, 16 and 20, with elements 8 or 28 bytes wide. The Reserve methods
 * expect an object that owns no storage, and the Clear methods return an object to that state.
 * Checked iterators store a position at offset 4, are bound to a buffer whose [first, last] range
 * they must lie in, and are checked again before every read, step or comparison, calling
 * _invalid_parameter_noinfo on failure.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Nothing is copied from source; the target pointer is returned unchanged so the call can be
    /// chained.
    /// </summary>
    [SpecialName]
    internal static unsafe std._Container_base_aux* CopyContainerBase(std._Container_base_aux* target, std._Container_base_aux* source)
    {
        return target;
    }

    /// <summary>
    /// Returns whatever pcp yields for the part of the error object shown below;
    /// RuntimeErrorMessage reads the same place, so both error layouts are treated alike.
    /// </summary>
    internal static unsafe sbyte* LogicErrorMessage(std.logic_error* error)
    {
        // The message is read from the object at byte offset 12.
        var result = pcp((std.ArgBase*)((byte*)error + 12));
        return result;
    }

    internal static unsafe sbyte* RuntimeErrorMessage(std.runtime_error* error)
    {
        // Same offset-12 read as LogicErrorMessage.
        var result = pcp((std.ArgBase*)((byte*)error + 12));
        return result;
    }

    /// <summary>
    /// Writes a null counter without passing the old one to gms, so any count the handle held is
    /// dropped untouched; this suits only fresh memory or a handle already released.
    /// </summary>
    internal static unsafe boost.detail.shared_count* ResetSharedCount(boost.detail.shared_count* count)
    {
        *(boost.detail.sp_counted_base**)count = null;
        return count;
    }

    /// <summary>
    /// The counter field is not cleared after gms, so a second call on the same handle passes the
    /// same counter to gms again; the handle is treated as dead afterwards.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* count)
    {
        // A null counter marks an empty handle, so there is nothing to pass to gms and the call is
        // skipped.
        boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)count;

        if (counter != null)
        {
            gms(counter);
        }
    }

    /// <summary>
    /// The target's previous counter is overwritten without going to gms, so target must not
    /// already own a count; AssignSharedCount handles a live target.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.detail.shared_count* CopySharedCount(boost.detail.shared_count* count, boost.detail.shared_count* r)
    {
        // The counter is copied first and only then passed to gmq, and only when non-null; a
        // handle with a null counter is empty and owns nothing.
        boost.detail.sp_counted_base** counter = (boost.detail.sp_counted_base**)count;
        *counter = *(boost.detail.sp_counted_base**)r;

        if (*counter != null)
        {
            gmq(*counter);
        }

        return count;
    }

    /// <summary>
    /// Unlike CopySharedCount, the old counter in count is released, so count must already hold a
    /// valid or null counter.
    /// </summary>
    internal static unsafe boost.detail.shared_count* AssignSharedCount(boost.detail.shared_count* count, boost.detail.shared_count* r)
    {
        boost.detail.sp_counted_base** counter = (boost.detail.sp_counted_base**)count;
        boost.detail.sp_counted_base* tmp = *(boost.detail.sp_counted_base**)r;

        // Equal counters mean both handles already share one count, so nothing changes; this also
        // makes self-assignment a no-op instead of releasing a count that is about to be kept.
        if (tmp != *counter)
        {
            // The new counter is passed to gmq before the old one goes to gms, so that if both
            // belong to the same object the object is never seen with a zero count in between.
            if (tmp != null)
            {
                gmq(tmp);
            }

            if (*counter != null)
            {
                gms(*counter);
            }

            *counter = tmp;
        }

        return count;
    }

    /// <summary>
    /// Any two initialized handles work, including the same handle twice, where the three writes
    /// leave it unchanged.
    /// </summary>
    internal static unsafe void SwapSharedCount(boost.detail.shared_count* count, boost.detail.shared_count* r)
    {
        // A swap only exchanges the two counter pointers; neither count is touched, since both
        // handles still exist afterwards.
        boost.detail.sp_counted_base* tmp = *(boost.detail.sp_counted_base**)r;
        *(boost.detail.sp_counted_base**)r = *(boost.detail.sp_counted_base**)count;
        *(boost.detail.sp_counted_base**)count = tmp;
    }

    /// <summary>
    /// Only the pointer is tested; the counter itself is never read, so a non-null counter is
    /// reported as false whatever it holds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSharedCountZero(boost.detail.shared_count* count)
    {
        // An empty shared count is one whose counter pointer is null.
        var result = *(boost.detail.sp_counted_base**)count == null ? true : false;
        return result;
    }

    /// <summary>
    /// Mirrors CopySharedCount but hands the counter to gmt; the target's old counter is
    /// overwritten without release, so target must not own one.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.detail.weak_count* CopyWeakCount(boost.detail.weak_count* count, boost.detail.weak_count* r)
    {
        boost.detail.sp_counted_base** counter = (boost.detail.sp_counted_base**)count;
        *counter = *(boost.detail.sp_counted_base**)r;

        if (*counter != null)
        {
            gmt(*counter);
        }

        return count;
    }

    /// <summary>
    /// Weak counterpart of ReleaseSharedCount using gmu; the field is left as is, so the handle
    /// must not be released twice.
    /// </summary>
    internal static unsafe void ReleaseWeakCount(boost.detail.weak_count* count)
    {
        boost.detail.sp_counted_base* counter = *(boost.detail.sp_counted_base**)count;

        if (counter != null)
        {
            gmu(counter);
        }
    }

    /// <summary>
    /// The object is handed to pct, viewed as its std.exception base; nothing else happens here.
    /// </summary>
    internal static unsafe void ThrowBadWeakPtr(boost.bad_weak_ptr* error)
    {
        pct((std.exception*)error);
    }

    /// <summary>
    /// The weak handle r is only read, never changed, and tag is not read at all; count's old
    /// counter is overwritten without release, so count must be empty beforehand. Callers can test
    /// the result with IsSharedCountZero to learn whether a counter was kept.
    /// </summary>
    internal static unsafe boost.detail.shared_count* LockSharedCount(boost.detail.shared_count* count, boost.detail.weak_count* r, boost.detail.sp_nothrow_tag tag)
    {
        boost.detail.sp_counted_base** counter = (boost.detail.sp_counted_base**)count;
        *counter = *(boost.detail.sp_counted_base**)r;

        // When gmr reports false for a non-null counter, the result is left empty (null counter)
        // rather than holding that counter; no exception is thrown, which is what the nothrow tag
        // asks for.
        if (*counter != null && !gmr(*counter))
        {
            *counter = null;
        }

        return count;
    }

    /// <summary>
    /// Copies exactly the first 4 bytes of the source as one int.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.serialization.version_type* CopyVersionType(boost.serialization.version_type* target, boost.serialization.version_type* t_)
    {
        *(int*)target = *(int*)t_;
        return target;
    }

    /// <summary>
    /// The object is handed to pco as an ArgBase; nothing else is done.
    /// </summary>
    internal static unsafe void DisposeTextBox(draol.Instructions.PartDesign.TextBox* textBox)
    {
        pco((std.ArgBase*)textBox);
    }

    /// <summary>
    /// Only the IniValue at offset 4 goes to gnf; the byte at offset 0 needs no cleanup.
    /// </summary>
    internal static unsafe void DisposeSingleInMulti(draol.Instructions.axis.detail.SingleInMulti* value)
    {
        gnf((draol.Instructions.IniValue*)((byte*)value + 4));
    }

    /// <summary>
    /// The byte at offset 0 is copied directly and the IniValue at offset 4 through gng; bytes 1 to
    /// 3 are not copied.
    /// </summary>
    [SpecialName]
    internal static unsafe draol.Instructions.axis.detail.SingleInMulti* CopySingleInMulti(draol.Instructions.axis.detail.SingleInMulti* target, draol.Instructions.axis.detail.SingleInMulti* source)
    {
        *(byte*)target = *(byte*)source;
        gng((draol.Instructions.IniValue*)((byte*)target + 4), (draol.Instructions.IniValue*)((byte*)source + 4));
        return target;
    }

    /// <summary>
    /// Passes arg together with the IniValue at offset 84 of the operation to pdj.
    /// </summary>
    internal static unsafe void ApplyEditInput(draol.Instructions.operation.OperationInfo* operation, draol.Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (draol.Instructions.IniValue*)((byte*)operation + 84));
    }

    /// <summary>
    /// Only the count is released; the element pointer at offset 0 is left in place.
    /// </summary>
    internal static unsafe void ReleaseFhCount(boost.ElementPointer* pointer)
    {
        // Handles of this layout keep the element pointer at offset 0 and the shared count at
        // offset 4.
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    /// <summary>
    /// Weak version of CopyFh; the target's old count is overwritten without release, so target
    /// must not already own one.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.WeakPointerValue* CopyFi(boost.WeakPointerValue* target, boost.WeakPointerValue* source)
    {
        *(void**)target = *(void**)source;
        // The raw pointer at offset 0 is copied directly; only the count at offset 4 takes part in
        // counting.
        CopyWeakCount((boost.detail.weak_count*)((byte*)target + 4), (boost.detail.weak_count*)((byte*)source + 4));
        return target;
    }

    /// <summary>
    /// Releases only the weak count at offset 4; the raw pointer at offset 0 is not touched.
    /// </summary>
    internal static unsafe void ReleaseFiWeakCount(boost.WeakPointerValue* pointer)
    {
        ReleaseWeakCount((boost.detail.weak_count*)((byte*)pointer + 4));
    }

    /// <summary>
    /// ReleaseFjCount, ReleaseFkCount, ReleaseFlCount, ReleaseFmCount, ReleaseFnCount and
    /// ReleaseFoCount all use the same offset-4 layout as ReleaseFhCount.
    /// </summary>
    internal static unsafe void ReleaseFjCount(boost.fj* pointer)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    internal static unsafe void ReleaseFkCount(boost.SharedPointer* pointer)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    /// <summary>
    /// The target's old count is overwritten without release, so target must not already own one.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.ElementPointer* CopyFh(boost.ElementPointer* target, boost.ElementPointer* source)
    {
        *(void**)target = *(void**)source;
        // Copies the element pointer, then shares the count so both handles keep the element
        // alive.
        CopySharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return target;
    }

    /// <summary>
    /// Returns a new list of the breakpoint records for the given flow whose m_parent differs from
    /// m_current, in the order FindBreaks returns them; the source list is not changed and the
    /// result is empty when nothing matches.
    /// </summary>
    internal static List<Core.MessageTransceiver.Data0> FilterBreakData(string uuid)
    {
        // If FindBreaks returned null, reading list1.Count would throw a NullReferenceException
        // before any filtering.
        List<Core.MessageTransceiver.Data0> list1 = Core.EventListener.Instance.GetTransceiver().FindBreaks(uuid);
        List<Core.MessageTransceiver.Data0> list2 = new List<Core.MessageTransceiver.Data0>();

        for (int index = 0; index < list1.Count; index++)
        {
            Core.MessageTransceiver.Data0 data0 = list1[index];
            // Records whose two fields compare equal are dropped; for example, three records where
            // only the second has differing fields give a one-item list.
            if (data0.m_parent != data0.m_current)
            {
                list2.Add(data0);
            }
        }

        return list2;
    }

    internal static unsafe void ReleaseFlCount(boost.PlanarObjectHandle* pointer)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    internal static unsafe void ReleaseFmCount(boost.ConnectorPointer* pointer)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    internal static unsafe void ReleaseFnCount(boost.fn* pointer)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    /// <summary>
    /// Same copy pattern as CopyFh: pointer first, then the shared count at offset 4; the target
    /// must not own a count beforehand.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.fo* CopyFo(boost.fo* target, boost.fo* source)
    {
        *(void**)target = *(void**)source;
        CopySharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return target;
    }

    internal static unsafe void ReleaseFoCount(boost.fo* pointer)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
    }

    /// <summary>
    /// The detail object is handed to gqr and nothing else is done.
    /// </summary>
    internal static unsafe void ReleaseExceptionDetail(boost.exception_detail.fp* detail)
    {
        gqr(detail);
    }

    /// <summary>
    /// SetDuPoint calls SetVecPoint, which calls SetPoint, so x ends up at offset 0 and y at offset
    /// 4 of the same object under all three views.
    /// </summary>
    internal static unsafe draol.@base.MouseEventPosition* SetDuPoint(draol.@base.MouseEventPosition* position, int x, int y)
    {
        SetVecPoint((talvitec.VectorBase*)position, x, y);
        return position;
    }

    /// <summary>
    /// Clears both the element pointer and the count pointer without touching the counter, so it
    /// must only be used on a handle that owns no count.
    /// </summary>
    internal static unsafe boost.ElementPointer* ResetFh(boost.ElementPointer* pointer)
    {
        *(void**)pointer = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)pointer + 4));
        return pointer;
    }

    /// <summary>
    /// Reads the element pointer with no null check; an empty handle gives null, the same field
    /// IsFhNull tests.
    /// </summary>
    internal static unsafe draol.Instructions.Part* GetFhPart(boost.ElementPointer* pointer)
    {
        var result = *(draol.Instructions.Part**)pointer;
        return result;
    }

    /// <summary>
    /// Identical read to GetFhPart.
    /// </summary>
    internal static unsafe draol.Instructions.Part* GetFhPartAlias(boost.ElementPointer* pointer)
    {
        var result = *(draol.Instructions.Part**)pointer;
        return result;
    }

    /// <summary>
    /// Only the element pointer is tested; the count at offset 4 is not looked at.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFhNull(boost.ElementPointer* pointer)
    {
        var result = *(void**)pointer == null ? true : false;
        return result;
    }

    /// <summary>
    /// Builds an iterator at first (offset 12), bound to the container; for an empty container
    /// first equals last, so this iterator equals the end iterator.
    /// </summary>
    internal static unsafe std.gh* GetContainerFirstIterator(std.gg* container, std.gh* iterator)
    {
        InitIterator(iterator, *(boost.WeakPointerValue**)((byte*)container + 12), (std._Container_base_aux*)container);
        return iterator;
    }

    /// <summary>
    /// The end iterator uses last (offset 16), not end of storage (offset 20), so it marks one past
    /// the final element.
    /// </summary>
    internal static unsafe std.gh* GetContainerEndIterator(std.gg* container, std.gh* iterator)
    {
        InitIterator(iterator, *(boost.WeakPointerValue**)((byte*)container + 16), (std._Container_base_aux*)container);
        return iterator;
    }

    internal static unsafe uint GetContainerSize(std.gg* container)
    {
        // Size is (last - first) >> 3 with 8-byte elements; e.g. first 0x1000 and last 0x1040
        // differ by 64 bytes, giving 8 elements. An empty container has first == last and gives 0.
        var result = (uint)(*(int*)((byte*)container + 16) - *(int*)((byte*)container + 12) >> 3);
        return result;
    }

    /// <summary>
    /// When first and last are both null, the subtraction gives 0 and the container counts as
    /// empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsContainerEmpty(std.gg* container)
    {
        var result = GetContainerSize(container) == 0U ? true : false;
        return result;
    }

    /// <summary>
    /// Returns a pointer into the buffer, not a copy, so it stays valid only while the buffer is
    /// not freed or moved.
    /// </summary>
    internal static unsafe boost.WeakPointerValue* GetIteratorValue(std.gi* iterator)
    {
        // Execution continues past _invalid_parameter_noinfo only if that call returns; the next
        // check still runs.
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        // The position is compared unsigned against the container's last pointer at offset 16, so
        // an iterator sitting at end (or past it) fails here; a valid one has already passed the
        // validity and ownership check above.
        if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)gxp((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(boost.WeakPointerValue**)((byte*)iterator + 4);
        return result;
    }

    /// <summary>
    /// The bound check runs before the step, so an iterator can reach end but not go past it. For
    /// example, with first 0x1000 and last 0x1010, it moves 0x1000 to 0x1008 to 0x1010, and a third
    /// advance fails the check.
    /// </summary>
    internal static unsafe std.gi* AdvanceIterator(std.gi* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)gxp((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) += 8;
        return iterator;
    }

    /// <summary>
    /// Inherits all of IteratorEquals' checks, so comparing iterators from different containers
    /// fails the same way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEqual(std.gi* iterator, std.gi* _Right)
    {
        var result = !IteratorEquals(iterator, _Right) ? true : false;
        return result;
    }

    /// <summary>
    /// Reads the pointer at offset 0 with no null check; GetPartInfoAlias performs the same read.
    /// </summary>
    internal static unsafe draol.Instructions.PartInfo* GetPartInfo(boost.SharedPointer* pointer)
    {
        var result = *(draol.Instructions.PartInfo**)pointer;
        return result;
    }

    internal static unsafe draol.Instructions.PartInfo* GetPartInfoAlias(boost.SharedPointer* pointer)
    {
        var result = *(draol.Instructions.PartInfo**)pointer;
        return result;
    }

    /// <summary>
    /// Slot iterators start at first (offset 12) and are bound to slots, the same layout as the
    /// 8-byte containers.
    /// </summary>
    internal static unsafe std.gk* GetFirstSlot(std.gj* slots, std.gk* iterator)
    {
        InitSlotIterator(iterator, *(std.ArgBase**)((byte*)slots + 12), (std._Container_base_aux*)slots);
        return iterator;
    }

    /// <summary>
    /// End position is last (offset 16), one past the final slot.
    /// </summary>
    internal static unsafe std.gk* GetEndSlot(std.gj* slots, std.gk* iterator)
    {
        InitSlotIterator(iterator, *(std.ArgBase**)((byte*)slots + 16), (std._Container_base_aux*)slots);
        return iterator;
    }

    /// <summary>
    /// Same validity and end checks as GetIteratorValue; returns a pointer into the slot buffer.
    /// </summary>
    internal static unsafe std.ArgBase* GetSlotValue(std.gl* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)gxp((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(std.ArgBase**)((byte*)iterator + 4);
        return result;
    }

    /// <summary>
    /// Steps 28 bytes, one slot; for example, 0x2000 becomes 0x201C, and the check before the step
    /// stops an advance from end.
    /// </summary>
    internal static unsafe std.gl* AdvanceSlot(std.gl* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)gxp((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) += 28;
        return iterator;
    }

    /// <summary>
    /// Inherits SlotEquals' checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SlotNotEqual(std.gl* iterator, std.gl* _Right)
    {
        var result = !SlotEquals(iterator, _Right) ? true : false;
        return result;
    }

    /// <summary>
    /// Tests only the pointer at offset 0; the count is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFlNull(boost.PlanarObjectHandle* pointer)
    {
        var result = *(void**)pointer == null ? true : false;
        return result;
    }

    /// <summary>
    /// Node iterators start at first (offset 12) of vector; GetEndNode uses last (offset 16).
    /// </summary>
    internal static unsafe std.go* GetFirstNode(std.Vector* vector, std.go* iterator)
    {
        InitNodeIterator(iterator, *(boost.fo**)((byte*)vector + 12), (std._Container_base_aux*)vector);
        return iterator;
    }

    internal static unsafe std.go* GetEndNode(std.Vector* vector, std.go* iterator)
    {
        InitNodeIterator(iterator, *(boost.fo**)((byte*)vector + 16), (std._Container_base_aux*)vector);
        return iterator;
    }

    /// <summary>
    /// Reads the pointer at offset 0 with no null check.
    /// </summary>
    internal static unsafe draol.core.Repository* GetRepository(boost.fn* pointer)
    {
        var result = *(draol.core.Repository**)pointer;
        return result;
    }

    /// <summary>
    /// Same checks as GetIteratorValue; returns a pointer into the node buffer.
    /// </summary>
    internal static unsafe boost.fo* GetNodeValue(std.gp* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)gxp((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(boost.fo**)((byte*)iterator + 4);
        return result;
    }

    /// <summary>
    /// Steps 8 bytes, the node width, after the same end check as AdvanceIterator.
    /// </summary>
    internal static unsafe std.gp* AdvanceNode(std.gp* iterator)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)*(int*)((byte*)iterator + 4) >= (uint)*(int*)((byte*)gxp((std._Iterator_base_aux*)iterator) + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((byte*)iterator + 4) += 8;
        return iterator;
    }

    /// <summary>
    /// Inherits NodeEquals' checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeNotEqual(std.gp* iterator, std.gp* _Right)
    {
        var result = !NodeEquals(iterator, _Right) ? true : false;
        return result;
    }

    /// <summary>
    /// Reads the entity pointer at offset 0 with no null check.
    /// </summary>
    internal static unsafe draol.core.Entity* GetEntity(boost.fo* pointer)
    {
        var result = *(draol.core.Entity**)pointer;
        return result;
    }

    /// <summary>
    /// DisposeGy, DisposeHc, DisposeHg and DisposeHk each hand their object, cast to another type,
    /// to a different routine and do nothing else.
    /// </summary>
    internal static unsafe void DisposeGy(std.gy* value)
    {
        gqy((std.hn*)value);
    }

    internal static unsafe void DisposeHc(std.hc* value)
    {
        grf((std.ho*)value);
    }

    internal static unsafe void DisposeHg(std.hg* value)
    {
        grr((std.hq*)value);
    }

    internal static unsafe void DisposeHk(std.hk* value)
    {
        grx((std.hs*)value);
    }

    /// <summary>
    /// Forwards to SetPoint on the same address, so x goes to offset 0 and y to offset 4.
    /// </summary>
    internal static unsafe talvitec.VectorBase* SetVecPoint(talvitec.VectorBase* vector, int x, int y)
    {
        SetPoint((talvitec.HitTestPoint*)vector, x, y);
        return vector;
    }

    /// <summary>
    /// Nothing is copied; target is returned as is.
    /// </summary>
    [SpecialName]
    internal static unsafe std.FlowOperationHolder* CopyGr(std.FlowOperationHolder* target, std.FlowOperationHolder* source)
    {
        return target;
    }

    /// <summary>
    /// The argument is not read; calling this has no effect.
    /// </summary>
    internal static unsafe void IgnoreFhPointer(boost.ElementPointer*** pointer)
    {
    }

    /// <summary>
    /// The three pointers are set to null before anything else, so any buffer they held is not
    /// freed here; this must run only on a container that owns no storage yet. A zero capacity
    /// leaves the container empty and returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveContainer(std.gg* container, uint _Capacity)
    {
        boost.WeakPointerValue** first = (boost.WeakPointerValue**)((byte*)container + 12);
        boost.WeakPointerValue** last = (boost.WeakPointerValue**)((byte*)container + 16);
        boost.WeakPointerValue** end = (boost.WeakPointerValue**)((byte*)container + 20);
        *first = null;
        *last = null;
        *end = null;

        if (_Capacity != 0U)
        {
            // Above the allocator's limit gsg is called and no buffer is allocated; the pointers
            // stay null.
            if (GetContainerCapacity(container) < _Capacity)
            {
                gsg();
            }
            else
            {
                *first = AllocateBuffer((std.gv*)((byte*)container + 8), _Capacity);
                *last = *first;
                *end = (boost.WeakPointerValue*)((byte*)*first + (int)_Capacity * 8);
            }

            // True is returned even when gsg ran and nothing was allocated, so the result only
            // says that a nonzero capacity was requested.
            return true;
        }

        return false;
    }

    /// <summary>
    /// Elements in [first, last) are destroyed before the buffer is freed, and the buffer size
    /// passed is the full capacity (end - first), not the element count. Nulling all three
    /// afterwards makes a second call a no-op.
    /// </summary>
    internal static unsafe void ClearContainer(std.gg* container)
    {
        boost.WeakPointerValue** first = (boost.WeakPointerValue**)((byte*)container + 12);
        boost.WeakPointerValue** last = (boost.WeakPointerValue**)((byte*)container + 16);
        boost.WeakPointerValue** end = (boost.WeakPointerValue**)((byte*)container + 20);

        if (*first != null)
        {
            // For example, with first 0x1000, last 0x1010 and end 0x1020, DestroyRange covers 2
            // elements while FreeBuffer is given a count of 4; FreeBuffer ignores that count and
            // deletes the pointer.
            DestroyRange(container, *first, *last);
            FreeBuffer((std.gv*)((byte*)container + 8), *first, (uint)(*(int*)end - *(int*)first >> 3));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.gv* GetAllocator(std.gv* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Nothing is copied; target is returned as is.
    /// </summary>
    [SpecialName]
    internal static unsafe std.gv* CopyAllocator(std.gv* target, std.gv* source)
    {
        return target;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorEquals(std.gi* iterator, std.gi* _Right)
    {
        // Both iterators must be valid and belong to the same container before their positions are
        // compared; otherwise the comparison has no meaning.
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        // Only the positions at offset 4 are compared; for example, begin and end of an empty
        // container both hold first and compare equal.
        var result = *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4) ? true : false;
        return result;
    }

    /// <summary>
    /// Forwards to InitIteratorAt, which carries out the range check and binding.
    /// </summary>
    internal static unsafe std.gh* InitIterator(std.gh* iterator, boost.WeakPointerValue* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitIteratorAt((std.gi*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Works like ReserveContainer but with a 28-byte stride; for example, capacity 3 puts end 84
    /// bytes past first. When the capacity is over the limit, gsn runs instead of an allocation,
    /// and true is still returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveSlots(std.gj* slots, uint _Capacity)
    {
        std.ArgBase** first = (std.ArgBase**)((byte*)slots + 12);
        std.ArgBase** last = (std.ArgBase**)((byte*)slots + 16);
        std.ArgBase** end = (std.ArgBase**)((byte*)slots + 20);
        *first = null;
        *last = null;
        *end = null;

        if (_Capacity != 0U)
        {
            if (GetSlotCapacity(slots) < _Capacity)
            {
                gsn();
            }
            else
            {
                *first = AllocateSlots((std.gz*)((byte*)slots + 8), _Capacity);
                *last = *first;
                *end = (std.ArgBase*)((byte*)*first + (int)_Capacity * 28);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Destroys [first, last) before freeing, then nulls all three pointers, so a second call does
    /// nothing.
    /// </summary>
    internal static unsafe void ClearSlots(std.gj* slots)
    {
        std.ArgBase** first = (std.ArgBase**)((byte*)slots + 12);
        std.ArgBase** last = (std.ArgBase**)((byte*)slots + 16);
        std.ArgBase** end = (std.ArgBase**)((byte*)slots + 20);

        if (*first != null)
        {
            DestroySlotRange(slots, *first, *last);
            // Capacity here is divided by 28, the slot width, not shifted by 3; e.g. 84 bytes
            // gives 3 slots.
            FreeSlotBuffer((std.gz*)((byte*)slots + 8), *first, (uint)((*(int*)end - *(int*)first) / 28));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// Returns its argument unchanged; CopySlotAllocator likewise copies nothing.
    /// </summary>
    internal static unsafe std.gz* GetSlotAllocator(std.gz* allocator)
    {
        return allocator;
    }

    [SpecialName]
    internal static unsafe std.gz* CopySlotAllocator(std.gz* target, std.gz* source)
    {
        return target;
    }

    /// <summary>
    /// Same pattern as IteratorEquals: validity and pairing checks come first, then the offset-4
    /// positions are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool SlotEquals(std.gl* iterator, std.gl* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4) ? true : false;
        return result;
    }

    /// <summary>
    /// Forwards to InitSlotIteratorAt, which carries out the range check.
    /// </summary>
    internal static unsafe std.gk* InitSlotIterator(std.gk* iterator, std.ArgBase* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitSlotIteratorAt((std.gl*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// GetCount spans first to end of storage, while GetCapacityCount spans first to last, the
    /// reverse of what the names suggest.
    /// </summary>
    internal static unsafe uint GetCount(std.gm* items)
    {
        // A null first pointer gives 0 without subtracting; otherwise this measures from first
        // (offset 12) to the end-of-storage pointer at offset 20, in 8-byte elements, e.g. 0x2000
        // to 0x2030 gives 6.
        var result = *(int*)((byte*)items + 12) == 0 ? 0U : (uint)(*(int*)((byte*)items + 20) - *(int*)((byte*)items + 12) >> 3);
        return result;
    }

    /// <summary>
    /// End point at last (offset 16), built through InitPointAt.
    /// </summary>
    internal static unsafe std.hp* GetEndPoint(std.gm* items, std.hp* point)
    {
        InitPointAt(point, *(boost.PlanarObjectHandle**)((byte*)items + 16), (std._Container_base_aux*)items);
        return point;
    }

    /// <summary>
    /// There is no null guard, but two null pointers still give 0.
    /// </summary>
    internal static unsafe uint GetCapacityCount(std.gm* items)
    {
        // Measures from first (offset 12) to last (offset 16) in 8-byte elements.
        var result = (uint)(*(int*)((byte*)items + 16) - *(int*)((byte*)items + 12) >> 3);
        return result;
    }

    /// <summary>
    /// Same scheme as ReserveContainer with 8-byte items; over the limit, gsw runs, the pointers
    /// stay null, and the method returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveItems(std.gm* items, uint _Capacity)
    {
        boost.PlanarObjectHandle** first = (boost.PlanarObjectHandle**)((byte*)items + 12);
        boost.PlanarObjectHandle** last = (boost.PlanarObjectHandle**)((byte*)items + 16);
        boost.PlanarObjectHandle** end = (boost.PlanarObjectHandle**)((byte*)items + 20);
        *first = null;
        *last = null;
        *end = null;

        if (_Capacity != 0U)
        {
            if (GetItemCapacity(items) < _Capacity)
            {
                gsw();
            }
            else
            {
                *first = AllocateItems((std.hd*)((byte*)items + 8), _Capacity);
                *last = *first;
                *end = (boost.PlanarObjectHandle*)((byte*)*first + (int)_Capacity * 8);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Destroys [first, last) through DestroyItemRange, then frees the buffer using the full
    /// capacity (end minus first, shifted by 3) as the count.
    /// </summary>
    internal static unsafe void ClearItems(std.gm* items)
    {
        boost.PlanarObjectHandle** first = (boost.PlanarObjectHandle**)((byte*)items + 12);
        boost.PlanarObjectHandle** last = (boost.PlanarObjectHandle**)((byte*)items + 16);
        boost.PlanarObjectHandle** end = (boost.PlanarObjectHandle**)((byte*)items + 20);

        if (*first != null)
        {
            DestroyItemRange(items, *first, *last);
            FreeItemBuffer((std.hd*)((byte*)items + 8), *first, (uint)(*(int*)end - *(int*)first >> 3));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// gug receives the items allocator at offset 8. A _Count of zero returns _Ptr unchanged, and
    /// _Count * 8U is unsigned, so it wraps for counts above 0x1FFFFFFF.
    /// </summary>
    internal static unsafe boost.PlanarObjectHandle* FillItems(std.gm* items, boost.PlanarObjectHandle* _Ptr, uint _Count, boost.PlanarObjectHandle* _Val)
    {
        gug(_Ptr, _Count, _Val, (std.hd*)((byte*)items + 8));
        // Returns the address just past the filled run: _Count elements of 8 bytes, e.g. 5
        // elements from 0x3000 end at 0x3028.
        return (boost.PlanarObjectHandle*)((byte*)_Ptr + (int)(_Count * 8U));
    }

    /// <summary>
    /// Returns its argument unchanged; CopyItemAllocator likewise copies nothing.
    /// </summary>
    internal static unsafe std.hd* GetItemAllocator(std.hd* allocator)
    {
        return allocator;
    }

    [SpecialName]
    internal static unsafe std.hd* CopyItemAllocator(std.hd* target, std.hd* source)
    {
        return target;
    }

    /// <summary>
    /// The argument is not read; calling this has no effect.
    /// </summary>
    internal static unsafe void IgnoreFmPointer(boost.ConnectorPointer*** pointer)
    {
    }

    /// <summary>
    /// Same scheme as ReserveContainer for 8-byte nodes; over the limit, gtc runs, the pointers
    /// stay null, and the method returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveNodes(std.Vector* vector, uint _Capacity)
    {
        boost.fo** first = (boost.fo**)((byte*)vector + 12);
        boost.fo** last = (boost.fo**)((byte*)vector + 16);
        boost.fo** end = (boost.fo**)((byte*)vector + 20);
        *first = null;
        *last = null;
        *end = null;

        if (_Capacity != 0U)
        {
            if (GetNodeCapacity(vector) < _Capacity)
            {
                gtc();
            }
            else
            {
                *first = AllocateNodes((std.hh*)((byte*)vector + 8), _Capacity);
                *last = *first;
                *end = (boost.fo*)((byte*)*first + (int)_Capacity * 8);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Destroys [first, last) through DestroyNodeRange, frees the buffer using its full capacity,
    /// then nulls all three pointers.
    /// </summary>
    internal static unsafe void ClearNodes(std.Vector* vector)
    {
        boost.fo** first = (boost.fo**)((byte*)vector + 12);
        boost.fo** last = (boost.fo**)((byte*)vector + 16);
        boost.fo** end = (boost.fo**)((byte*)vector + 20);

        if (*first != null)
        {
            DestroyNodeRange(vector, *first, *last);
            FreeNodeBuffer((std.hh*)((byte*)vector + 8), *first, (uint)(*(int*)end - *(int*)first >> 3));
        }

        *first = null;
        *last = null;
        *end = null;
    }

    /// <summary>
    /// Returns its argument unchanged; CopyNodeAllocator likewise copies nothing.
    /// </summary>
    internal static unsafe std.hh* GetNodeAllocator(std.hh* allocator)
    {
        return allocator;
    }

    [SpecialName]
    internal static unsafe std.hh* CopyNodeAllocator(std.hh* target, std.hh* source)
    {
        return target;
    }

    /// <summary>
    /// Same checks and offset-4 comparison as IteratorEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool NodeEquals(std.gp* iterator, std.gp* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        var result = *(int*)((byte*)iterator + 4) == *(int*)((byte*)_Right + 4) ? true : false;
        return result;
    }

    /// <summary>
    /// Forwards to InitNodeIteratorAt, which carries out the range check.
    /// </summary>
    internal static unsafe std.go* InitNodeIterator(std.go* iterator, boost.fo* _Ptr, std._Container_base_aux* _Pvector)
    {
        InitNodeIteratorAt((std.gp*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Writes x as an int at offset 0 and y at offset 4; no other bytes change.
    /// </summary>
    internal static unsafe talvitec.HitTestPoint* SetPoint(talvitec.HitTestPoint* point, int xvalue, int yvalue)
    {
        *(int*)point = xvalue;
        *(int*)((byte*)point + 4) = yvalue;
        return point;
    }

    /// <summary>
    /// The allocator and count are not read; only _Ptr is passed to delete.
    /// </summary>
    internal static unsafe void FreeAuxContainer(std.AllocatorHelper* allocator, std._Aux_cont* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Returns the allocator's element limit from MaxAllocatorElements, not the current capacity;
    /// ReserveContainer compares requests against it.
    /// </summary>
    internal static unsafe uint GetContainerCapacity(std.gg* container)
    {
        var result = MaxAllocatorElements((std.gv*)((byte*)container + 8));
        return result;
    }

    /// <summary>
    /// Hands the range and the allocator at offset 8 to guh.
    /// </summary>
    internal static unsafe void DestroyRange(std.gg* container, boost.WeakPointerValue* _First, boost.WeakPointerValue* _Last)
    {
        guh(_First, _Last, (std.gv*)((byte*)container + 8));
    }

    /// <summary>
    /// The allocator and count are not read; only _Ptr is passed to delete.
    /// </summary>
    internal static unsafe void FreeBuffer(std.gv* allocator, boost.WeakPointerValue* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator argument is not read; guj is called with the count and null.
    /// </summary>
    internal static unsafe boost.WeakPointerValue* AllocateBuffer(std.gv* allocator, uint _Count)
    {
        var result = guj(_Count, null);
        return result;
    }

    internal static unsafe std.gi* InitIteratorAt(std.gi* iterator, boost.WeakPointerValue* _Ptr, std._Container_base_aux* _Pvector)
    {
        // The iterator is reset before validation, so it is already in its reset state if
        // _invalid_parameter_noinfo is reached and returns.
        ResetHw((std.hw*)iterator);

        // The pointer must lie within the container's [first, last] range inclusive, so the end
        // position is accepted but anything beyond it, or a null container, is rejected.
        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            // For example, with first 0x1000 and last 0x1010, a _Ptr of 0x1010 is accepted and
            // 0x1018 is rejected.
            _invalid_parameter_noinfo();
        }

        // The iterator is bound to its container before the position is stored, so later checks
        // can compare it with the container's last pointer.
        BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(boost.WeakPointerValue**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// The slot limit comes from MaxPointerElements on the allocator at offset 8.
    /// </summary>
    internal static unsafe uint GetSlotCapacity(std.gj* slots)
    {
        var result = MaxPointerElements((std.gz*)((byte*)slots + 8));
        return result;
    }

    /// <summary>
    /// Hands the range and the allocator at offset 8 to guk.
    /// </summary>
    internal static unsafe void DestroySlotRange(std.gj* slots, std.ArgBase* _First, std.ArgBase* _Last)
    {
        guk(_First, _Last, (std.gz*)((byte*)slots + 8));
    }

    /// <summary>
    /// Only _Ptr is used and is passed to delete.
    /// </summary>
    internal static unsafe void FreeSlotBuffer(std.gz* allocator, std.ArgBase* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator argument is not read; gum is called with the count and null.
    /// </summary>
    internal static unsafe std.ArgBase* AllocateSlots(std.gz* allocator, uint _Count)
    {
        var result = gum(_Count, null);
        return result;
    }

    /// <summary>
    /// Same reset, range check, bind and store order as InitIteratorAt, for slot positions.
    /// </summary>
    internal static unsafe std.gl* InitSlotIteratorAt(std.gl* iterator, std.ArgBase* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetHx((std.hx*)iterator);

        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(std.ArgBase**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Begin point at first (offset 12), built through InitPointAt.
    /// </summary>
    internal static unsafe std.hp* GetBeginPoint(std.gm* items, std.hp* point)
    {
        InitPointAt(point, *(boost.PlanarObjectHandle**)((byte*)items + 12), (std._Container_base_aux*)items);
        return point;
    }

    /// <summary>
    /// The item limit comes from MaxHeaderElements on the allocator at offset 8.
    /// </summary>
    internal static unsafe uint GetItemCapacity(std.gm* items)
    {
        var result = MaxHeaderElements((std.hd*)((byte*)items + 8));
        return result;
    }

    /// <summary>
    /// Hands the range and the allocator at offset 8 to gun.
    /// </summary>
    internal static unsafe void DestroyItemRange(std.gm* items, boost.PlanarObjectHandle* _First, boost.PlanarObjectHandle* _Last)
    {
        gun(_First, _Last, (std.hd*)((byte*)items + 8));
    }

    /// <summary>
    /// Only _Ptr is used and is passed to delete.
    /// </summary>
    internal static unsafe void FreeItemBuffer(std.hd* allocator, boost.PlanarObjectHandle* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator argument is not read; gus is called with the count and null.
    /// </summary>
    internal static unsafe boost.PlanarObjectHandle* AllocateItems(std.hd* allocator, uint _Count)
    {
        var result = gus(_Count, null);
        return result;
    }

    /// <summary>
    /// The node limit comes from MaxNodeElements on the allocator at offset 8.
    /// </summary>
    internal static unsafe uint GetNodeCapacity(std.Vector* vector)
    {
        var result = MaxNodeElements((std.hh*)((byte*)vector + 8));
        return result;
    }

    /// <summary>
    /// Hands the range and the allocator at offset 8 to gut.
    /// </summary>
    internal static unsafe void DestroyNodeRange(std.Vector* vector, boost.fo* _First, boost.fo* _Last)
    {
        gut(_First, _Last, (std.hh*)((byte*)vector + 8));
    }

    /// <summary>
    /// Only _Ptr is used and is passed to delete.
    /// </summary>
    internal static unsafe void FreeNodeBuffer(std.hh* allocator, boost.fo* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The allocator argument is not read; guv is called with the count and null.
    /// </summary>
    internal static unsafe boost.fo* AllocateNodes(std.hh* allocator, uint _Count)
    {
        var result = guv(_Count, null);
        return result;
    }

    /// <summary>
    /// Same reset, range check, bind and store order as InitIteratorAt, for node positions.
    /// </summary>
    internal static unsafe std.gp* InitNodeIteratorAt(std.gp* iterator, boost.fo* _Ptr, std._Container_base_aux* _Pvector)
    {
        ResetHy((std.hy*)iterator);

        if (_Pvector == null || (uint)*(int*)((byte*)_Pvector + 12) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(boost.fo**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Unlike the other Init helpers, this goes through CreateIteratorAt, so any range checking
    /// happens there.
    /// </summary>
    internal static unsafe std.hp* InitPointAt(std.hp* point, boost.PlanarObjectHandle* _Ptr, std._Container_base_aux* _Pvector)
    {
        CreateIteratorAt((std.es*)point, _Ptr, _Pvector);
        return point;
    }

    /// <summary>
    /// The arithmetic shift floors, so -24 bytes gives -3.
    /// </summary>
    internal static unsafe int IteratorDistance(std.es* iterator, std.es* _Right)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        // The byte difference is shifted by 3 for 8-byte elements, e.g. 24 bytes apart gives 3;
        // the result is negative when this iterator is before _Right.
        var result = *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 3;
        return result;
    }

    /// <summary>
    /// ResetHw calls ResetIa, which calls ResetIteratorBase on the same address.
    /// </summary>
    internal static unsafe std.hw* ResetHw(std.hw* iterator)
    {
        ResetIa((std.ia*)iterator);
        return iterator;
    }

    /// <summary>
    /// Resets through ResetIteratorIb on the same address.
    /// </summary>
    internal static unsafe std.hx* ResetHx(std.hx* iterator)
    {
        ResetIteratorIb((std.ib*)iterator);
        return iterator;
    }

    /// <summary>
    /// Same copy pattern as CopyFh; the target must not own a count beforehand.
    /// </summary>
    [SpecialName]
    internal static unsafe boost.PlanarObjectHandle* CopyFl(boost.PlanarObjectHandle* target, boost.PlanarObjectHandle* source)
    {
        *(void**)target = *(void**)source;
        CopySharedCount((boost.detail.shared_count*)((byte*)target + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return target;
    }

    /// <summary>
    /// Resets through ResetIteratorIc on the same address.
    /// </summary>
    internal static unsafe std.hy* ResetHy(std.hy* iterator)
    {
        ResetIteratorIc((std.ic*)iterator);
        return iterator;
    }

    /// <summary>
    /// Final step of the ResetHw chain; the object is handed to ResetIteratorBase.
    /// </summary>
    internal static unsafe std.ia* ResetIa(std.ia* iterator)
    {
        ResetIteratorBase((std._Iterator_base_aux*)iterator);
        return iterator;
    }
}
