internal partial class Module1
{
    /// <summary>
    /// Returns target exactly as passed. Source is never read and no byte of target is written, so
    /// any initialisation of target must already have happened before this call.
    /// </summary>
    internal static unsafe std.aba* ConstructFromSlot(std.aba* target, NativeSlot* source)
    {
        return target;
    }

    /// <summary>
    /// Like the other pass-through constructors in this class, it returns target untouched and
    /// ignores source; a caller cannot rely on it to copy anything from the node.
    /// </summary>
    internal static unsafe std.abc* ConstructFromNode(std.abc* target, NativeNode* source)
    {
        return target;
    }

    /// <summary>
    /// Passes flags 0 to DeleteNode, so bit 0 is clear: the value at offset 12 is torn down but the
    /// node's own storage is not handed to delete and stays with the caller.
    /// </summary>
    internal static unsafe void DestroyNode(std.zu._Node* _Ptr)
    {
        DeleteNode(_Ptr, 0u);
    }

    /// <summary>
    /// Pass-through for std.aaz: target comes back unchanged and source is not read.
    /// </summary>
    internal static unsafe std.aaz* ConstructFromSlot(std.aaz* target, NativeSlot* source)
    {
        return target;
    }

    /// <summary>
    /// Same teardown as the std.zu overload: the value is destroyed through DestructNodeValue, and
    /// flags 0 keeps the node memory alive.
    /// </summary>
    internal static unsafe void DestroyNode(std.zv._Node* _Ptr)
    {
        DeleteNode(_Ptr, 0u);
    }

    /// <summary>
    /// Builds a node pointer in place: AllocateAt is asked for 4 bytes at the address _Ptr, and on
    /// success the 32-bit word at _Val is copied there. Pointers are handled as 4-byte ints, so
    /// this layout assumes 32-bit addresses.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.zv._Node** _Ptr, std.zv._Node** _Val)
    {
        std.zv._Node** slot;
        std.zv._Node** result;
        // AllocateAt takes an untyped address, so the destination is viewed as void* before the
        // call.
        void* _Ptr2 = _Ptr;
        slot = (std.zv._Node**)AllocateAt(4u, _Ptr2);
        // A null from AllocateAt means nothing is written; _Val is then never read.
        if (slot != null)
        {
            *(int*)slot = *(int*)_Val;
            result = slot;
        }
        else
            result = null;
    }

    /// <summary>
    /// Returns target unchanged for std.abb; source takes no part.
    /// </summary>
    internal static unsafe std.abb* ConstructFromNode(std.abb* target, NativeNode* source)
    {
        return target;
    }

    /// <summary>
    /// Destroys the std.zw node's value but not its storage, since flags 0 leaves bit 0 of
    /// DeleteNode's flags clear.
    /// </summary>
    internal static unsafe void DestroyNode(std.zw._Node* _Ptr)
    {
        DeleteNode(_Ptr, 0u);
    }

    /// <summary>
    /// Same 4-byte in-place copy as the std.zv overload: the word at _Val lands in the slot
    /// AllocateAt returns for _Ptr.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.zw._Node** _Ptr, std.zw._Node** _Val)
    {
        std.zw._Node** slot;
        std.zw._Node** result;
        void* _Ptr2 = _Ptr;
        // The requested size is 4, one 32-bit pointer word.
        slot = (std.zw._Node**)AllocateAt(4u, _Ptr2);
        // If AllocateAt yields null the copy is skipped.
        if (slot != null)
        {
            *(int*)slot = *(int*)_Val;
            result = slot;
        }
        else
            result = null;
    }

    /// <summary>
    /// Teardown for std.zx nodes; the value is destroyed, the node memory is kept because flags is
    /// 0.
    /// </summary>
    internal static unsafe void DestroyNode(std.zx._Node* _Ptr)
    {
        DeleteNode(_Ptr, 0u);
    }

    /// <summary>
    /// Returns target as given; no field of AllocatorHelper is set from source.
    /// </summary>
    internal static unsafe AllocatorHelper* ConstructFromSlot(AllocatorHelper* target, NativeSlot* source)
    {
        return target;
    }

