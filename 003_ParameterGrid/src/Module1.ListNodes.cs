/*
 * Gives pointer-level helpers over raw native memory: checked iterators for a doubly linked list
 * of RemoveDocumentArg values and for a tree map, a growable element buffer, pairs of pointer and
 * shared or weak count, integer bounding boxes, and WinForms scroll-bar stepping. Most structures
 * are reached through fixed byte offsets, so the offsets used by one helper must match those used
 * by its partners (for example ListContainer keeps its head node at +20 and its size at +24).
 * Checked iterator helpers first call IsIteratorValid, then compare against a field of the pointer
 * gxp returns, and call _invalid_parameter_noinfo when a check fails.
 */
#pragma warning disable 109


using System;
using System.Windows.Forms;
using std;
using boost;

internal partial class Module1
{
    /// <summary>
    /// Moves the position stored at offset 4 by _Off elements of 8 bytes each, after checking that
    /// the new address lies within the bounds read at offsets 12 and 16 of what gxp returns. For
    /// example, a position of 0x1000 with _Off 2 becomes 0x1010, which must be between those two
    /// bounds. Both comparisons are unsigned, so a negative _Off that goes below the lower bound
    /// fails the second test.
    /// </summary>
    internal static unsafe std.BufferIterator* AdvanceIteratorChecked(std.BufferIterator* a, int _Off) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        // The sum is computed in long and then cast to uint, so the check uses the same 32-bit
        // address that the write below stores.
        if ((uint)(*(int*)((nint)a + 4) + _Off * 8L) > (uint)(*(int*)((nint)gxp((std._Iterator_base_aux*)a) + 16)) || 
        (uint)(*(int*)((nint)a + 4) + _Off * 8L) < (uint)(*(int*)((nint)gxp((std._Iterator_base_aux*)a) + 12)))
          {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) += _Off * 8;
        return a;
    }

    /// <summary>
    /// Wraps IncrementIterator and returns the same iterator, so calls can be chained.
    /// </summary>
    internal static unsafe std.amn.const_iterator* IncrementConstIterator(std.amn.const_iterator* a) {
        IncrementIterator(a);
        return a;
    }

    /// <summary>
    /// Steps the tree position stored at offset 4. A nil node at the current position is reported
    /// as an invalid parameter. If the right link leads to a non-nil node, the position becomes
    /// GetMaxNode of that subtree. Otherwise the loop climbs parent links while the current node is
    /// its parent's right child, and stops at the first ancestor reached from its left side or at a
    /// nil node.
    /// </summary>
    internal static unsafe void IncrementIterator(std.amn.const_iterator* a) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*GetNodeIsNil((std.amt._Node*)*(int*)((nint)a + 4)) != 0) {
            _invalid_parameter_noinfo();
        } else if (*GetNodeIsNil((std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)*(int*)((nint)a + 4))) == 0) {
            *(int*)((nint)a + 4) = (int)GetMaxNode((std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)*(int*)((nint)a + 4)));
        } else {
            // The climb starts from the parent, and the stored position is updated at each step,
            // so the right-link test always compares against the node just left.
            var pn = (std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)*(int*)((nint)a + 4));
            while (*GetNodeIsNil(pn) == 0 && *(int*)((nint)a + 4) == *(int*)GetRightLink(pn)) {
                *(int*)((nint)a + 4) = (int)pn;
                pn = (std.amt._Node*)*(int*)GetParentLink(pn);
            }
            *(int*)((nint)a + 4) = (int)pn;
        }
    }

    /// <summary>
    /// Writes (pig(), pig()) into the first corner and its negation into the second corner at
    /// offset 8. When pig() is positive, the second x is below the first, which IsBoxInverted
    /// reports; ExpandBoxByPoint then replaces both corners with the first point it is given.
    /// </summary>
    internal static unsafe draol.@base.BoundingBox* InflateBox(draol.@base.BoundingBox* a) {
        SetDuPoint((draol.@base.MouseEventPosition*)a, pig(), pig());
        SetDuPoint((draol.@base.MouseEventPosition*)((nint)a + 8), -pig(), -pig());
        return (draol.@base.BoundingBox*)a;
    }

    /// <summary>
    /// Forwards to nic, passing the allocator member found 8 bytes into the ObjectAllocator.
    /// </summary>
    internal static unsafe boost.ElementPointer* UninitCopyWithAllocator(std.ObjectAllocator* a, boost.ElementPointer* _First, boost.ElementPointer* _Last, boost.ElementPointer* _Ptr) {
        return nic(_First, _Last, _Ptr, (std.NativeCell*)((nint)a + 8));
    }

    /// <summary>
    /// Same as UninitCopyWithAllocator but forwards to nie, with the allocator at offset 8.
    /// </summary>
    internal static unsafe boost.ElementPointer* UninitMoveWithAllocator(std.ObjectAllocator* a, boost.ElementPointer* _First, boost.ElementPointer* _Last, boost.ElementPointer* _Ptr) {
        return nie(_First, _Last, _Ptr, (std.NativeCell*)((nint)a + 8));
    }

    internal static unsafe void ReleaseNodeSlot(std.amt._Node** _Ptr) {
    }

    internal static unsafe std.AssignTarget* AssignFromTarget(std.AssignTarget* a, std.NativeValueOne* b) {
        return a;
    }

    internal static unsafe std.AssignTargetAlt* AssignFromAnchor(std.AssignTargetAlt* a, std.NativeValueOne* b) {
        return a;
    }

    internal static unsafe void DestroySimpleNode(std.amt._Node* _Ptr) {
    }

    /// <summary>
    /// Constructs a node pointer in place. AllocateAt with 4 bytes at place returns the slot to
    /// write, and when it returns null the value is not copied. Only the 4-byte pointer value of
    /// _Val is copied, not the node it refers to.
    /// </summary>
    internal static unsafe void AllocateNodePointer(std.amt._Node** _Ptr, std.amt._Node** _Val) {
        void* place = (void*)_Ptr;
        var p = (std.amt._Node**)AllocateAt( 4 , place );
        if (p == null) {
            return;
        }
        *(int*)p = *(int*)_Val;
        return;
    }

    internal static unsafe std.AllocatorHelper* AssignFromHelper(std.AllocatorHelper* a, std.NativeValueOne* b) {
        return a;
    }

    /// <summary>
    /// Returns without calling niq when pe is null. Otherwise niq receives pe first, followed by
    /// ppx and py.
    /// </summary>
    internal static unsafe void NotifyIfNonNull(boost.NativeHandle* ppx, Core.propertylistener__.ModifyFramePropertyCommand* py, boost.ForwardingTarget* pe) {
        if (pe == null) {
            return;
        }
        niq(pe, ppx, py);
    }

    /// <summary>
    /// Delegates to the unchecked form, which reads the element pointer stored in *_It.
    /// </summary>
    internal static unsafe boost.ElementPointer* DereferenceIterator(boost.ElementPointer** _It) {
        return DereferenceUncheckedIterator(_It, default(std._Unchanged_checked_iterator_base_type_tag));
    }

    internal static unsafe std.random_access_iterator_tag* SelectRandomAccessTag(std.random_access_iterator_tag* a, boost.ElementPointer** b, boost.ElementPointer** c) {
        return a;
    }

    /// <summary>
    /// Calls nii on each 8-byte slot in [_First, _Last) with the same _Val. An empty range (_First
    /// == _Last) does nothing. The range length must be a multiple of 8, or the loop never reaches
    /// _Last.
    /// </summary>
    internal static unsafe void FillRange(boost.ElementPointer* _First, boost.ElementPointer* _Last, boost.ElementPointer* _Val) {
        for (; _First != _Last; _First = (boost.ElementPointer*)((nint)_First + 8)) {
            nii(_First, _Val);
        }
    }

    internal static unsafe std._Undefined_move_tag UndefinedMoveTagValue(boost.ElementPointer** a) {
        var a1 = default(std._Undefined_move_tag);
        return a1;
    }

    /// <summary>
    /// Passes the 32-bit value stored 12 bytes into the counted handle to nip.
    /// </summary>
    internal static unsafe void ReleaseCountedHandle(boost.detail.CountedHandle* a) {
        nip(*(int*)((nint)a + 12));
    }

    internal static unsafe void* FindTypedPointer(boost.detail.CountedHandle* a, type_info* p1) {
        var p = (void*)null;
        return p;
    }

    internal static unsafe void DisposeCounted(boost.detail.CountedHandle* a) {
        gxs((boost.detail.sp_counted_base*)a);
    }

    /// <summary>
    /// Swaps both halves of a pointer-and-count pair: the Part pointer at offset 0 and the
    /// shared_count at offset 4. This keeps each pointer with its own count.
    /// </summary>
    internal static unsafe void SwapPartAndCount(boost.ElementPointer* a, boost.ElementPointer* other) {
        SwapPartPointer((draol.apl.Part**)a, (draol.apl.Part**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// The tag argument only selects this overload. The result is the raw pointer read from *_It.
    /// </summary>
    internal static unsafe boost.ElementPointer* DereferenceUncheckedIterator(boost.ElementPointer** _It, std._Unchanged_checked_iterator_base_type_tag p1) {
        return (boost.ElementPointer*)*(int*)_It;
    }

    /// <summary>
    /// Copies element by element from the front, 8 bytes at a time, using nii for each element. It
    /// returns the address just past the last written destination slot. For example, 3 elements
    /// copied to 0x2000 return 0x2018.
    /// </summary>
    internal static unsafe boost.ElementPointer* CopyRangeForward(boost.ElementPointer* _First, boost.ElementPointer* _Last, boost.ElementPointer* _Dest, std.forward_iterator_tag p1, std._Nonscalar_ptr_iterator_tag p2, std._Range_checked_iterator_tag p3) {
        for (; _First != _Last; _First = (boost.ElementPointer*)((nint)_First + 8), _Dest = (boost.ElementPointer*)((nint)_Dest + 8)) {
            nii(_Dest, _First);
        }
        return _Dest;
    }

    /// <summary>
    /// Passes straight through to nic. The tag arguments only select this overload.
    /// </summary>
    internal static unsafe boost.ElementPointer* UninitCopyRange(boost.ElementPointer* _First, boost.ElementPointer* _Last, boost.ElementPointer* _Dest, std.NativeCell* _Al, std._Undefined_move_tag p1, std._Range_checked_iterator_tag p2) {
        return nic(_First, _Last, _Dest, _Al);
    }

    /// <summary>
    /// Swaps the two 32-bit pointer values through a temporary. When both arguments are the same
    /// address, the check skips the writes.
    /// </summary>
    internal static unsafe void SwapPartPointer(draol.apl.Part** _Left, draol.apl.Part** _Right) {
        if (_Left != _Right) {
            var pv = *(int*)_Left;
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = pv;
        }
    }

    /// <summary>
    /// Copies from the back. Each step first moves _Last and _Dest back by 8 and then copies, so a
    /// destination that overlaps the source at higher addresses is written before its source slots
    /// are read. The return value is the lowest destination slot written; for 2 elements ending at
    /// 0x3010 it is 0x3000.
    /// </summary>
    internal static unsafe boost.ElementPointer* CopyRangeBackward(boost.ElementPointer* _First, boost.ElementPointer* _Last, boost.ElementPointer* _Dest, std.forward_iterator_tag p1, std._Nonscalar_ptr_iterator_tag p2, std._Range_checked_iterator_tag p3) {
        while (_First != _Last) {
            _Last = (boost.ElementPointer*)((nint)_Last - 8);
            _Dest = (boost.ElementPointer*)((nint)_Dest - 8);
            nii(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Passes the argument, viewed as its ArgBase, to pcn.
    /// </summary>
    internal static unsafe draol.apl.PartInfo.RemoveDocumentArg* InitRemoveDocumentArg(draol.apl.PartInfo.RemoveDocumentArg* a) {
        pcn((std.ArgBase*)a);
        return a;
    }

    /// <summary>
    /// Passes the argument, viewed as its ArgBase, to pco. DestroyNodeValue uses this for the value
    /// held at offset 8 of each list node.
    /// </summary>
    internal static unsafe void DestroyRemoveDocumentArg(draol.apl.PartInfo.RemoveDocumentArg* a) {
        pco((std.ArgBase*)a);
    }

    internal static unsafe std.ArgBase* ConvertToTaggedBase(std.td.TaggedValue* a) {
        std.ArgBase* a1 = DerefMapIterator((std.td.TaggedBaseValue*)a);
        return a1;
    }

    internal static unsafe std.td.TaggedValue* ReleaseTaggedValue(std.td.TaggedValue* a) {
        IncrementMapIterator((std.td.TaggedBaseValue*)a);
        return a;
    }

    /// <summary>
    /// Builds in b an iterator bound to list a at the node after the head (head-&gt;next). That is
    /// the first element, or the head itself when the list is empty. The list must still have a
    /// head at +20, which ClearList sets to zero.
    /// </summary>
    internal static unsafe std.ListContainer.ListIterator* InsertBeforeNode(std.ListContainer* a, std.ListContainer.ListIterator* b) {
        InitListNodeAt(b, (std.ListStorage._Node*)*(int*)NodeNextPointer((std.ListStorage._Node*)*(int*)((nint)a + 20)), a);
        return b;
    }

    /// <summary>
    /// Builds in b an iterator at the head node itself, the position that GetIteratorValue and
    /// IncrementListIterator refuse to read or pass.
    /// </summary>
    internal static unsafe std.ListContainer.ListIterator* InsertBeforeHead(std.ListContainer* a, std.ListContainer.ListIterator* b) {
        InitListNodeAt(b, (std.ListStorage._Node*)*(int*)((nint)a + 20), a);
        return b;
    }

    /// <summary>
    /// Reads the element count kept at +24. ResetListNodes sets it to zero.
    /// </summary>
    internal static unsafe uint GetListSize(std.ListContainer* a) {
        return (uint)(*(int*)((nint)a + 24));
    }

    /// <summary>
    /// Produces an iterator with a reset base and a null node, not bound to any list.
    /// </summary>
    internal static unsafe std.ListContainer.ListIterator* InitListNode(std.ListContainer.ListIterator* a) {
        InitIterator((std.ListContainer.ListIteratorImpl*)a);
        return a;
    }

    internal static unsafe draol.apl.PartInfo.RemoveDocumentArg* GetNodeValue(std.ListContainer.ListIterator* a) {
        var a1 = GetIteratorValue((std.ListContainer.ListIteratorImpl*)a);
        return a1;
    }

    internal static unsafe std.ListContainer.ListIterator* AdvanceListIterator(std.ListContainer.ListIterator* a) {
        IncrementListIterator((std.ListContainer.ListIteratorImpl*)a);
        return a;
    }

    /// <summary>
    /// Returns the negation of IsEqualIterator, so it calls the same validity checks.
    /// </summary>
    internal static unsafe bool NotEqualsIterator(std.ListContainer.ListIteratorImpl* a, std.ListContainer.ListIteratorImpl* _Right) {
        return !IsEqualIterator(a, _Right) ? 1 != 0 : 0 != 0;
    }

    internal static unsafe void ClearSequence(std.SequenceContainer* a) {
        ClearSequenceBase((std.SequenceBase*)a);
    }

    internal static unsafe void ClearSequenceBase(std.SequenceBase* a) {
        ClearSequenceCore((std.ListStorage*)a);
    }

    internal static unsafe void ClearSequenceCore(std.ListStorage* a) {
        njx((std.ListCore*)a);
    }

    /// <summary>
    /// A node's next link is its first field, so the node address is also the address of its next
    /// slot.
    /// </summary>
    internal static unsafe std.ListStorage._Node** NodeNextPointer(std.ListStorage._Node* _Pnode) {
        return (std.ListStorage._Node**)_Pnode;
    }

    /// <summary>
    /// Frees every element with ResetListNodes, then passes the head's next and prev slots to
    /// DestroyNodeSlots, and then deletes the head node itself. Zeroing +20 afterwards leaves no
    /// head, so a new head is needed before InsertBeforeNode, InsertBeforeHead or ResetListNodes
    /// dereference +20 again.
    /// </summary>
    internal static unsafe void ClearList(std.ListContainer* a) {
        ResetListNodes(a);
        DestroyNodeSlots((std.NodeSlotAllocator*)((nint)a + 12), NodeNextPointer((std.ListStorage._Node*)*(int*)((nint)a + 20)));
        DestroyNodeSlots((std.NodeSlotAllocator*)((nint)a + 12), NodePrevPointer((std.ListStorage._Node*)*(int*)((nint)a + 20)));
        DeallocateNode((std.ListNodeAllocator*)((nint)a + 8), (std.ListStorage._Node*)*(int*)((nint)a + 20), 1);
        *(int*)((nint)a + 20) = 0;
    }

    internal static unsafe std.NativeValueTwo* CopyAllocator(std.NativeValueTwo* a) {
        return a;
    }

    internal static unsafe std.NativeValueTwo* CopyAllocator(std.NativeValueTwo* a, std.NativeValueTwo* p1) {
        return a;
    }

    internal static unsafe std.ListContainer.ListIterator* InitListNodeAt(std.ListContainer.ListIterator* a, std.ListStorage._Node* _Pnode, std.ListContainer* _Plist) {
        InitIteratorAt((std.ListContainer.ListIteratorImpl*)a, _Pnode, _Plist);
        return a;
    }

    /// <summary>
    /// Resets the base part first, then clears the node pointer at offset 4.
    /// </summary>
    internal static unsafe std.ListContainer.ListIteratorImpl* InitIterator(std.ListContainer.ListIteratorImpl* a) {
        InitIteratorBase((std.ListIteratorBase*)a);
        *(int*)((nint)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Returns the address of the value stored in the current node (node + 8). The position is
    /// rejected when it equals the value at offset 20 of what gxp returns, the same offset where
    /// ListContainer keeps its head, because the head carries no element.
    /// </summary>
    internal static unsafe draol.apl.PartInfo.RemoveDocumentArg* GetIteratorValue(std.ListContainer.ListIteratorImpl* a) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)gxp((std._Iterator_base_aux*)a) + 20)) {
            _invalid_parameter_noinfo();
        }
        var a1 = NodeValueAddress((std.ListStorage._Node*)*(int*)((nint)a + 4));
        return a1;
    }

    /// <summary>
    /// Follows the next link of the current node. Stepping from the head position is rejected
    /// before the move.
    /// </summary>
    internal static unsafe std.ListContainer.ListIteratorImpl* IncrementListIterator(std.ListContainer.ListIteratorImpl* a) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)gxp((std._Iterator_base_aux*)a) + 20)) {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)NodeNextPointer((std.ListStorage._Node*)*(int*)((nint)a + 4));
        return a;
    }

    /// <summary>
    /// Requires a valid left iterator, and IteratorEquals must accept the pair. Equality is then
    /// decided only by the node pointers at offset 4.
    /// </summary>
    internal static unsafe bool IsEqualIterator(std.ListContainer.ListIteratorImpl* a, std.ListContainer.ListIteratorImpl* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a) || !IteratorEquals((std._Iterator_base_aux*)a, (std._Iterator_base_aux*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)a + 4) == *(int*)((nint)_Right + 4) ? 1 != 0 : 0 != 0;
    }

    internal static unsafe std.ListIteratorBase* InitIteratorBase(std.ListIteratorBase* a) {
        InitIteratorAux((std.ListIteratorAuxBase*)a);
        return a;
    }

    internal static unsafe std.ListIteratorAuxBase* InitIteratorAux(std.ListIteratorAuxBase* a) {
        ResetIteratorBase((std._Iterator_base_aux*)a);
        return a;
    }

    /// <summary>
    /// The prev link is the second 4-byte field, so it sits at node + 4. The value follows at node
    /// + 8.
    /// </summary>
    internal static unsafe std.ListStorage._Node** NodePrevPointer(std.ListStorage._Node* _Pnode) {
        return (std.ListStorage._Node**)((nint)_Pnode + 4);
    }

    internal static unsafe draol.apl.PartInfo.RemoveDocumentArg* NodeValueAddress(std.ListStorage._Node* _Pnode) {
        return (draol.apl.PartInfo.RemoveDocumentArg*)((nint)_Pnode + 8);
    }

    /// <summary>
    /// Unlinks all elements before freeing them. The first node is saved, the head's next and prev
    /// are pointed back at the head, and the size is set to 0, so the list is already a valid empty
    /// ring. The loop then walks the saved chain until it returns to the head.
    /// </summary>
    internal static unsafe void ResetListNodes(std.ListContainer* a) {
        var _Pnext = (std.ListStorage._Node*)*(int*)NodeNextPointer((std.ListStorage._Node*)*(int*)((nint)a + 20));
        *(int*)NodeNextPointer((std.ListStorage._Node*)*(int*)((nint)a + 20)) = *(int*)((nint)a + 20);
        *(int*)NodePrevPointer((std.ListStorage._Node*)*(int*)((nint)a + 20)) = *(int*)((nint)a + 20);
        *(int*)((nint)a + 24) = 0;
        // The loop ends when the walk comes back to the head, because the last element's next link
        // still points there.
        while ((nint)_Pnext != *(int*)((nint)a + 20)) {
            // The next link is read before the node is freed, since it cannot be read afterwards.
            var _Pnext1 = (std.ListStorage._Node*)*(int*)NodeNextPointer(_Pnext);
            // DestroyNodeStorage only destroys the value, because FreeNode passes flag 0. The node
            // memory is released once, by DeallocateNode on the following line.
            DestroyNodeStorage((std.ListNodeAllocator*)((nint)a + 8), _Pnext);
            DeallocateNode((std.ListNodeAllocator*)((nint)a + 8), _Pnext, 1);
            _Pnext = _Pnext1;
        }
    }

    internal static unsafe void DeallocateNode(std.ListNodeAllocator* a, std.ListStorage._Node* _Ptr, uint p1) {
        delete(_Ptr);
    }

    /// <summary>
    /// Asks nla for _Count nodes, with a second argument of 0.
    /// </summary>
    internal static unsafe std.ListStorage._Node* AllocateNodes(std.ListNodeAllocator* a, uint _Count) {
        var a1 = nla(_Count, 0);
        return a1;
    }

    internal static unsafe void ConstructNodeSlot(std.NodeSlotAllocator* a, std.ListStorage._Node** _Ptr, std.ListStorage._Node** _Val) {
        ConstructNodePointer(_Ptr, _Val);
    }

    internal static unsafe void DestroyNodeSlots(std.NodeSlotAllocator* a, std.ListStorage._Node** _Ptr) {
        ReleaseNodePointer(_Ptr);
    }

    /// <summary>
    /// Stores the node before checking _Plist. A null list is reported as an invalid parameter
    /// before binding.
    /// </summary>
    internal static unsafe std.ListContainer.ListIteratorImpl* InitIteratorAt(std.ListContainer.ListIteratorImpl* a, std.ListStorage._Node* _Pnode, std.ListContainer* _Plist) {
        InitIteratorBase((std.ListIteratorBase*)a);
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((std._Iterator_base_aux*)a, (std._Container_base_aux*)_Plist);
        return a;
    }

    internal static unsafe std.ListStorage._Node* GetIteratorNode(std.ListContainer.ListIteratorImpl* a) {
        return (std.ListStorage._Node*)*(int*)((nint)a + 4);
    }

    /// <summary>
    /// Gets the limit from MaxAllocationCount, using the member at +16 of the list.
    /// </summary>
    internal static unsafe uint GetMaxListSize(std.ListContainer* a) {
        var a1 = MaxAllocationCount((std.NativeValueTwo*)((nint)a + 16));
        return a1;
    }

    internal static unsafe void ConstructRemoveArg(std.NativeValueTwo* a, draol.apl.PartInfo.RemoveDocumentArg* _Ptr, draol.apl.PartInfo.RemoveDocumentArg* _Val) {
        nle(_Ptr, _Val);
    }

    internal static unsafe void DestroyNodeStorage(std.ListNodeAllocator* a, std.ListStorage._Node* _Ptr) {
        FreeNode(_Ptr);
    }

    /// <summary>
    /// Unlike IncrementListIterator, this moves first and checks afterwards. Stepping back onto the
    /// head position, for example from the first element, is the case that gets reported.
    /// </summary>
    internal static unsafe std.ListContainer.ListIteratorImpl* DecrementListIterator(std.ListContainer.ListIteratorImpl* a) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)a + 4) = *(int*)NodePrevPointer((std.ListStorage._Node*)*(int*)((nint)a + 4));
        if (*(int*)((nint)a + 4) == *(int*)((nint)gxp((std._Iterator_base_aux*)a) + 20)) {
            _invalid_parameter_noinfo();
        }
        return a;
    }

    /// <summary>
    /// Returns the larger of 153391689 and 1, which is always 153391689. The NativeValueTwo
    /// argument is not read.
    /// </summary>
    internal static unsafe uint MaxAllocationCount(std.NativeValueTwo* a) {
        var a1 = (uint)(153391689);
        var b1 = (uint)1;
        uint b2;
        if (a1 > b1) {
            b2 = a1;
        }
        else
        {
            b2 = b1;
        }
        
        uint b3;
        b3 = b2;
        
        return b3;
    }

    internal static unsafe std.NodeSlotAllocator* AssignAllocatorAdapter(std.NodeSlotAllocator* a, std.NativeValueTwo* b) {
        return a;
    }

    /// <summary>
    /// Same in-place construction as AllocateNodePointer. Only a non-null slot from AllocateAt
    /// receives the copied pointer value.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.ListStorage._Node** _Ptr, std.ListStorage._Node** _Val) {
        void* place = (void*)_Ptr;
        var p = (std.ListStorage._Node**)AllocateAt( 4 , place );
        if (p == null) {
            return;
        }
        *(int*)p = *(int*)_Val;
        return;
    }

    internal static unsafe void ReleaseNodePointer(std.ListStorage._Node** _Ptr) {
    }

    internal static unsafe std.ListNodeAllocator* AssignNodeAllocator(std.ListNodeAllocator* a, std.NativeValueTwo* b) {
        return a;
    }

    /// <summary>
    /// Flag 0 destroys the node's value but leaves its memory for DeallocateNode to release.
    /// </summary>
    internal static unsafe void FreeNode(std.ListStorage._Node* _Ptr) {
        DestroyNodeAndFree2(_Ptr, 0);
    }

    internal static unsafe std.AllocatorHelper* AssignHelperAllocator(std.AllocatorHelper* a, std.NativeValueTwo* b) {
        return a;
    }

    internal static unsafe draol.apl.PartInfo.RemoveDocumentArg* InitRemoveDocumentArg(draol.apl.PartInfo.RemoveDocumentArg* a, draol.apl.PartInfo.RemoveDocumentArg* p1) {
        pcn((std.ArgBase*)a, (std.ArgBase*)p1);
        return a;
    }

    /// <summary>
    /// Always destroys the value held in the node. Memory is deleted only when bit 0 of b is set;
    /// for example, b = 1 deletes and b = 0 or 2 does not. The input pointer is returned in either
    /// case.
    /// </summary>
    internal static unsafe void* DestroyNodeAndFree2(std.ListStorage._Node* a, uint b) {
        DestroyNodeValue(a);
        if ((b & 1) != 0) {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Destroys the RemoveDocumentArg stored at offset 8 of the node.
    /// </summary>
    internal static unsafe void DestroyNodeValue(std.ListStorage._Node* a) {
        DestroyRemoveDocumentArg((draol.apl.PartInfo.RemoveDocumentArg*)((nint)a + 8));
    }

    /// <summary>
    /// Uses the same flag rule as DestroyNodeAndFree2: nlp always runs, and delete runs only when
    /// bit 0 of b is set.
    /// </summary>
    internal static unsafe void* DestroyViewDraggerAndFree(Core.detail.ViewDraggerInfo* a, uint b) {
        nlp(a);
        if ((b & 1) != 0) {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// A SharedNavigator holds the raw Navigator pointer at offset 0 and its shared_count at offset
    /// 4. Only the count needs releasing.
    /// </summary>
    internal static unsafe void ReleaseSharedNavigator(boost.SharedNavigator* a) {
        ReleaseSharedCount((boost.detail.shared_count*)((nint)a + 4));
    }

    /// <summary>
    /// Clears the raw pointer and then resets the count, leaving an empty handle.
    /// </summary>
    internal static unsafe boost.SharedNavigator* ResetSharedNavigator(boost.SharedNavigator* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe draol.apl.Navigator* GetSharedNavigator(boost.SharedNavigator* a) {
        var p = *(draol.apl.Navigator**)a;
        return p;
    }

    internal static unsafe draol.apl.Navigator* GetSharedNavigatorTarget(boost.SharedNavigator* a) {
        var p = *(draol.apl.Navigator**)a;
        return p;
    }

    /// <summary>
    /// Copies the raw pointer, then lets CopySharedCount handle the count half, so both halves of a
    /// always come from b.
    /// </summary>
    internal static unsafe boost.SharedNavigator* AssignSharedNavigator(boost.SharedNavigator* a, boost.SharedNavigator* b) {
        *(int*)a = *(int*)b;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }

    /// <summary>
    /// Swaps the pointers and the counts together, keeping each pointer with its own count.
    /// </summary>
    internal static unsafe void SwapSharedNavigators(boost.SharedNavigator* a, boost.SharedNavigator* other) {
        SwapNavigatorPointers((draol.apl.Navigator**)a, (draol.apl.Navigator**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// Copies r's raw pointer and builds the weak count at offset 4 from r's shared count at offset
    /// 4.
    /// </summary>
    internal static unsafe boost.WeakEntityHandle* ConstructWeakNavigator(boost.WeakEntityHandle* a, boost.ElementPointer* r, boost.detail.sp_empty p1) {
        *(int*)a = *(int*)r;
        AssignWeakCount((boost.detail.weak_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    internal static unsafe void SwapNavigatorPointers(draol.apl.Navigator** _Left, draol.apl.Navigator** _Right) {
        if (_Left != _Right) {
            var p = *(int*)_Left;
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = p;
        }
    }

    /// <summary>
    /// Computes Maximum + 1 - LargeChange, the largest Value that a WinForms scroll bar reaches
    /// through user scrolling. For example, Maximum 100 and LargeChange 10 give 91.
    /// </summary>
    internal static int GetScrollMaximumRange(ScrollBar scroll) {
        int range;
        var large = scroll.Maximum + 1 - scroll.LargeChange;
        range=large;
        return range;
    }

    /// <summary>
    /// Grows the box so that it contains p. The layout is min x at 0, min y at 4, max x at 8 and
    /// max y at 12. An inverted box (max x below min x) is replaced by the single point. Otherwise
    /// each axis moves at most one edge. For example, box (0,0)-(10,10) with point (15,-3) becomes
    /// (0,-3)-(15,10).
    /// </summary>
    internal static unsafe draol.@base.BoundingBox* ExpandBoxByPoint(draol.@base.BoundingBox* a, draol.@base.MouseEventPosition* p) {
        if (IsBoxInverted(a)) {
            AssignPointBase((draol.@base.MouseEventPosition*)a, p);
            AssignPointBase((draol.@base.MouseEventPosition*)((nint)a + 8), p);
        } else {
            if (*(int*)p < *(int*)a) {
                *(int*)a = *(int*)p;
            } else if (*(int*)p > *(int*)((nint)a + 8)) {
                *(int*)((nint)a + 8) = *(int*)p;
            }
            if (*(int*)((nint)p + 4) < *(int*)((nint)a + 4)) {
                *(int*)((nint)a + 4) = *(int*)((nint)p + 4);
            } else if (*(int*)((nint)p + 4) > *(int*)((nint)a + 8 + 4)) {
                *(int*)((nint)a + 8 + 4) = *(int*)((nint)p + 4);
            }
        }
        return a;
    }

    /// <summary>
    /// Takes the smaller minimum and the larger maximum on each of the four fields independently.
    /// For example, (0,0)-(5,5) united with (3,-2)-(8,4) gives (0,-2)-(8,5). Inversion of either
    /// box is not checked here.
    /// </summary>
    internal static unsafe draol.@base.BoundingBox* UnionBoxes(draol.@base.BoundingBox* a, draol.@base.BoundingBox* box) {
        if (*(int*)a > *(int*)box) {
            *(int*)a = *(int*)box;
        }
        if (*(int*)((nint)a + 4) > *(int*)((nint)box + 4)) {
            *(int*)((nint)a + 4) = *(int*)((nint)box + 4);
        }
        if (*(int*)((nint)a + 8) < *(int*)((nint)box + 8)) {
            *(int*)((nint)a + 8) = *(int*)((nint)box + 8);
        }
        if (*(int*)((nint)a + 8 + 4) < *(int*)((nint)box + 8 + 4)) {
            *(int*)((nint)a + 8 + 4) = *(int*)((nint)box + 8 + 4);
        }
        return (draol.@base.BoundingBox*)a;
    }

    /// <summary>
    /// A negative delta adds SmallChange and is capped at GetScrollMaximumRange. A zero or positive
    /// delta subtracts SmallChange and is floored at 0; only the sign of delta matters. For
    /// example, Maximum 100, LargeChange 10, SmallChange 5, Value 90 and delta -120 give 95, capped
    /// to 91. nmc is told the value after it has been assigned.
    /// </summary>
    internal static void ScrollHorizontalBy(HScrollBar scroll_bar, int delta) {
        int new_value;
        int large, small;
        int current = scroll_bar.Value;
        small=scroll_bar.SmallChange;
        large=GetScrollMaximumRange(scroll_bar);
        new_value=-1;
        if (0 > delta) {
            new_value=current+small;
            if (new_value>large) {new_value=large;}
        } else {
            new_value=current-small;
            if (new_value<0) {new_value=0;}
        }
        scroll_bar.Value = new_value;
        nmc(scroll_bar, new_value);
    }

    /// <summary>
    /// Same stepping rule as ScrollHorizontalBy, applied to a vertical bar. Negative deltas move
    /// toward GetScrollMaximumRange and others toward 0, in steps of SmallChange.
    /// </summary>
    internal static void ScrollVerticalBy(VScrollBar scroll_bar, int delta) {
        int new_value;
        int large, small;
        int current = scroll_bar.Value;
        small=scroll_bar.SmallChange;
        large=GetScrollMaximumRange(scroll_bar);
        new_value=-1;
        if (0 > delta) {
            new_value=current+small;
            if (new_value>large) {new_value=large;}
        } else {
            new_value=current-small;
            if (new_value<0) {new_value=0;}
        }
        scroll_bar.Value = new_value;
        nmc(scroll_bar, new_value);
    }

    /// <summary>
    /// Only the x coordinates are compared: the box counts as inverted when max x (offset 8) is
    /// below min x (offset 0).
    /// </summary>
    internal static unsafe bool IsBoxInverted(draol.@base.BoundingBox* a) {
        return *(int*)((nint)a + 8) < *(int*)a ? 1 != 0 : 0 != 0;
    }

    /// <summary>
    /// Rejects a position equal to the value at offset 24 of what gxp returns, where TreeMap keeps
    /// its head node. Otherwise it returns whatever ikn gives for the current node.
    /// </summary>
    internal static unsafe boost.ConnectorPointer* GetConstIteratorKey(std.TreeMap.const_iterator* a) {
        if (!IsIteratorValid((std._Iterator_base_aux*)a)) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)a + 4) == *(int*)((nint)gxp((std._Iterator_base_aux*)a) + 24)) {
            _invalid_parameter_noinfo();
        }
        var p = ikn((std.zu._Node*)*(int*)((nint)a + 4));
        return p;
    }

    /// <summary>
    /// Places in b the result of ikd for the node that FindLowerBoundNode finds for _Keyval in a,
    /// and returns b.
    /// </summary>
    internal static unsafe std.TreeMap.iterator* InsertAtKey(std.TreeMap* a, std.TreeMap.iterator* b, boost.ConnectorPointer* _Keyval) {
        ikd(b, FindLowerBoundNode(a, _Keyval), a);
        return b;
    }

    internal static unsafe std.NativeRange* AssignStorageAllocator(std.NativeRange* a) {
        return a;
    }

    /// <summary>
    /// Creates the head node with ikv and stores it at +24. The head is marked with the igv flag
    /// set to 1, which FindLowerBoundNode treats as its stop condition. The slots from ihb, ikr and
    /// ikt all point at the head, and the size at +28 is set to 0.
    /// </summary>
    internal static unsafe void InitTreeHead(std.TreeMap* a) {
        *(int*)((nint)a + 24) = (int)ikv(a);
        *igv((std.zu._Node*)*(int*)((nint)a + 24)) = 1;
        *(int*)ihb(a) = *(int*)((nint)a + 24);
        *(int*)ikr(a) = *(int*)((nint)a + 24);
        *(int*)ikt(a) = *(int*)((nint)a + 24);
        *(int*)((nint)a + 28) = 0;
    }

    /// <summary>
    /// Starts with the head as the result and the node from the ihb slot as the probe. While the
    /// probe's igv flag is 0: when ihf on the comparer at +8 returns true for the probe's key and
    /// _Keyval, it follows igy; otherwise it records the probe and follows igx. The result is the
    /// last recorded node, or the head when none was recorded, which is also the case for an empty
    /// tree.
    /// </summary>
    internal static unsafe std.zu._Node* FindLowerBoundNode(std.TreeMap* a, boost.ConnectorPointer* _Keyval) {
        var pl = (std.zu._Node*)*(int*)((nint)a + 24);
        var pv = (std.zu._Node*)*(int*)ihb(a);
        while (!(*igv(pv)!=0)) {
            if (ihf((std.KeyCompare*)((nint)a + 8), igw(pv), _Keyval)) {
                pv = (std.zu._Node*)*(int*)igy(pv);
            } else {
                pl = pv;
                pv = (std.zu._Node*)*(int*)igx(pv);
            }
        }
        var delem = pl;
        return delem;
    }

    internal static unsafe std.NativeRange* AssignStorageAllocator(std.NativeRange* a, std.NativeRange* b) {
        return a;
    }

    internal static unsafe void ConstructTreeNodePointer(std.TreeAllocator* a, std.zu._Node** _Ptr, std.zu._Node** _Val) {
        ConstructTreeNodeSlot(_Ptr, _Val);
    }

    /// <summary>
    /// Same construction as ConstructWeakNavigator, for a ConnectorPointer source: copies the
    /// pointer and builds a weak count from r's shared count.
    /// </summary>
    internal static unsafe boost.WeakPointerValue* ConstructWeakFromSharedValue(boost.WeakPointerValue* a, boost.ConnectorPointer* r, boost.detail.sp_empty p1) {
        *(int*)a = *(int*)r;
        AssignWeakCount((boost.detail.weak_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }

    internal static unsafe std.TreeAllocator* AssignTreeAllocator(std.TreeAllocator* a, std.NativeRange* b) {
        return a;
    }

    internal static unsafe std.TreeAllocatorAlt* AssignTreeAllocatorAlt(std.TreeAllocatorAlt* a, std.NativeRange* b) {
        return a;
    }

    /// <summary>
    /// In-place construction of a tree node pointer, following the same rule as
    /// ConstructNodePointer.
    /// </summary>
    internal static unsafe void ConstructTreeNodeSlot(std.zu._Node** _Ptr, std.zu._Node** _Val) {
        void* place = (void*)_Ptr;
        var p = (std.zu._Node**)AllocateAt( 4 , place );
        if (p == null) {
            return;
        }
        *(int*)p = *(int*)_Val;
        return;
    }

    internal static unsafe std.AllocatorHelper* AssignHelperAllocatorAlt(std.AllocatorHelper* a, std.NativeRange* b) {
        return a;
    }

    /// <summary>
    /// Runs hxs on the ViewCommand base first, then passes the data that starts 24 bytes into the
    /// command to nni.
    /// </summary>
    internal static unsafe void ExecuteTranslate(Core.cmd.TranslateCommand* a) {
        hxs((Core.cmd.ViewCommand*)a);
        nni(a, (draol.@base.uc*)((nint)a + 24));
    }

    /// <summary>
    /// Sets the integer at 0 to 4, the integer at 4 to -1, and the double at 8 to -1.0.
    /// </summary>
    internal static unsafe draol.apl.Connector.FindResult* InitFindResult(draol.apl.Connector.FindResult* a) {
        *(int*)a = 4;
        *(int*)((nint)a + 4) = -1;
        *(double*)((nint)a + 8) = -1.0;
        return a;
    }

    /// <summary>
    /// Releases only the weak count at offset 4. The raw pointer at offset 0 is left as it is.
    /// </summary>
    internal static unsafe void ReleaseWeakOwner(boost.AttributeWeakHandle* a) {
        ReleaseWeakCount((boost.detail.weak_count*)((nint)a + 4));
    }

    internal static unsafe void ReleaseSharedOwner(boost.AttributeHandle* a) {
        ReleaseSharedCount((boost.detail.shared_count*)((nint)a + 4));
    }

    internal static unsafe void ReleaseSharedRightAngle(boost.SharedRightAngle* a) {
        ReleaseSharedCount((boost.detail.shared_count*)((nint)a + 4));
    }

    internal static unsafe void ReleaseSharedConnector(boost.SharedConnector* a) {
        ReleaseSharedCount((boost.detail.shared_count*)((nint)a + 4));
    }

    /// <summary>
    /// Applies t through the vector view of the point, ending in AssignVectorHt, and returns the
    /// point.
    /// </summary>
    internal static unsafe draol.@base.MouseEventPosition* ApplyTransformToPoint(draol.@base.MouseEventPosition* a, kh_vecmath.HitTestPoint* t) {
        ApplyTransformToVector((kh_vecmath.VectorBase*)a, t);
        return a;
    }

    /// <summary>
    /// Clears the raw pointer at offset 0 and then resets the count at offset 4.
    /// </summary>
    internal static unsafe boost.RawPointerSource* ResetSharedDesign(boost.RawPointerSource* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe boost.SharedRightAngle* ResetSharedRightAngleKeeper(boost.SharedRightAngle* a) {
        *(int*)a = 0;
        ResetSharedCount((boost.detail.shared_count*)((nint)a + 4));
        return a;
    }

    internal static unsafe Core.vpc.RightAngleKeeper* GetRightAngleKeeper(boost.SharedRightAngle* a) {
        var p = *(Core.vpc.RightAngleKeeper**)a;
        return p;
    }

    /// <summary>
    /// Tests only the raw pointer at offset 0. The count half is not consulted.
    /// </summary>
    internal static unsafe bool IsSharedNull(boost.SharedRightAngle* a) {
        return *(int*)a == 0 ? 1 != 0 : 0 != 0;
    }

    internal static unsafe draol.core.Attribute* GetCoreAttribute(boost.AttributeHandle* a) {
        var p = *(draol.core.Attribute**)a;
        return p;
    }

    internal static unsafe draol.apl.ConnectorDesign* GetConnectorDesign(boost.SharedConnector* a) {
        var p = *(draol.apl.ConnectorDesign**)a;
        return p;
    }

    /// <summary>
    /// Copies the pointer and the count from b, in the same way as AssignSharedNavigator.
    /// </summary>
    internal static unsafe boost.SharedRightAngle* AssignSharedRightAngle(boost.SharedRightAngle* a, boost.SharedRightAngle* b) {
        *(int*)a = *(int*)b;
        CopySharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)b + 4));
        return a;
    }

    internal static unsafe void DestroyTreeNodes(std.TreeRoot* a) {
        ihe((std.TreeBase*)a);
    }

    internal static unsafe kh_vecmath.VectorBase* ApplyTransformToVector(kh_vecmath.VectorBase* a, kh_vecmath.HitTestPoint* t) {
        AssignVectorHt((kh_vecmath.HitTestPoint*)a, t);
        return a;
    }

    /// <summary>
    /// Swaps ConnectorDesign pointers and their counts as a pair.
    /// </summary>
    internal static unsafe void SwapSharedDesigns(boost.RawPointerSource* a, boost.RawPointerSource* other) {
        SwapConnectorDesignPointers((draol.apl.ConnectorDesign**)a, (draol.apl.ConnectorDesign**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    internal static unsafe void ReleaseSharedArray(boost.SharedRightAngle*** a) {
    }

    /// <summary>
    /// Swaps RightAngleKeeper pointers and their counts as a pair.
    /// </summary>
    internal static unsafe void SwapSharedRightAngles(boost.SharedRightAngle* a, boost.SharedRightAngle* other) {
        SwapRightAngleKeeperPointers((Core.vpc.RightAngleKeeper**)a, (Core.vpc.RightAngleKeeper**)other);
        SwapSharedCount((boost.detail.shared_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)other + 4));
    }

    /// <summary>
    /// Offsets +12, +16 and +20 hold first, last and end, and the allocator sits at +8. When first
    /// is non-null, the elements in [first, last) are destroyed and the whole capacity is returned.
    /// The count is (end - first) / 8, computed in long; for example, first 0x1000 and end 0x1040
    /// free 8 slots. All three pointers are then cleared.
    /// </summary>
    internal static unsafe void ClearBuffer(std.VectorBuffer* a) {
        if (*(int*)((nint)a + 12) != 0) {
            AssignBufferRange(a, *(boost.ConnectorPointer**)((nint)a + 12), *(boost.ConnectorPointer**)((nint)a + 16));
            DeallocateBuffer((std.NativeRange*)((nint)a + 8), *(boost.ConnectorPointer**)((nint)a + 12), (uint)(((long)(*(int*)((nint)a + 20)) - *(int*)((nint)a + 12)) / 8));
        }
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
    }

    internal static unsafe void DeallocateBuffer(std.NativeRange* a, boost.ConnectorPointer* _Ptr, uint p1) {
        delete(_Ptr);
    }

    /// <summary>
    /// Always clears first, last and end before anything else. A _Capacity of 0 returns false with
    /// no storage. A request above GetBufferCapacity calls npg without allocating. Otherwise last
    /// starts at first and end is first + _Capacity * 8; for example, 4 slots put end 32 bytes past
    /// first. Every non-zero request returns true.
    /// </summary>
    internal static unsafe bool ReserveBuffer(std.VectorBuffer* a, uint _Capacity) {
        *(int*)((nint)a + 12) = 0;
        *(int*)((nint)a + 16) = 0;
        *(int*)((nint)a + 20) = 0;
        if (_Capacity == 0) {
            var b = false;
            return b;
        } else {
            if (GetBufferCapacity(a) < _Capacity) {
                npg();
            } else {
                *(int*)((nint)a + 12) = (int)AllocateBuffer((std.NativeRange*)((nint)a + 8), _Capacity);
                *(int*)((nint)a + 16) = *(int*)((nint)a + 12);
                *(int*)((nint)a + 20) = *(int*)((nint)a + 12) + (int)(_Capacity * 8);
            }
        }
        return true;
    }

    internal static unsafe void AssignBufferRange(std.VectorBuffer* a, boost.ConnectorPointer* _First, boost.ConnectorPointer* _Last) {
        DestroyObjectRange(_First, _Last, (std.NativeRange*)((nint)a + 8));
    }

    /// <summary>
    /// Has npp fill _Count slots starting at _Ptr, then returns the address just past them. For
    /// example, 3 slots from 0x4000 return 0x4018.
    /// </summary>
    internal static unsafe boost.ConnectorPointer* FillBufferAt(std.VectorBuffer* a, boost.ConnectorPointer* _Ptr, uint _Count, boost.ConnectorPointer* _Val) {
        npp(_Ptr, _Count, _Val, (std.NativeRange*)((nint)a + 8));
        return (boost.ConnectorPointer*)((nint)_Ptr + (int)(_Count * 8));
    }

    internal static unsafe boost.ConnectorPointer* AllocateBuffer(std.NativeRange* a, uint _Count) {
        var p = npq(_Count, 0);
        return p;
    }

    /// <summary>
    /// Asks inl, using the allocator at +8, for the limit that ReserveBuffer compares requests
    /// against.
    /// </summary>
    internal static unsafe uint GetBufferCapacity(std.VectorBuffer* a) {
        var a1 = inl((std.NativeRange*)((nint)a + 8));
        return a1;
    }

    /// <summary>
    /// Copies r's pointer and builds a weak count from r's shared count, in the same pattern as the
    /// other weak constructors above.
    /// </summary>
    internal static unsafe boost.WeakPointerHolder* ConstructWeakPointerHolder(boost.WeakPointerHolder* a, boost.ElementPointer* r, boost.detail.sp_empty p1) {
        *(int*)a = *(int*)r;
        AssignWeakCount((boost.detail.weak_count*)((nint)a + 4), (boost.detail.shared_count*)((nint)r + 4));
        return a;
    }
}
