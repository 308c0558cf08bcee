/*
 * Provides pointer-level helpers over native container and geometry layouts in which every pointer
 * is stored as a 4-byte int and fields are reached by fixed byte offsets. Array-like containers
 * keep begin, last and end-of-storage words at offsets 12, 16 and 20. Tree-like containers keep a
 * header node pointer at offset 24, and the node kinds shown here keep left and right links at 0
 * and 8 and their value at 12. Iterators keep their position word at offset 4, and most iterator
 * operations first pass IsIteratorValid (plus IteratorEquals for comparisons), otherwise calling
 * _invalid_parameter_noinfo. Destroy methods form casting chains that each end in a single call,
 * and Reserve/Release pairs manage storage, zeroing the three words between uses.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

internal partial class Module1 {
    /// <summary>
    /// Width is the int at offset 8 minus the int at offset 0; for a box stored as {10, 20, 50, 80}
    /// this gives 50 - 10 = 40. No ordering is checked, so a smaller offset-8 value yields a
    /// negative width.
    /// </summary>
    internal static unsafe int GetWidth(draol.@base.BoundingBox* box) {
        int width = *(int*)(checked((long)box + 8L)) - *(int*)(checked((long)box));
        return width;
    }
    /// <summary>
    /// Height is the int at offset 12 minus the int at offset 4; with {10, 20, 50, 80} it is 80 -
    /// 20 = 60, and it can go negative the same way as in GetWidth.
    /// </summary>
    internal static unsafe int GetHeight(draol.@base.BoundingBox* box) {
        int height = *(int*)(checked((long)box + 8L + 4L)) - *(int*)(checked((long)box + 4L));
        return height;
    }
    /// <summary>
    /// Moves the position word at offset 4 forward by 56 bytes in place and returns the same
    /// pointer, so 0x1000 becomes 0x1038.
    /// </summary>
    internal static unsafe std.rv* AdvanceRvIterator(std.rv* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator))) {
            _invalid_parameter_noinfo();
        }
        // The bound is the int at offset 16 of the container that gxp returns for this iterator.
        // The comparison is unsigned, so stepping is accepted only while the position is below
        // that word.
        if ((uint)(*(int*)(checked((long)iterator + 4L))) >= (uint)(*(int*)((long)gxp((std._Iterator_base_aux*)((long)iterator)) + 16L))) {
            _invalid_parameter_noinfo();
        }
        *(int*)(checked((long)iterator + 4L)) = unchecked(*(int*)(checked((long)iterator + 4L)) + 56);
        std.rv* result = iterator;
        return result;
    }
    /// <summary>
    /// Negation of IsRvIteratorEqual, so it runs the same validity and pairing checks before
    /// answering.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRvIteratorNotEqual(std.rv* iterator, std.rv* _Right) {
        int notEqual;
        if (!IsRvIteratorEqual(iterator, _Right)) {
            notEqual = 1;
        } else {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }
    /// <summary>
    /// Counts 4-byte slots between the begin word at offset 12 and the last word at offset 16. With
    /// begin 0x2000 and last 0x2010, the gap of 16 shifted right by 2 gives 4.
    /// </summary>
    internal static unsafe uint GetElementCount(std.uq* vector) {
        uint count = (uint)checked(unchecked(*(int*)(checked((long)vector + 16L)) - *(int*)(checked((long)vector + 12L))) >> 2);
        return count;
    }
    /// <summary>
    /// Returns the address of slot _Pos, computed as begin + _Pos * 4, so _Pos 3 with begin 0x2000
    /// gives 0x200C.
    /// </summary>
    internal static unsafe draol.Instructions.WinView** GetElementAt(std.uq* vector, uint _Pos) {
        // An index equal to or past the count reaches _invalid_parameter_noinfo before the address
        // is formed.
        if (_Pos >= GetElementCount(vector)) {
            _invalid_parameter_noinfo();
        }
        draol.Instructions.WinView** element = (draol.Instructions.WinView**)unchecked(*(int*)(checked((long)vector + 12L)) + (int)(_Pos * 4u));
        return element;
    }
    /// <summary>
    /// Builds a set iterator on the node in the header's left link (via GetSetHeadLink), writing
    /// into the caller-provided result and returning it.
    /// </summary>
    internal static unsafe std.yl.iterator* GetBeginIterator(std.yl* set, std.yl.iterator* result) {
        ConstructSetIterator(result, (std.zx._Node*)*(int*)GetSetHeadLink(set), set);
        std.yl.iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// The end position is the header node itself, read from the set's offset-24 word.
    /// </summary>
    internal static unsafe std.yl.iterator* GetEndIterator(std.yl* set, std.yl.iterator* result) {
        ConstructSetIterator(result, (std.zx._Node*)*(int*)(checked((long)set + 24L)), set);
        std.yl.iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// Returns the address of the value at offset 12 of the current node. Dereferencing is refused
    /// when the iterator fails IsIteratorValid or sits on the header node (offset 24 of its
    /// container), which is the end position.
    /// </summary>
    internal static unsafe boost.PlanarObjectHandle* GetConstIteratorValue(std.yl.const_iterator* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator))) {
            _invalid_parameter_noinfo();
        }
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)((long)gxp((std._Iterator_base_aux*)((long)iterator)) + 24L)) {
            _invalid_parameter_noinfo();
        }
        boost.PlanarObjectHandle* value = GetSetNodeKeyValue((std.zx._Node*)*(int*)(checked((long)iterator + 4L)));
        return value;
    }
    /// <summary>
    /// Advances in place through AdvanceSetConstIterator and returns the same iterator, so calls
    /// can be chained.
    /// </summary>
    internal static unsafe std.yl.const_iterator* IncrementConstIterator2(std.yl.const_iterator* iterator) {
        AdvanceSetConstIterator(iterator);
        std.yl.const_iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Both checks must pass before comparing: the left iterator must be valid, and IteratorEquals
    /// must accept the pair. Equality then means the same node word at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConstIteratorEqual(std.yl.const_iterator* iterator, std.yl.const_iterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    /// <summary>
    /// Inverts IsConstIteratorEqual, so inequality carries the same precondition checks.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConstIteratorNotEqual(std.yl.const_iterator* iterator, std.yl.const_iterator* _Right) {
        int notEqual;
        if (!IsConstIteratorEqual(iterator, _Right)) {
            notEqual = 1;
        } else {
            notEqual = 0;
        }
        bool result = notEqual != 0;
        return result;
    }
    /// <summary>
    /// Each Destroy method only reinterprets the pointer as the next layer's type and forwards it.
    /// The tree chain runs zh, zq, zu and zy and ends in ihe, and no layer adds work of its own.
    /// </summary>
    internal static unsafe void DestroyTree(std.zh* tree) {
        DestroyTreeNodes((std.zq*)((long)tree));
    }
    /// <summary>
    /// Forwards straight to ihk without an intermediate layer.
    /// </summary>
    internal static unsafe void DestroyRangeContainer(std.zl* container) {
        ihk((std.aae*)((long)container));
    }
    /// <summary>
    /// The list chain runs through DestroyListNodes, DestroyListValue and DestroyListBase down to
    /// ihx.
    /// </summary>
    internal static unsafe void DestroyList(std.zm* list) {
        DestroyListNodes((std.zr*)((long)list));
    }
    /// <summary>
    /// The map chain runs through DestroyMapNodes, DestroyMapValue and DestroyMapBase down to iiv.
    /// </summary>
    internal static unsafe void DestroyMap(std.zn* map) {
        DestroyMapNodes((std.zs*)((long)map));
    }
    /// <summary>
    /// Forwards straight to iji.
    /// </summary>
    internal static unsafe void DestroyNodeContainer(std.zo* container) {
        iji((std.aau*)((long)container));
    }
    /// <summary>
    /// The set chain runs through DestroySetNodes, DestroySetValue and DestroySetBase down to grr.
    /// </summary>
    internal static unsafe void DestroySet(std.zp* set) {
        DestroySetNodes((std.zt*)((long)set));
    }
    internal static unsafe void DestroyTreeNodes(std.zq* tree) {
        DestroyTreeValue((std.zu*)((long)tree));
    }
    internal static unsafe void DestroyListNodes(std.zr* list) {
        DestroyListValue((std.zv*)((long)list));
    }
    internal static unsafe void DestroyMapNodes(std.zs* map) {
        DestroyMapValue((std.zw*)((long)map));
    }
    internal static unsafe void DestroySetNodes(std.zt* set) {
        DestroySetValue((std.zx*)((long)set));
    }
    internal static unsafe void DestroyTreeValue(std.zu* tree) {
        DestroyTreeBase((std.zy*)((long)tree));
    }
    internal static unsafe void DestroyListValue(std.zv* list) {
        DestroyListBase((std.zz*)((long)list));
    }
    internal static unsafe void DestroyMapValue(std.zw* map) {
        DestroyMapBase((std.aaa*)((long)map));
    }
    internal static unsafe void DestroySetValue(std.zx* set) {
        DestroySetBase((std.aab*)((long)set));
    }
    internal static unsafe void DestroyTreeBase(std.zy* tree) {
        ihe((std.TreeBase*)((long)tree));
    }
    internal static unsafe void DestroyListBase(std.zz* list) {
        ihx((std.aam*)((long)list));
    }
    internal static unsafe void DestroyMapBase(std.aaa* map) {
        iiv((std.aat*)((long)map));
    }
    internal static unsafe void DestroySetBase(std.aab* set) {
        grr((std.hq*)((long)set));
    }
    /// <summary>
    /// Adds t1 into point component-wise via AddVector and returns point, so chained += style use
    /// works; (3, 4) += (1, -2) leaves (4, 2).
    /// </summary>
    internal static unsafe kh_vecmath.HitTestPoint* AddAssignHitTestPoint(kh_vecmath.HitTestPoint* point, kh_vecmath.HitTestPoint* t1) {
        AddVector(point, t1);
        kh_vecmath.HitTestPoint* result = point;
        return result;
    }
    /// <summary>
    /// Same shape as AddAssignHitTestPoint but using SubtractVector: (3, 4) -= (1, -2) leaves (2,
    /// 6).
    /// </summary>
    internal static unsafe kh_vecmath.HitTestPoint* SubtractAssignHitTestPoint(kh_vecmath.HitTestPoint* point, kh_vecmath.HitTestPoint* t1) {
        SubtractVector(point, t1);
        kh_vecmath.HitTestPoint* result = point;
        return result;
    }
    /// <summary>
    /// Treats the ud target as a HitTestPoint, hands it to AssignVectorHt, then returns target.
    /// </summary>
    internal static unsafe kh_vecmath.ud* AssignVector(kh_vecmath.ud* target, kh_vecmath.HitTestPoint* t) {
        AssignVectorHt((kh_vecmath.HitTestPoint*)((long)target), t);
        kh_vecmath.ud* result = target;
        return result;
    }
    /// <summary>
    /// Same check-then-compare pattern as the other iterator equality helpers, applied to es
    /// iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorEqual(std.es* iterator, std.es* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    /// <summary>
    /// For zu nodes, the byte at offset 21 is the marker that RotateTreeLeft and RotateTreeRight
    /// test to skip nil children. GetTreeNodeNilFlag reads offset 20 of the same node type.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNilFlag(std.zu._Node* _Pnode) {
        sbyte* flag = checked((sbyte*)((long)_Pnode + 21L));
        return flag;
    }
    /// <summary>
    /// GetValueCopy returns its argument unchanged, so this yields the address of the value at
    /// offset 12, not a copy.
    /// </summary>
    internal static unsafe boost.ConnectorPointer* GetNodeValue2(std.zu._Node* _Pnode) {
        boost.ConnectorPointer* value = GetValueCopy(GetTreeNodeValue(_Pnode));
        return value;
    }
    /// <summary>
    /// The left link sits at offset 0 and the right link at offset 8, with the parent link at
    /// offset 4 between them (GetTreeNodeParentLink).
    /// </summary>
    internal static unsafe std.zu._Node** GetNodeLeftLink(std.zu._Node* _Pnode) {
        std.zu._Node** link = (std.zu._Node**)((long)_Pnode);
        return link;
    }
    internal static unsafe std.zu._Node** GetNodeRightLink(std.zu._Node* _Pnode) {
        std.zu._Node** link = checked((std.zu._Node**)((long)_Pnode + 8L));
        return link;
    }
    /// <summary>
    /// The first node is the one held in the header's left link (GetTreeHeadLinkRef).
    /// </summary>
    internal static unsafe std.TreeMap.iterator* GetBeginTreeIterator(std.TreeMap* tree, std.TreeMap.iterator* result) {
        ConstructTreeIterator(result, (std.zu._Node*)*(int*)GetTreeHeadLinkRef(tree), tree);
        std.TreeMap.iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// Returns the header's parent slot, which is offset 4 of the header node stored at tree offset
    /// 24. The rotations treat the node stored here as the root and rewrite it when the root moves.
    /// </summary>
    internal static unsafe std.zu._Node** GetTreeHeadLink(std.TreeMap* tree) {
        std.zu._Node** link = GetTreeNodeParentLink((std.zu._Node*)*(int*)(checked((long)tree + 24L)));
        return link;
    }
    /// <summary>
    /// Identity: returns the same pointer and copies nothing.
    /// </summary>
    internal static unsafe boost.ConnectorPointer* GetValueCopy(boost.ConnectorPointer* _Val) {
        boost.ConnectorPointer* value = _Val;
        return value;
    }
    /// <summary>
    /// The comparer object is not read; ordering comes entirely from iqt on the two values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsLessThanTreeKey(std.KeyCompare* comparer, boost.ConnectorPointer* _Left, boost.ConnectorPointer* _Right) {
        bool result = iqt(_Left, _Right);
        return result;
    }
    /// <summary>
    /// Begin and end iterators are both built by ilr, from the words at offsets 12 and 16
    /// respectively, and bound to the same container.
    /// </summary>
    internal static unsafe std.BufferIterator* GetBeginVectorIterator(std.ObjectAllocator* vector, std.BufferIterator* result) {
        ilr(result, (boost.ElementPointer*)*(int*)(checked((long)vector + 12L)), (std._Container_base_aux*)((long)vector));
        std.BufferIterator* iterator = result;
        return iterator;
    }
    internal static unsafe std.BufferIterator* GetEndVectorIterator(std.ObjectAllocator* vector, std.BufferIterator* result) {
        ilr(result, (boost.ElementPointer*)*(int*)(checked((long)vector + 16L)), (std._Container_base_aux*)((long)vector));
        std.BufferIterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// Element count for 8-byte elements is (last - begin) &gt;&gt; 3, so a gap of 24 bytes gives
    /// 3.
    /// </summary>
    internal static unsafe uint GetVectorSize2(std.ObjectAllocator* vector) {
        uint size = (uint)checked(unchecked(*(int*)(checked((long)vector + 16L)) - *(int*)(checked((long)vector + 12L))) >> 3);
        return size;
    }
    /// <summary>
    /// First clears begin, last and end-of-storage, which overwrites any held pointers, so
    /// ReleaseVectorStorage has to run first if storage exists. Zero capacity returns false with
    /// all three words left at zero. Otherwise begin and last both point at the new block and
    /// end-of-storage is begin + _Capacity * 8, so 5 elements give begin + 40, and the method
    /// returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveVectorCapacity(std.ObjectAllocator* vector, uint _Capacity) {
        *(int*)(checked((long)vector + 12L)) = 0;
        *(int*)(checked((long)vector + 16L)) = 0;
        *(int*)(checked((long)vector + 20L)) = 0;
        bool reserved;
        if (_Capacity == 0) {
            reserved = false;
        } else {
            // GetVectorCapacity reads through the allocator at offset 8. A request above it takes
            // the ila path instead of allocating, leaving the words at zero while still returning
            // true.
            if (GetVectorCapacity(vector) < _Capacity) {
                ila();
            } else {
                *(int*)(checked((long)vector + 12L)) = (int)AllocateVectorStorage((std.NativeCell*)((long)vector + 8L), _Capacity);
                *(int*)(checked((long)vector + 16L)) = *(int*)(checked((long)vector + 12L));
                *(int*)(checked((long)vector + 20L)) = unchecked(*(int*)(checked((long)vector + 12L)) + (int)_Capacity * 8);
            }
            reserved = true;
        }
        return reserved;
    }
    /// <summary>
    /// Destroys the elements in [begin, last), then frees the block using an element count of
    /// (end-of-storage - begin) &gt;&gt; 3, so 64 bytes gives 8. The three words are zeroed
    /// afterwards, so a second call finds begin zero and skips both steps.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(std.ObjectAllocator* vector) {
        // A zero begin means no storage is held, so destruction and deallocation are skipped.
        if (*(int*)(checked((long)vector + 12L)) != 0) {
            DestroyVectorRange(vector, (boost.ElementPointer*)*(int*)(checked((long)vector + 12L)), (boost.ElementPointer*)*(int*)(checked((long)vector + 16L)));
            DeallocateVectorStorage((std.NativeCell*)((long)vector + 8L), (boost.ElementPointer*)*(int*)(checked((long)vector + 12L)), (uint)checked(unchecked(*(int*)(checked((long)vector + 20L)) - *(int*)(checked((long)vector + 12L))) >> 3));
        }
        *(int*)(checked((long)vector + 12L)) = 0;
        *(int*)(checked((long)vector + 16L)) = 0;
        *(int*)(checked((long)vector + 20L)) = 0;
    }
    /// <summary>
    /// Assignment between these allocators copies nothing; target is returned as is.
    /// </summary>
    [SpecialName()]
    internal static unsafe std.NativeCell* AssignAllocator(std.NativeCell* target, std.NativeCell* source) {
        return target;
    }
    /// <summary>
    /// For zv nodes, the byte at offset 29 is what AdvanceListConstIterator tests as the end
    /// marker, and InitializeListHead sets it to 1 on the header node.
    /// </summary>
    internal static unsafe sbyte* GetNodeColorFlag(std.zv._Node* _Pnode) {
        sbyte* flag = checked((sbyte*)((long)_Pnode + 29L));
        return flag;
    }
    /// <summary>
    /// The mapped value is taken as the start of the pair at offset 12, because GetPairValue only
    /// reinterprets the pair pointer.
    /// </summary>
    internal static unsafe boost.ElementPointer* GetNodeMappedValue(std.zv._Node* _Pnode) {
        boost.ElementPointer* value = GetPairValue(GetNodeKeyPair(_Pnode));
        return value;
    }
    internal static unsafe std.zv._Node** GetNodeLeftLinkMap(std.zv._Node* _Pnode) {
        std.zv._Node** link = (std.zv._Node**)((long)_Pnode);
        return link;
    }
    internal static unsafe std.zv._Node** GetNodeRightLinkMap(std.zv._Node* _Pnode) {
        std.zv._Node** link = checked((std.zv._Node**)((long)_Pnode + 8L));
        return link;
    }
    /// <summary>
    /// The key/value pair begins at offset 12 of a zv node.
    /// </summary>
    internal static unsafe std.yv* GetNodeKeyPair(std.zv._Node* _Pnode) {
        std.yv* pair = checked((std.yv*)((long)_Pnode + 12L));
        return pair;
    }
    /// <summary>
    /// The header node is at list offset 24. This returns its left link, and GetListTailLink
    /// returns its offset-4 link; InitializeListHead points both back at the header.
    /// </summary>
    internal static unsafe std.zv._Node** GetListHeadLink(std.yj* list) {
        std.zv._Node** link = GetNodeLeftLinkMap((std.zv._Node*)*(int*)(checked((long)list + 24L)));
        return link;
    }
    internal static unsafe std.zv._Node** GetListTailLink(std.yj* list) {
        std.zv._Node** link = GetNodeNextLink((std.zv._Node*)*(int*)(checked((long)list + 24L)));
        return link;
    }
    /// <summary>
    /// Reinterprets the pair address as the address of its first member.
    /// </summary>
    internal static unsafe boost.ElementPointer* GetPairValue(std.yv* _Val) {
        boost.ElementPointer* value = (boost.ElementPointer*)_Val;
        return value;
    }
    /// <summary>
    /// Returns the allocator pointer unchanged.
    /// </summary>
    internal static unsafe std.NativeSlot* GetAllocatorCopy(std.NativeSlot* allocator) {
        return allocator;
    }
    /// <summary>
    /// The comparer is not read; iqu alone decides the order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsKeyLessThan(std.ym* comparer, boost.ElementPointer* _Left, boost.ElementPointer* _Right) {
        bool result = iqu(_Left, _Right);
        return result;
    }
    /// <summary>
    /// Same validity and pairing checks as the other helpers, followed by a comparison of the
    /// pointer word at offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsVectorIteratorEqual(std.BufferIterator* iterator, std.BufferIterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    /// <summary>
    /// Wraps ilr so that a zd iterator is built like a BufferIterator over the given element
    /// pointer and container.
    /// </summary>
    internal static unsafe std.zd* ConstructVectorIterator(std.zd* iterator, boost.ElementPointer* _Ptr, std._Container_base_aux* _Pvector) {
        ilr((std.BufferIterator*)((long)iterator), _Ptr, _Pvector);
        return iterator;
    }
    /// <summary>
    /// Reads the value through GetFhFromIterator after viewing the zd iterator as a BufferIterator.
    /// </summary>
    internal static unsafe boost.ElementPointer* GetVectorIteratorValue(std.zd* iterator) {
        boost.ElementPointer* value = GetFhFromIterator((std.BufferIterator*)((long)iterator));
        return value;
    }
    /// <summary>
    /// Forwards to ils on the const-iterator view, which shares the mutable iterator's layout.
    /// </summary>
    internal static unsafe std.yj.iterator* ConstructListIterator(std.yj.iterator* iterator, std.zv._Node* _Pnode, std.yj* _Plist) {
        ils((std.yj.const_iterator*)((long)iterator), _Pnode, _Plist);
        return iterator;
    }
    /// <summary>
    /// Advances through ilt and returns the same iterator.
    /// </summary>
    internal static unsafe std.yj.iterator* IncrementListIterator(std.yj.iterator* iterator) {
        ilt((std.yj.const_iterator*)((long)iterator));
        std.yj.iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Equality means the same node word at offset 4, once both checks pass.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListConstIteratorEqual(std.yj.const_iterator* iterator, std.yj.const_iterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    /// <summary>
    /// Performs an in-order successor step over zv nodes, using the offset-29 byte as the nil
    /// marker and the offset-4 link as the parent. Stepping from a node with the marker set (the
    /// header) is rejected. When a real right child exists, the position becomes whatever ilk
    /// returns for it. Otherwise the walk climbs while the current node is its parent's right
    /// child, and the first parent reached from the left, or the header, becomes the new position.
    /// </summary>
    internal static unsafe void AdvanceListConstIterator(std.yj.const_iterator* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator))) {
            _invalid_parameter_noinfo();
        }
        if (*GetNodeColorFlag((std.zv._Node*)*(int*)(checked((long)iterator + 4L))) != 0) {
            _invalid_parameter_noinfo();
        } else if (*GetNodeColorFlag((std.zv._Node*)*(int*)GetNodeRightLinkMap((std.zv._Node*)*(int*)(checked((long)iterator + 4L)))) == 0) {
            *(int*)(checked((long)iterator + 4L)) = (int)ilk((std.zv._Node*)*(int*)GetNodeRightLinkMap((std.zv._Node*)*(int*)(checked((long)iterator + 4L))));
        } else {
            // parent is declared outside the loop because its final value is stored into the
            // iterator after the loop breaks.
            std.zv._Node* parent;
            for (; ; ) {
                parent = (std.zv._Node*)*(int*)GetNodeNextLink((std.zv._Node*)*(int*)(checked((long)iterator + 4L)));
                // The climb stops when the parent is the header (marker set) or when the walk came
                // up from the parent's left side; stopping at the header means the end position.
                if (*GetNodeColorFlag(parent) != 0 || *(int*)(checked((long)iterator + 4L)) != *(int*)GetNodeRightLinkMap(parent)) {
                    break;
                }
                *(int*)(checked((long)iterator + 4L)) = (int)parent;
            }
            *(int*)(checked((long)iterator + 4L)) = (int)parent;
        }
    }
    /// <summary>
    /// Returns the raw node pointer held at offset 4.
    /// </summary>
    internal static unsafe std.zv._Node* GetListConstIteratorNode(std.yj.const_iterator* iterator) {
        std.zv._Node* node = (std.zv._Node*)*(int*)(checked((long)iterator + 4L));
        return node;
    }
    internal static unsafe sbyte* GetMapNodeNilFlag(std.zw._Node* _Pnode) {
        sbyte* flag = checked((sbyte*)((long)_Pnode + 21L));
        return flag;
    }
    /// <summary>
    /// GetMapKeyCopy returns its argument, so this is the address at offset 12 of the node.
    /// </summary>
    internal static unsafe boost.fj* GetMapNodeValue(std.zw._Node* _Pnode) {
        boost.fj* value = GetMapKeyCopy(GetMapNodeKeyPair(_Pnode));
        return value;
    }
    internal static unsafe std.zw._Node** GetMapNodeLeftLink(std.zw._Node* _Pnode) {
        std.zw._Node** link = (std.zw._Node**)((long)_Pnode);
        return link;
    }
    internal static unsafe std.zw._Node** GetMapNodeRightLink(std.zw._Node* _Pnode) {
        std.zw._Node** link = checked((std.zw._Node**)((long)_Pnode + 8L));
        return link;
    }
    internal static unsafe boost.fj* GetMapNodeKeyPair(std.zw._Node* _Pnode) {
        boost.fj* pair = checked((boost.fj*)((long)_Pnode + 12L));
        return pair;
    }
    /// <summary>
    /// Looks up _Keyval through ilz and wraps whatever node it returns in an iterator bound to this
    /// map.
    /// </summary>
    internal static unsafe std.yk.iterator* FindMapIterator(std.yk* map, std.yk.iterator* result, boost.fj* _Keyval) {
        ConstructMapIterator(result, ilz(map, _Keyval), map);
        std.yk.iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// Const form of FindMapIterator, using the same ilz lookup.
    /// </summary>
    internal static unsafe std.yk.const_iterator* FindMapConstIterator(std.yk* map, std.yk.const_iterator* result, boost.fj* _Keyval) {
        ConstructMapConstIterator(result, ilz(map, _Keyval), map);
        std.yk.const_iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// The header is at map offset 24; its left link is read here, while the tail link comes from
    /// ilv.
    /// </summary>
    internal static unsafe std.zw._Node** GetMapHeadLink(std.yk* map) {
        std.zw._Node** link = GetMapNodeLeftLink((std.zw._Node*)*(int*)(checked((long)map + 24L)));
        return link;
    }
    internal static unsafe std.zw._Node** GetMapTailLink(std.yk* map) {
        std.zw._Node** link = ilv((std.zw._Node*)*(int*)(checked((long)map + 24L)));
        return link;
    }
    internal static unsafe boost.fj* GetMapKeyCopy(boost.fj* _Val) {
        boost.fj* value = _Val;
        return value;
    }
    internal static unsafe std.NativeNode* GetMapAllocatorCopy(std.NativeNode* allocator) {
        return allocator;
    }
    /// <summary>
    /// The comparer is not read; iqv alone orders the keys.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMapKeyLessThan(std.yn* comparer, boost.fj* _Left, boost.fj* _Right) {
        bool result = iqv(_Left, _Right);
        return result;
    }
    /// <summary>
    /// Resets the iterator base, stores the node at offset 4, then binds the iterator to the
    /// container. The node is stored before the null check on _Plist, so it is written even when
    /// the container is null.
    /// </summary>
    internal static unsafe std.yk.const_iterator* ConstructMapConstIterator(std.yk.const_iterator* iterator, std.zw._Node* _Pnode, std.yk* _Plist) {
        ReturnIteratorBase((std.aav*)((long)iterator));
        *(int*)(checked((long)iterator + 4L)) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((std._Iterator_base_aux*)((long)iterator), (std._Container_base_aux*)((long)_Plist));
        return iterator;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsMapConstIteratorEqual(std.yk.const_iterator* iterator, std.yk.const_iterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    /// <summary>
    /// Same successor walk as AdvanceListConstIterator, but over zw nodes. Here the nil byte is at
    /// offset 21, a real right child goes through imb, and parents come from ilv.
    /// </summary>
    internal static unsafe void AdvanceMapConstIterator(std.yk.const_iterator* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator))) {
            _invalid_parameter_noinfo();
        }
        if (*GetMapNodeNilFlag((std.zw._Node*)*(int*)(checked((long)iterator + 4L))) != 0) {
            _invalid_parameter_noinfo();
        } else if (*GetMapNodeNilFlag((std.zw._Node*)*(int*)GetMapNodeRightLink((std.zw._Node*)*(int*)(checked((long)iterator + 4L)))) == 0) {
            *(int*)(checked((long)iterator + 4L)) = (int)imb((std.zw._Node*)*(int*)GetMapNodeRightLink((std.zw._Node*)*(int*)(checked((long)iterator + 4L))));
        } else {
            std.zw._Node* parent;
            for (; ; ) {
                parent = (std.zw._Node*)*(int*)ilv((std.zw._Node*)*(int*)(checked((long)iterator + 4L)));
                if (*GetMapNodeNilFlag(parent) != 0 || *(int*)(checked((long)iterator + 4L)) != *(int*)GetMapNodeRightLink(parent)) {
                    break;
                }
                *(int*)(checked((long)iterator + 4L)) = (int)parent;
            }
            *(int*)(checked((long)iterator + 4L)) = (int)parent;
        }
    }
    /// <summary>
    /// Returns the raw node pointer at offset 4.
    /// </summary>
    internal static unsafe std.zw._Node* GetMapConstIteratorNode(std.yk.const_iterator* iterator) {
        std.zw._Node* node = (std.zw._Node*)*(int*)(checked((long)iterator + 4L));
        return node;
    }
    /// <summary>
    /// Delegates to the const constructor, since both iterator forms share one layout.
    /// </summary>
    internal static unsafe std.yk.iterator* ConstructMapIterator(std.yk.iterator* iterator, std.zw._Node* _Pnode, std.yk* _Plist) {
        ConstructMapConstIterator((std.yk.const_iterator*)((long)iterator), _Pnode, _Plist);
        return iterator;
    }
    /// <summary>
    /// Advances through imi and returns the same iterator.
    /// </summary>
    internal static unsafe std.yk.iterator* IncrementMapIterator(std.yk.iterator* iterator) {
        imi((std.yk.const_iterator*)((long)iterator));
        std.yk.iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Same shape as ReserveVectorCapacity, but for 56-byte Info elements. The words are cleared,
    /// zero capacity returns false, and a request above GetInfoMaxSize goes to hat. Otherwise
    /// end-of-storage is begin + _Capacity * 56, so 3 elements give begin + 168, and the method
    /// returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ReserveStringCapacity(std.rz* vector, uint _Capacity) {
        *(int*)(checked((long)vector + 12L)) = 0;
        *(int*)(checked((long)vector + 16L)) = 0;
        *(int*)(checked((long)vector + 20L)) = 0;
        bool reserved;
        if (_Capacity == 0) {
            reserved = false;
        } else {
            if (GetInfoMaxSize(vector) < _Capacity) {
                hat();
            } else {
                *(int*)(checked((long)vector + 12L)) = (int)AllocateInfo((std.si*)((long)vector + 8L), _Capacity);
                *(int*)(checked((long)vector + 16L)) = *(int*)(checked((long)vector + 12L));
                *(int*)(checked((long)vector + 20L)) = unchecked(*(int*)(checked((long)vector + 12L)) + (int)_Capacity * 56);
            }
            reserved = true;
        }
        return reserved;
    }
    /// <summary>
    /// Destroys [begin, last), then frees the block with an element count of (end-of-storage -
    /// begin) / 56, so 112 bytes gives 2. The words are zeroed whether or not storage was held.
    /// </summary>
    internal static unsafe void ReleaseStringStorage(std.rz* vector) {
        if (*(int*)(checked((long)vector + 12L)) != 0) {
            DestroyInfoRange(vector, (Info*)*(int*)(checked((long)vector + 12L)), (Info*)*(int*)(checked((long)vector + 16L)));
            DeallocateInfo((std.si*)((long)vector + 8L), (Info*)*(int*)(checked((long)vector + 12L)), (uint)(unchecked(*(int*)(checked((long)vector + 20L)) - *(int*)(checked((long)vector + 12L))) / 56));
        }
        *(int*)(checked((long)vector + 12L)) = 0;
        *(int*)(checked((long)vector + 16L)) = 0;
        *(int*)(checked((long)vector + 20L)) = 0;
    }
    /// <summary>
    /// Returns the allocator pointer unchanged.
    /// </summary>
    internal static unsafe std.si* GetAllocatorSelf(std.si* allocator) {
        return allocator;
    }
    /// <summary>
    /// Copies nothing; target is returned.
    /// </summary>
    [SpecialName()]
    internal static unsafe std.si* AssignInfoAllocator(std.si* target, std.si* source) {
        return target;
    }
    /// <summary>
    /// Checks the left iterator and the pair, then compares the position words at offset 4, the
    /// same word that AdvanceRvIterator moves.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRvIteratorEqual(std.rv* iterator, std.rv* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    /// <summary>
    /// zx nodes keep their nil byte at offset 21, which AdvanceSetConstIterator tests.
    /// </summary>
    internal static unsafe sbyte* GetSetNodeNilFlag(std.zx._Node* _Pnode) {
        sbyte* flag = checked((sbyte*)((long)_Pnode + 21L));
        return flag;
    }
    /// <summary>
    /// GetSetValueCopy is an identity, so this returns the offset-12 address.
    /// </summary>
    internal static unsafe boost.PlanarObjectHandle* GetSetNodeValue(std.zx._Node* _Pnode) {
        boost.PlanarObjectHandle* value = GetSetValueCopy(GetSetNodeKeyValue(_Pnode));
        return value;
    }
    internal static unsafe std.zx._Node** GetSetNodeLeftLink(std.zx._Node* _Pnode) {
        std.zx._Node** link = (std.zx._Node**)((long)_Pnode);
        return link;
    }
    internal static unsafe std.zx._Node** GetSetNodeRightLink(std.zx._Node* _Pnode) {
        std.zx._Node** link = checked((std.zx._Node**)((long)_Pnode + 8L));
        return link;
    }
    internal static unsafe boost.PlanarObjectHandle* GetSetNodeKeyValue(std.zx._Node* _Pnode) {
        boost.PlanarObjectHandle* value = checked((boost.PlanarObjectHandle*)((long)_Pnode + 12L));
        return value;
    }
    /// <summary>
    /// Looks up _Keyval through imo and binds the resulting node to this set.
    /// </summary>
    internal static unsafe std.yl.iterator* FindSetIterator(std.yl* set, std.yl.iterator* result, boost.PlanarObjectHandle* _Keyval) {
        ConstructSetIterator(result, imo(set, _Keyval), set);
        std.yl.iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// The set header is at offset 24; its left link supplies the first node for GetBeginIterator.
    /// </summary>
    internal static unsafe std.zx._Node** GetSetHeadLink(std.yl* set) {
        std.zx._Node** link = GetSetNodeLeftLink((std.zx._Node*)*(int*)(checked((long)set + 24L)));
        return link;
    }
    internal static unsafe std.zx._Node** GetSetTailLink(std.yl* set) {
        std.zx._Node** link = iml((std.zx._Node*)*(int*)(checked((long)set + 24L)));
        return link;
    }
    internal static unsafe boost.PlanarObjectHandle* GetSetValueCopy(boost.PlanarObjectHandle* _Val) {
        boost.PlanarObjectHandle* value = _Val;
        return value;
    }
    /// <summary>
    /// The comparer is not read; iqw alone orders the values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSetKeyLessThan(std.yo* comparer, boost.PlanarObjectHandle* _Left, boost.PlanarObjectHandle* _Right) {
        bool result = iqw(_Left, _Right);
        return result;
    }
    /// <summary>
    /// Initialises the iterator through imw on the const-iterator view.
    /// </summary>
    internal static unsafe std.yl.iterator* ConstructSetIterator(std.yl.iterator* iterator, std.zx._Node* _Pnode, std.yl* _Plist) {
        imw((std.yl.const_iterator*)((long)iterator), _Pnode, _Plist);
        return iterator;
    }
    internal static unsafe std.yl.iterator* IncrementSetIterator(std.yl.iterator* iterator) {
        imx((std.yl.const_iterator*)((long)iterator));
        std.yl.iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Same in-order successor walk as the map version, over zx nodes: imq handles a real right
    /// child, iml supplies parents, and offset 21 holds the nil byte.
    /// </summary>
    internal static unsafe void AdvanceSetConstIterator(std.yl.const_iterator* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator))) {
            _invalid_parameter_noinfo();
        }
        if (*GetSetNodeNilFlag((std.zx._Node*)*(int*)(checked((long)iterator + 4L))) != 0) {
            _invalid_parameter_noinfo();
        } else if (*GetSetNodeNilFlag((std.zx._Node*)*(int*)GetSetNodeRightLink((std.zx._Node*)*(int*)(checked((long)iterator + 4L)))) == 0) {
            *(int*)(checked((long)iterator + 4L)) = (int)imq((std.zx._Node*)*(int*)GetSetNodeRightLink((std.zx._Node*)*(int*)(checked((long)iterator + 4L))));
        } else {
            std.zx._Node* parent;
            for (; ; ) {
                parent = (std.zx._Node*)*(int*)iml((std.zx._Node*)*(int*)(checked((long)iterator + 4L)));
                if (*GetSetNodeNilFlag(parent) != 0 || *(int*)(checked((long)iterator + 4L)) != *(int*)GetSetNodeRightLink(parent)) {
                    break;
                }
                *(int*)(checked((long)iterator + 4L)) = (int)parent;
            }
            *(int*)(checked((long)iterator + 4L)) = (int)parent;
        }
    }
    internal static unsafe std.zx._Node* GetSetConstIteratorNode(std.yl.const_iterator* iterator) {
        std.zx._Node* node = (std.zx._Node*)*(int*)(checked((long)iterator + 4L));
        return node;
    }
    /// <summary>
    /// Builds the iterator through imy on the const view.
    /// </summary>
    internal static unsafe std.TreeMap.iterator* ConstructTreeIterator(std.TreeMap.iterator* iterator, std.zu._Node* _Pnode, std.TreeMap* _Plist) {
        imy((std.TreeMap.const_iterator*)((long)iterator), _Pnode, _Plist);
        return iterator;
    }
    /// <summary>
    /// Advances through imz and returns the same iterator.
    /// </summary>
    internal static unsafe std.TreeMap.iterator* IncrementTreeIterator(std.TreeMap.iterator* iterator) {
        imz((std.TreeMap.const_iterator*)((long)iterator));
        std.TreeMap.iterator* result = iterator;
        return result;
    }
    /// <summary>
    /// Same check-then-compare pattern, applied to TreeMap iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsTreeConstIteratorEqual(std.TreeMap.const_iterator* iterator, std.TreeMap.const_iterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)((long)iterator)) || !IteratorEquals((std._Iterator_base_aux*)((long)iterator), (std._Iterator_base_aux*)((long)_Right))) {
            _invalid_parameter_noinfo();
        }
        int equal;
        if (*(int*)(checked((long)iterator + 4L)) == *(int*)(checked((long)_Right + 4L))) {
            equal = 1;
        } else {
            equal = 0;
        }
        bool result = equal != 0;
        return result;
    }
    internal static unsafe std.zu._Node* GetTreeConstIteratorNode(std.TreeMap.const_iterator* iterator) {
        std.zu._Node* node = (std.zu._Node*)*(int*)(checked((long)iterator + 4L));
        return node;
    }
    /// <summary>
    /// Both Return helpers end in ResetIteratorBase, which ConstructMapConstIterator relies on
    /// before storing a node.
    /// </summary>
    internal static unsafe std.aav* ReturnIteratorBase(std.aav* iterator) {
        ReturnIteratorBaseCopy((std.aaw*)((long)iterator));
        return iterator;
    }
    internal static unsafe std.aaw* ReturnIteratorBaseCopy(std.aaw* iterator) {
        ResetIteratorBase((std._Iterator_base_aux*)((long)iterator));
        return iterator;
    }
    /// <summary>
    /// Adds t1's x (offset 0) and y (offset 4) into point with unchecked arithmetic, so int
    /// overflow wraps instead of throwing.
    /// </summary>
    internal static unsafe void AddVector(kh_vecmath.HitTestPoint* point, kh_vecmath.HitTestPoint* t1) {
        *(int*)((long)point) = unchecked(*(int*)point + *(int*)((long)t1));
        *(int*)(checked((long)point + 4L)) = unchecked(*(int*)(checked((long)point + 4L)) + *(int*)(checked((long)t1 + 4L)));
    }
    /// <summary>
    /// Component-wise subtraction that wraps on overflow, like AddVector.
    /// </summary>
    internal static unsafe void SubtractVector(kh_vecmath.HitTestPoint* point, kh_vecmath.HitTestPoint* t1) {
        *(int*)((long)point) = unchecked(*(int*)point - *(int*)((long)t1));
        *(int*)(checked((long)point + 4L)) = unchecked(*(int*)(checked((long)point + 4L)) - *(int*)(checked((long)t1 + 4L)));
    }
    /// <summary>
    /// Reads offset 20 of a zu node, one byte before the offset-21 byte that GetNodeIsNilFlag
    /// returns.
    /// </summary>
    internal static unsafe sbyte* GetTreeNodeNilFlag(std.zu._Node* _Pnode) {
        sbyte* flag = checked((sbyte*)((long)_Pnode + 20L));
        return flag;
    }
    /// <summary>
    /// The parent link of a zu node is at offset 4.
    /// </summary>
    internal static unsafe std.zu._Node** GetTreeNodeParentLink(std.zu._Node* _Pnode) {
        std.zu._Node** link = checked((std.zu._Node**)((long)_Pnode + 4L));
        return link;
    }
    internal static unsafe boost.ConnectorPointer* GetTreeNodeValue(std.zu._Node* _Pnode) {
        boost.ConnectorPointer* value = checked((boost.ConnectorPointer*)((long)_Pnode + 12L));
        return value;
    }
    /// <summary>
    /// The end position is the header node at tree offset 24.
    /// </summary>
    internal static unsafe std.TreeMap.iterator* GetEndTreeIterator(std.TreeMap* tree, std.TreeMap.iterator* result) {
        ConstructTreeIterator(result, (std.zu._Node*)*(int*)(checked((long)tree + 24L)), tree);
        std.TreeMap.iterator* iterator = result;
        return iterator;
    }
    /// <summary>
    /// The size comes from inl applied to the field at offset 20.
    /// </summary>
    internal static unsafe uint GetTreeSize(std.TreeMap* tree) {
        uint size = inl((std.NativeRange*)((long)tree + 20L));
        return size;
    }
    /// <summary>
    /// Returns the header's left link, which GetBeginTreeIterator uses as the first node.
    /// </summary>
    internal static unsafe std.zu._Node** GetTreeHeadLinkRef(std.TreeMap* tree) {
        std.zu._Node** link = GetNodeLeftLink((std.zu._Node*)*(int*)(checked((long)tree + 24L)));
        return link;
    }
    /// <summary>
    /// Rotates left around _Wherenode: its right child, pivot, takes its place, and _Wherenode
    /// becomes pivot's left child. Pivot's old left subtree moves to _Wherenode's right, and that
    /// child's parent link is updated only when it is not nil. For A with right child B, where B
    /// has left child C, B afterwards sits where A was, A is B's left child and C is A's right
    /// child.
    /// </summary>
    internal static unsafe void RotateTreeLeft(std.TreeMap* tree, std.zu._Node* _Wherenode) {
        std.zu._Node* pivot = (std.zu._Node*)*(int*)GetNodeRightLink(_Wherenode);
        *(int*)GetNodeRightLink(_Wherenode) = *(int*)GetNodeLeftLink(pivot);
        if (*GetNodeIsNilFlag((std.zu._Node*)*(int*)GetNodeLeftLink(pivot)) == 0) {
            *(int*)GetTreeNodeParentLink((std.zu._Node*)*(int*)GetNodeLeftLink(pivot)) = (int)_Wherenode;
        }
        *(int*)GetTreeNodeParentLink(pivot) = *(int*)GetTreeNodeParentLink(_Wherenode);
        // Picks the slot that held _Wherenode: first the root slot via GetTreeHeadLink, then the
        // parent's left link, else the parent's right link.
        if (!(_Wherenode != (std.zu._Node*)(uint)(*(int*)GetTreeHeadLink(tree)))) {
            *(int*)GetTreeHeadLink(tree) = (int)pivot;
        } else if (!(_Wherenode != (std.zu._Node*)(uint)(*(int*)GetNodeLeftLink((std.zu._Node*)*(int*)GetTreeNodeParentLink(_Wherenode))))) {
            *(int*)GetNodeLeftLink((std.zu._Node*)*(int*)GetTreeNodeParentLink(_Wherenode)) = (int)pivot;
        } else {
            *(int*)GetNodeRightLink((std.zu._Node*)*(int*)GetTreeNodeParentLink(_Wherenode)) = (int)pivot;
        }
        *(int*)GetNodeLeftLink(pivot) = (int)_Wherenode;
        *(int*)GetTreeNodeParentLink(_Wherenode) = (int)pivot;
    }
    /// <summary>
    /// Returns the right link (offset 8) of the header node stored at tree offset 24.
    /// </summary>
    internal static unsafe std.zu._Node** GetTreeRootLink(std.TreeMap* tree) {
        std.zu._Node** link = GetNodeRightLink((std.zu._Node*)*(int*)(checked((long)tree + 24L)));
        return link;
    }
    /// <summary>
    /// Mirror of RotateTreeLeft: the left child, pivot, rises, its right subtree becomes
    /// _Wherenode's left, and _Wherenode becomes pivot's right child, with the root or parent slot
    /// redirected in the same order.
    /// </summary>
    internal static unsafe void RotateTreeRight(std.TreeMap* tree, std.zu._Node* _Wherenode) {
        std.zu._Node* pivot = (std.zu._Node*)*(int*)GetNodeLeftLink(_Wherenode);
        *(int*)GetNodeLeftLink(_Wherenode) = *(int*)GetNodeRightLink(pivot);
        if (*GetNodeIsNilFlag((std.zu._Node*)*(int*)GetNodeRightLink(pivot)) == 0) {
            *(int*)GetTreeNodeParentLink((std.zu._Node*)*(int*)GetNodeRightLink(pivot)) = (int)_Wherenode;
        }
        *(int*)GetTreeNodeParentLink(pivot) = *(int*)GetTreeNodeParentLink(_Wherenode);
        if (!(_Wherenode != (std.zu._Node*)(uint)(*(int*)GetTreeHeadLink(tree)))) {
            *(int*)GetTreeHeadLink(tree) = (int)pivot;
        } else if (!(_Wherenode != (std.zu._Node*)(uint)(*(int*)GetNodeRightLink((std.zu._Node*)*(int*)GetTreeNodeParentLink(_Wherenode))))) {
            *(int*)GetNodeRightLink((std.zu._Node*)*(int*)GetTreeNodeParentLink(_Wherenode)) = (int)pivot;
        } else {
            *(int*)GetNodeLeftLink((std.zu._Node*)*(int*)GetTreeNodeParentLink(_Wherenode)) = (int)pivot;
        }
        *(int*)GetNodeRightLink(pivot) = (int)_Wherenode;
        *(int*)GetTreeNodeParentLink(_Wherenode) = (int)pivot;
    }
    /// <summary>
    /// Only _Ptr is used; count and allocator are ignored, and the node is released with delete.
    /// </summary>
    internal static unsafe void DeallocateTreeNode(std.TreeAllocatorAlt* allocator, std.zu._Node* _Ptr, uint count) {
        delete((void*)((long)_Ptr));
    }
    /// <summary>
    /// Forwards the link pointer to iqx.
    /// </summary>
    internal static unsafe void DeallocateTreeLink(std.TreeAllocator* allocator, std.zu._Node** _Ptr) {
        iqx(_Ptr);
    }
    /// <summary>
    /// The capacity limit comes from inn on the allocator at offset 8.
    /// </summary>
    internal static unsafe uint GetVectorCapacity(std.ObjectAllocator* vector) {
        uint capacity = inn((std.NativeCell*)((long)vector + 8L));
        return capacity;
    }
    /// <summary>
    /// Hands [_First, _Last) and the allocator at offset 8 to iqy.
    /// </summary>
    internal static unsafe void DestroyVectorRange(std.ObjectAllocator* vector, boost.ElementPointer* _First, boost.ElementPointer* _Last) {
        iqy(_First, _Last, (std.NativeCell*)((long)vector + 8L));
    }
    /// <summary>
    /// count and allocator are ignored; the block is released with delete.
    /// </summary>
    internal static unsafe void DeallocateVectorStorage(std.NativeCell* allocator, boost.ElementPointer* _Ptr, uint count) {
        delete((void*)((long)_Ptr));
    }
    /// <summary>
    /// Gets the block from ira with _Count and a second argument of 0; the allocator is not read.
    /// </summary>
    internal static unsafe boost.ElementPointer* AllocateVectorStorage(std.NativeCell* allocator, uint _Count) {
        boost.ElementPointer* storage = ira(_Count, 0);
        return storage;
    }
    /// <summary>
    /// Reads offset 28 of a zv node, one byte before the offset-29 marker.
    /// </summary>
    internal static unsafe sbyte* GetNodeHeightFlag(std.zv._Node* _Pnode) {
        sbyte* flag = checked((sbyte*)((long)_Pnode + 28L));
        return flag;
    }
    /// <summary>
    /// Returns the offset-4 link of a zv node, which AdvanceListConstIterator climbs through as the
    /// parent.
    /// </summary>
    internal static unsafe std.zv._Node** GetNodeNextLink(std.zv._Node* _Pnode) {
        std.zv._Node** link = checked((std.zv._Node**)((long)_Pnode + 4L));
        return link;
    }
    /// <summary>
    /// The size comes from inr applied to the field at offset 20.
    /// </summary>
    internal static unsafe uint GetListSize(std.yj* list) {
        uint size = inr((std.NativeSlot*)((long)list + 20L));
        return size;
    }
    /// <summary>
    /// Creates the header node with iln, stores it at offset 24, and sets its offset-29 byte to 1
    /// so successor walks stop there. It then points the header's offset-4 link, its left link and
    /// the slot that ill returns back at the header itself, and sets the word at offset 28 to 0.
    /// The header must be stored first, because GetListTailLink and GetListHeadLink read it from
    /// offset 24.
    /// </summary>
    internal static unsafe void InitializeListHead(std.yj* list) {
        *(int*)(checked((long)list + 24L)) = (int)iln(list);
        *GetNodeColorFlag((std.zv._Node*)*(int*)(checked((long)list + 24L))) = 1;
        *(int*)(GetListTailLink(list)) = *(int*)(checked((long)list + 24L));
        *(int*)(GetListHeadLink(list)) = *(int*)(checked((long)list + 24L));
        *(int*)(ill(list)) = *(int*)(checked((long)list + 24L));
        *(int*)(checked((long)list + 28L)) = 0;
    }
}