    /// <summary>
    /// Node-source variant; like the slot variant it only returns target.
    /// </summary>
    internal static unsafe AllocatorHelper* ConstructFromNode(AllocatorHelper* target, NativeNode* source)
    {
        return target;
    }

    /// <summary>
    /// Always destroys the node's value first, then frees the node only if bit 0 of flags is set.
    /// For example, flags 1 or 3 free it, while 0 or 2 do not. The node address is returned in
    /// every case, so after a freeing call it must not be dereferenced.
    /// </summary>
    internal static unsafe void* DeleteNode(std.zu._Node* node, uint flags)
    {
        // The value must be destroyed before delete, because once the node is freed its offset-12
        // field can no longer be reached.
        DestructNodeValue(node);
        if ((flags & 1u) != 0u)
            delete((void*)node);
        void* _Ptr = node;
        return _Ptr;
    }

    /// <summary>
    /// Same destroy-then-maybe-free order for std.zv nodes; only bit 0 of flags is tested.
    /// </summary>
    internal static unsafe void* DeleteNode(std.zv._Node* node, uint flags)
    {
        DestructNodeValue(node);
        if ((flags & 1u) != 0u)
            delete((void*)node);
        void* _Ptr = node;
        return _Ptr;
    }

    /// <summary>
    /// std.zw version: DestructNodeValue runs unconditionally, delete only when flags is odd.
    /// </summary>
    internal static unsafe void* DeleteNode(std.zw._Node* node, uint flags)
    {
        DestructNodeValue(node);
        if ((flags & 1u) != 0u)
            delete((void*)node);
        void* _Ptr = node;
        return _Ptr;
    }

    /// <summary>
    /// std.zx version with the same flags rule; DestroyNode reaches it with 0, so from that path
    /// nothing is freed.
    /// </summary>
    internal static unsafe void* DeleteNode(std.zx._Node* node, uint flags)
    {
        DestructNodeValue(node);
        if ((flags & 1u) != 0u)
            delete((void*)node);
        void* _Ptr = node;
        return _Ptr;
    }

    /// <summary>
    /// The node's stored value starts 12 bytes into the node. It is viewed as a ConnectorPointer
    /// and given to ReleaseFmCount, so the bytes before offset 12 are left alone.
    /// </summary>
    internal static unsafe void DestructNodeValue(std.zu._Node* node)
    {
        ReleaseFmCount((ConnectorPointer*)((nint)node + 12));
    }

    /// <summary>
    /// For std.zv nodes the value at offset 12 is treated as std.yv and passed to ibm.
    /// </summary>
    internal static unsafe void DestructNodeValue(std.zv._Node* node)
    {
        ibm((std.yv*)((nint)node + 12));
    }

    /// <summary>
    /// std.zw nodes keep a boost.fj at offset 12, which is released through ReleaseFjCount.
    /// </summary>
    internal static unsafe void DestructNodeValue(std.zw._Node* node)
    {
        ReleaseFjCount((boost.fj*)((nint)node + 12));
    }

    /// <summary>
    /// std.zx nodes hold a PlanarObjectHandle at offset 12, released through ReleaseFlCount.
    /// </summary>
    internal static unsafe void DestructNodeValue(std.zx._Node* node)
    {
        ReleaseFlCount((PlanarObjectHandle*)((nint)node + 12));
    }

    /// <summary>
    /// Reinterprets the draol vector as kh_vecmath.ud, lets SetVectorUd fill it from t, then
    /// returns the same pointer so calls can be chained.
    /// </summary>
    internal static unsafe draol.@base.uc* SetVectorBase(draol.@base.uc* vector, HitTestPoint* t)
    {
        SetVectorUd((kh_vecmath.ud*)vector, t);
        return vector;
    }

    /// <summary>
    /// Scales point in place through Scale and returns the same pointer. For example, (3, -2) with
    /// s = 4 becomes (12, -8).
    /// </summary>
    internal static unsafe HitTestPoint* MultiplyAssign(HitTestPoint* point, int s)
    {
        Scale(point, s);
        HitTestPoint* result = point;
        return result;
    }

    /// <summary>
    /// Resets a std.yl in a fixed order. The value from imt(tree) is stored at offset 24 first,
    /// because every later step reads it back from there. Then 1 is written through ijl of that
    /// value, and the same int is written through the locations returned by ijt, ijs and imr. Last,
    /// the int at offset 28 is set to 0. Running the later writes before offset 24 is set would
    /// spread a stale value.
    /// </summary>
    internal static unsafe void ResetTree(std.yl* tree)
    {
        *(int*)((nint)tree + 24) = imt(tree);
        *ijl(*(int*)((nint)tree + 24)) = 1;
        *(int*)ijt(tree) = *(int*)((nint)tree + 24);
        *(int*)ijs(tree) = *(int*)((nint)tree + 24);
        *(int*)imr(tree) = *(int*)((nint)tree + 24);
        *(int*)((nint)tree + 28) = 0;
    }

    /// <summary>
    /// Multiplies the two ints at offsets 0 and 4 by s. For example, (7, 5) with s = -1 gives (-7,
    /// -5), and s = 0 zeroes both. This is plain int multiplication, so products outside the int
    /// range wrap unless the build enables overflow checking.
    /// </summary>
    internal static unsafe void Scale(HitTestPoint* point, int s)
    {
        *(int*)point = *(int*)point * s;
        *(int*)((nint)point + 4) = *(int*)((nint)point + 4) * s;
    }

    /// <summary>
    /// The allocator argument is not used; construction goes straight to the std.zx
    /// ConstructNodePointer.
    /// </summary>
    internal static unsafe void ConstructElement(std.abe* allocator, std.zx._Node** _Ptr, std.zx._Node** _Val)
    {
        ConstructNodePointer(_Ptr, _Val);
    }

    /// <summary>
    /// Returns target with nothing copied from source; the fb argument has no effect.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* target, boost.fb* source)
    {
        return target;
    }

    /// <summary>
    /// Same as the fb overload: pd is ignored and target is returned unchanged.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* InitAnyPointer(boost.detail.sp_any_pointer* target, Instructions.PartDesign* pd)
    {
        return target;
    }

    /// <summary>
    /// Exchanges two ints through a temporary; for example, 3 and 9 become 9 and 3. When both
    /// pointers name the same int the swap is skipped. Running it anyway would leave the value
    /// unchanged, so the check only saves work.
    /// </summary>
    internal static unsafe void SwapInts(int* _Left, int* _Right)
    {
        if (_Left != _Right)
        {
            int tmp;
            tmp = *_Left;
            *_Left = *_Right;
            *_Right = tmp;
        }
    }

    /// <summary>
    /// Does nothing when pe is null. Otherwise it hands pe, ppx and py to iww, the helper paired
    /// with PutCommand. Each overload below follows this pattern with its own helper and command
    /// type.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.PutCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            iww(pe, ppx, py);
    }

    /// <summary>
    /// DeleteCommand variant: a null pe skips the call, otherwise iwy receives the same three
    /// arguments.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.DeleteCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            iwy(pe, ppx, py);
    }

    /// <summary>
    /// TranslateCommand is forwarded to ixa only when pe is non-null.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.TranslateCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixa(pe, ppx, py);
    }

    /// <summary>
    /// ConnectorDstCommand goes to ixc under the same null guard.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ConnectorDstCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixc(pe, ppx, py);
    }

    /// <summary>
    /// ConnectorSrcCommand is routed to ixe; a null pe makes this a no-op.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ConnectorSrcCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixe(pe, ppx, py);
    }

    /// <summary>
    /// ConnectorInsertNodeCommand is routed to ixg.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ConnectorInsertNodeCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixg(pe, ppx, py);
    }

    /// <summary>
    /// ConnectorTranslateNodeCommand is routed to ixi.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ConnectorTranslateNodeCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixi(pe, ppx, py);
    }

    /// <summary>
    /// ConnectorRemoveNodeCommand is routed to ixk.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ConnectorRemoveNodeCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixk(pe, ppx, py);
    }

    /// <summary>
    /// ModifyTaskInfoCommand is routed to ixm.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ModifyTaskInfoCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixm(pe, ppx, py);
    }

    /// <summary>
    /// ModifyParameterCommand is routed to ixo.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ModifyParameterCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixo(pe, ppx, py);
    }

    /// <summary>
    /// ModifyTaskNameCommand is routed to ixq.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ModifyTaskNameCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixq(pe, ppx, py);
    }

    /// <summary>
    /// ModifyPropertyCommand is routed to ixs, the last of these null-guarded forwarders.
    /// </summary>
    internal static unsafe void EnableSharedFromThis(NativeHandle* ppx, Core.cmd.ModifyPropertyCommand* py, ForwardingTarget* pe)
    {
        if (pe != null)
            ixs(pe, ppx, py);
    }

    /// <summary>
    /// The result comes from hxg applied to the shared_count at offset 4 of each handle. The
    /// pointer words at offset 0 are never read, so two handles that point at different objects are
    /// compared only by their counts. The bool is marshalled as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareOwner(ConnectorPointer* lhs, ConnectorPointer* rhs)
    {
        // Offset 4 is where the count sits in these 8-byte handles: a 4-byte pointer, then the
        // count.
        bool result = hxg((boost.detail.shared_count*)((nint)lhs + 4), (boost.detail.shared_count*)((nint)rhs + 4));
        return result;
    }

    /// <summary>
    /// ElementPointer uses the same layout, so the comparison again involves only the offset-4
    /// counts.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareOwner(ElementPointer* lhs, ElementPointer* rhs)
    {
        bool result = hxg((boost.detail.shared_count*)((nint)lhs + 4), (boost.detail.shared_count*)((nint)rhs + 4));
        return result;
    }

    /// <summary>
    /// Same count-only comparison for boost.fj.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareOwner(boost.fj* lhs, boost.fj* rhs)
    {
        bool result = hxg((boost.detail.shared_count*)((nint)lhs + 4), (boost.detail.shared_count*)((nint)rhs + 4));
        return result;
    }

    /// <summary>
    /// PlanarObjectHandle is compared by its count at offset 4 as well.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CompareOwner(PlanarObjectHandle* lhs, PlanarObjectHandle* rhs)
    {
        bool result = hxg((boost.detail.shared_count*)((nint)lhs + 4), (boost.detail.shared_count*)((nint)rhs + 4));
        return result;
    }

    /// <summary>
    /// Neither argument is read; the returned tag is empty. Only its type matters, and it matches
    /// the tag parameter that DestroyRange takes.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(ElementPointer** first, ElementPointer** last)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }

    /// <summary>
    /// Destroys the elements in the half-open range from _First up to, but not including, _Last,
    /// one 8-byte ElementPointer at a time. For example, a 24-byte span destroys three elements,
    /// and equal ends destroy none. _Last must be reachable from _First in steps of 8, or the loop
    /// never meets it. The tag argument is not read.
    /// </summary>
    internal static unsafe void DestroyRange(ElementPointer* _First, ElementPointer* _Last, NativeCell* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        // The step is written as 8 raw bytes rather than pointer arithmetic, which matches the two
        // 4-byte words of each element.
        for (; _First != _Last; _First = (ElementPointer*)((nint)_First + 8))
            DestroyElement(_Al, _First);
    }

    /// <summary>
    /// Returns target unchanged; source is not consulted.
    /// </summary>
    internal static unsafe std.abe* InitVector(std.abe* target, std.hd* source)
    {
        return target;
    }

    /// <summary>
    /// std.abd counterpart; it also returns target as given.
    /// </summary>
    internal static unsafe std.abd* InitVector(std.abd* target, std.hd* source)
    {
        return target;
    }

    /// <summary>
    /// In-place pointer construction for std.zx nodes, used through ConstructElement: 4 bytes are
    /// obtained at _Ptr and, if non-null, receive the word at _Val.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.zx._Node** _Ptr, std.zx._Node** _Val)
    {
        std.zx._Node** slot;
        std.zx._Node** result;
        void* _Ptr2 = _Ptr;
        // Only 4 bytes are requested, enough for one 32-bit node pointer.
        slot = (std.zx._Node**)AllocateAt(4u, _Ptr2);
        // When the slot is null, _Val is left unread.
        if (slot != null)
        {
            *(int*)slot = *(int*)_Val;
            result = slot;
        }
        else
            result = null;
    }

    /// <summary>
    /// The allocator is unused. DestroyElementPointer releases the element's count with flags 0, so
    /// the element's storage itself is not freed.
    /// </summary>
    internal static unsafe void DestroyElement(NativeCell* allocator, ElementPointer* _Ptr)
    {
        DestroyElementPointer(_Ptr);
    }

    /// <summary>
    /// Passes the 32-bit word at offset 12 of the counter to iwu as a plain int; it is not
    /// dereferenced here. Each counter type below has its own helper, but all read the same offset.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.kg* counter)
    {
        iwu(*(int*)((nint)counter + 12));
    }

    /// <summary>
    /// Always returns null whatever typeInfo names, so no deleter can be obtained through this
    /// counter type. The same holds for every GetDeleter overload that follows.
    /// </summary>
    internal static unsafe void* GetDeleter(boost.detail.kg* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.abu: the word at offset 12 goes to iwv.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.abu* counter)
    {
        iwv(*(int*)((nint)counter + 12));
    }

    /// <summary>
    /// Returns null; typeInfo is ignored.
    /// </summary>
    internal static unsafe void* GetDeleter(boost.detail.abu* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.abv: the offset-12 word goes to iwx.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.abv* counter)
    {
        iwx(*(int*)((nint)counter + 12));
    }

    /// <summary>
    /// Null result regardless of the requested type.
    /// </summary>
    internal static unsafe void* GetDeleter(boost.detail.abv* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.abw: handed to iwz.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.abw* counter)
    {
        iwz(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.abw* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.abx: handed to ixb.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.abx* counter)
    {
        ixb(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.abx* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.aby: handed to ixd.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.aby* counter)
    {
        ixd(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.aby* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.abz: handed to ixf.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.abz* counter)
    {
        ixf(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.abz* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.aca: handed to ixh.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.aca* counter)
    {
        ixh(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.aca* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.acb: handed to ixj.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.acb* counter)
    {
        ixj(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.acb* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.acc: handed to ixl.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.acc* counter)
    {
        ixl(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.acc* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.acd: handed to ixn.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.acd* counter)
    {
        ixn(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.acd* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.ace: handed to ixp.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.ace* counter)
    {
        ixp(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.ace* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// boost.detail.acf: handed to ixr, the last of the dispose helpers.
    /// </summary>
    internal static unsafe void DisposeDeleter(boost.detail.acf* counter)
    {
        ixr(*(int*)((nint)counter + 12));
    }

    internal static unsafe void* GetDeleter(boost.detail.acf* counter, type_info* typeInfo)
    {
        void* deleter = null;
        return deleter;
    }

    /// <summary>
    /// Treats the counter's start as its sp_counted_base part and passes it to gxs. Every
    /// DestructCounter overload below does exactly this; only the static type of the counter
    /// differs.
    /// </summary>
    internal static unsafe void DestructCounter(boost.detail.kg* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Same cast-and-call for abu.
    /// </summary>
    internal static unsafe void DestructCounter(boost.detail.abu* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.abv* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.abw* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.abx* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.aby* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// abz uses the identical base teardown.
    /// </summary>
    internal static unsafe void DestructCounter(boost.detail.abz* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.aca* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.acb* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.acc* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.acd* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.ace* counter)
    {
        gxs((boost.detail.sp_counted_base*)counter);
    }

    internal static unsafe void DestructCounter(boost.detail.acf* counter)
    {
        // acf is handled like the others.
        gxs((boost.detail.sp_counted_base*)counter);
    }

    /// <summary>
    /// Builds an empty _Different_checked_iterator_base_type_tag and delegates to the two-argument
    /// Unchecked. That overload ignores the tag and returns the pointer word stored at offset 4 of
    /// the iterator.
    /// </summary>
    internal static unsafe PlanarObjectHandle* Unchecked(std.es* _It)
    {
        PlanarObjectHandle* _Ptr2;
        std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
        _Ptr2 = Unchecked(_It, tag);
        return _Ptr2;
    }

    /// <summary>
    /// Returns an empty tag; the iterator and pointer arguments are not read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(std.es* iterator, PlanarObjectHandle** pointer)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }

    /// <summary>
    /// BufferIterator version of the same delegation; the element pointer also comes from offset 4.
    /// </summary>
    internal static unsafe ElementPointer* Unchecked(BufferIterator* _It)
    {
        ElementPointer* _Ptr2;
        std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
        _Ptr2 = Unchecked(_It, tag);
        return _Ptr2;
    }

    /// <summary>
    /// Empty tag; the arguments play no part.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetIteratorCategory(BufferIterator* iterator, ElementPointer** pointer)
    {
        std._Nonscalar_ptr_iterator_tag category = default(std._Nonscalar_ptr_iterator_tag);
        return category;
    }

    /// <summary>
    /// Uses flags 0, so DeleteElementPointer releases the element's count but does not free the
    /// element.
    /// </summary>
    internal static unsafe void DestroyElementPointer(ElementPointer* _Ptr)
    {
        DeleteElementPointer(_Ptr, 0u);
    }

    /// <summary>
    /// Releases the count through ReleaseFhCount first, then frees element only when bit 0 of flags
    /// is set. The address is returned either way, and after a freeing call it is no longer valid.
    /// </summary>
    internal static unsafe void* DeleteElementPointer(ElementPointer* element, uint flags)
    {
        ReleaseFhCount(element);
        if ((flags & 1u) != 0u)
            delete((void*)element);
        void* _Ptr = element;
        return _Ptr;
    }

    /// <summary>
    /// Returns true exactly when GetUseCount on the weak_count at offset 4 gives 0. Any other
    /// value, including a negative one, yields false. The bool is marshalled as one byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsExpired(boost.gq* weak)
    {
        int num;
        if (GetUseCount((boost.detail.weak_count*)((nint)weak + 4)) == 0)
            num = 1;
        else
            num = 0;
        // The intermediate int num is only a 0/1 flag; num != 0 turns it back into the bool.
        bool result = num != 0;
        return result;
    }

    /// <summary>
    /// The allocator is not used; construction is done by iyh from _Val into _Ptr.
    /// </summary>
    internal static unsafe void ConstructElementPointer(NativeCell* allocator, ElementPointer* _Ptr, ElementPointer* _Val)
    {
        iyh(_Ptr, _Val);
    }

    /// <summary>
    /// Builds target from two sources: the pointer word comes from p, cast to a 32-bit int, and the
    /// count at offset 4 is copied from r's count through CopySharedCount. The result therefore
    /// shares r's count while pointing at p.
    /// </summary>
    internal static unsafe boost.ua* InitAliasPointer(boost.ua* target, NativeHandle* r, draol.@base.Interface* p)
    {
        *(int*)target = (int)p;
        // The count is copied after the pointer word is written; the two steps touch separate
        // offsets, 0 and 4.
        CopySharedCount((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)r + 4));
        return target;
    }

    /// <summary>
    /// Copies r's pointer word at offset 0 into target, then builds target's weak_count at offset 4
    /// from r's shared_count through AssignWeakFromShared. The same target pointer is returned.
    /// </summary>
    internal static unsafe boost.gq* InitWeakPointer(boost.gq* target, boost.ua* r)
    {
        *(int*)target = *(int*)r;
        AssignWeakFromShared((boost.detail.weak_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)r + 4));
        boost.gq* result = target;
        return result;
    }

    /// <summary>
    /// The tag only selects this overload and is not read; the result is GetIteratorPointer(_It).
    /// </summary>
    internal static unsafe PlanarObjectHandle* Unchecked(std.es* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        PlanarObjectHandle* result = GetIteratorPointer(_It);
        return result;
    }

    /// <summary>
    /// BufferIterator counterpart; the tag is likewise unused.
    /// </summary>
    internal static unsafe ElementPointer* Unchecked(BufferIterator* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        ElementPointer* result = GetIteratorPointer(_It);
        return result;
    }

    /// <summary>
    /// Reads the 32-bit word at offset 4 of the iterator and uses it as the element address. The
    /// word at offset 0 is ignored.
    /// </summary>
    internal static unsafe PlanarObjectHandle* GetIteratorPointer(std.es* iterator)
    {
        PlanarObjectHandle* result = (PlanarObjectHandle*)*(int*)((nint)iterator + 4);
        return result;
    }

    /// <summary>
    /// Same offset-4 read, typed as ElementPointer.
    /// </summary>
    internal static unsafe ElementPointer* GetIteratorPointer(BufferIterator* iterator)
    {
        ElementPointer* result = (ElementPointer*)*(int*)((nint)iterator + 4);
        return result;
    }

    /// <summary>
    /// Forwards all four arguments unchanged to the Win32 SendMessageA and returns its result.
    /// wParam and lParam are 32-bit here.
    /// </summary>
    internal static unsafe int SendMessage(HWND__* hWnd, uint Msg, uint wParam, int lParam)
    {
        int num = SendMessageA(hWnd, Msg, wParam, lParam);
        return num;
    }

    /// <summary>
    /// Hands arg and the IniValue at offset 84 of info to pdj. Many overloads below call this one
    /// first, so that field is always handled before their own.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.ChInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
    }

    /// <summary>
    /// The ChInfo part comes first (offset 84), then the IUMValue at offset 172.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.ValueInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 172));
    }

    /// <summary>
    /// Does not go through the ChInfo overload but passes offset 84 directly, then the IUMValue at
    /// 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.io.BitOutputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.io.PortOutputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// Handles four fields in ascending order: 84, then IUMValues at 168, 288 and 408, which are
    /// 120 bytes apart (168 + 120 = 288, 288 + 120 = 408).
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.io.BrinkOutputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 288));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 408));
    }

    /// <summary>
    /// Both fields are IniValues here, at offsets 84 and 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.io.InputportGetInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IniValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.io.OutputportGetInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IniValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.io.InputBitInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.io.OutputBitInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.io.BrinkStatusInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// This layout puts its IniValue at offset 4, not 84, so it must not be routed through the
    /// ChInfo overload.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.detail.SingleInMulti* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 4));
    }

    /// <summary>
    /// The SingleInMulti part is handled first (offset 4), then the IUMValue at 92.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.detail.AccelSingleInMulti* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.detail.SingleInMulti*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 92));
    }

    /// <summary>
    /// One IniValue at offset 84; the axis overloads below call this first.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.SingleAxisInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
    }

    /// <summary>
    /// Destruction goes to pcu with info viewed as PartInfo.
    /// </summary>
    internal static unsafe void DestructInfo(Instructions.axis.MultiAxisInfo* info)
    {
        pcu((Instructions.PartInfo*)info);
    }

    internal static unsafe void ApplyEditInput(Instructions.axis.SingleAxisOutputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.axis.SingleAxisInputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// Goes through the AccelSingleInMulti overload (offsets 4 and 92), then handles 212, 452 and
    /// 332 in that order. pdj sees 452 before 332.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.JogDriveInfo.Single* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.detail.AccelSingleInMulti*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 212));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 452));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 332));
    }

    /// <summary>
    /// Passes info viewed as MultiAxisInfo, arg, and the std.ih at offset 88 to jxr. Nothing else
    /// is handled here.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.JogDriveInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        jxr((Instructions.axis.MultiAxisInfo*)info, arg, (std.ih*)((nint)info + 88));
    }

    /// <summary>
    /// Same order as the JogDriveInfo single entry: 4, 92, 212, 452, 332.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.InchDriveInfo.Single* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.detail.AccelSingleInMulti*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 212));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 452));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 332));
    }

    /// <summary>
    /// The std.ii at offset 88 goes to jxt together with the MultiAxisInfo view.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.InchDriveInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        jxt((Instructions.axis.MultiAxisInfo*)info, arg, (std.ii*)((nint)info + 88));
    }

    /// <summary>
    /// ABS single entry uses the same sequence of offsets.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.ABSDriveInfo.Single* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.detail.AccelSingleInMulti*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 212));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 452));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 332));
    }

    /// <summary>
    /// The std.ij at offset 88 is handed to jxv.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.ABSDriveInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        jxv((Instructions.axis.MultiAxisInfo*)info, arg, (std.ij*)((nint)info + 88));
    }

    /// <summary>
    /// Unlike the Jog, Inch and ABS single entries, this one visits 212, 332 and 452 in ascending
    /// order.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.ORGDriveInfo.Single* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.detail.AccelSingleInMulti*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 212));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 332));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 452));
    }

    /// <summary>
    /// The std.ik at offset 88 goes to jxx.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.ORGDriveInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        jxx((Instructions.axis.MultiAxisInfo*)info, arg, (std.ik*)((nint)info + 88));
    }

    /// <summary>
    /// Uses the plain SingleInMulti overload (offset 4) rather than the accelerated one, then the
    /// IUMValue at 92.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.AbortInfo.Single* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.detail.SingleInMulti*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 92));
    }

    internal static unsafe void ApplyEditInput(Instructions.axis.AbortInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        // The std.il at offset 88 goes to jxz.
        jxz((Instructions.axis.MultiAxisInfo*)info, arg, (std.il*)((nint)info + 88));
    }

    /// <summary>
    /// The axis IniValue at 84 comes first, then the IUMValue at 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.SpeedOverrideInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// After the base part, the IUMValue is read at 172 rather than 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.PositionOverrideInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 172));
    }

    /// <summary>
    /// Base part, then the IUMValue at 172.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.CurrentValueWriteInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 172));
    }

    /// <summary>
    /// The second field is an IniValue at 172, not an IUMValue.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.AxisPositionGetInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 172));
    }

    /// <summary>
    /// Base part, then the IUMValue at 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.AxisBehaviorStateInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.axis.ORGIngInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// Base part, then the IUMValue at 172.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.axis.AxisPositionInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.axis.SingleAxisInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 172));
    }

    /// <summary>
    /// The ChInfo part at 84 comes first, then the IniValue at 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.ValueGetInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.ValueGetMMInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 168));
    }

    /// <summary>
    /// ChInfo part, then the IUMValue at 168.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.ad.PresetInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.da.SpecifiedOutputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// ChInfo part, then IUMValues at 168 and 288.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.da.SlopeOutputInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 288));
    }

    /// <summary>
    /// Handles only the ChInfo part; no field of its own is passed.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.da.SlopeStopInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
    }

    /// <summary>
    /// Destruction goes to iys with info viewed as ChInfo.
    /// </summary>
    internal static unsafe void DestructInfo(Instructions.da.SlopeStopInfo* info)
    {
        iys((Instructions.ChInfo*)info);
    }

    internal static unsafe void ApplyEditInput(Instructions.counter.ValueWriteInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.ChInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// Routes through the OperationInfo overload first, then the IUMValues at 168 and 288.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.operation.Type0Info* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.operation.OperationInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 288));
    }

    internal static unsafe void ApplyEditInput(Instructions.operation.Type1Info* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.operation.OperationInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    internal static unsafe void ApplyEditInput(Instructions.operation.UMInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        ApplyEditInput((Instructions.operation.OperationInfo*)info, arg);
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// pfj receives info viewed as PartInfo before the IniValue at 84 goes to pdj.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.other.TimerOperationInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pfj((Instructions.PartInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
    }

    /// <summary>
    /// After pfj, the IniValue at 84 and the IUMValue at 168 are handled.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.other.TimerDwellInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pfj((Instructions.PartInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 168));
    }

    /// <summary>
    /// After pfj, two IniValues are handled, at 84 and 172.
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.other.GetTimerValueInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pfj((Instructions.PartInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IniValue*)((nint)info + 172));
    }

    /// <summary>
    /// After pfj, three fields 88 bytes apart are handled: IniValues at 84 and 172 (84 + 88), then
    /// an IUMValue at 260 (172 + 88).
    /// </summary>
    internal static unsafe void ApplyEditInput(Instructions.other.UMCopyInfo* info, Instructions.PartInfo.EditInputArg* arg)
    {
        pfj((Instructions.PartInfo*)info, arg);
        pdj(arg, (Instructions.IniValue*)((nint)info + 84));
        pdj(arg, (Instructions.IniValue*)((nint)info + 172));
        pdj(arg, (Instructions.IUMValue*)((nint)info + 260));
    }
}
