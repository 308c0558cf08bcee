/*
 * Gives low-level helpers for reference-counted handles, a vector of scene pointers and its
 * checked iterators, and the mouse handling for rectangle selection and drag, all through raw
 * pointers at fixed byte offsets. Each handle keeps its object pointer at offset 0 and its shared
 * or weak count at offset 4, and the reset, assign, swap and weak-construct helpers always move
 * both halves together. The scene vector keeps first, last and end pointers at offsets 12, 16 and
 * 20, with its allocator at offset 8. Iterators store their element pointer at offset 4 and are
 * bound to their container when they are built. The range checks on them read the container's
 * first and last pointers.
 */
using System.Runtime.InteropServices;

internal unsafe partial class Module1 {
    /// <summary>
    /// Exchanges two ConnectorDesign pointers in place. When both arguments name the same slot,
    /// nothing is written.
    /// </summary>
    internal static void SwapConnectorDesignPointers(draol.Instructions.ConnectorDesign** _Left, draol.Instructions.ConnectorDesign** _Right) {
        if (_Left != _Right) {
            draol.Instructions.ConnectorDesign* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    /// <summary>
    /// Same exchange for RightAngleKeeper pointers, again skipped when both arguments are the same
    /// slot.
    /// </summary>
    internal static void SwapRightAngleKeeperPointers(Core.vpc.RightAngleKeeper** _Left, Core.vpc.RightAngleKeeper** _Right) {
        if (_Left != _Right) {
            Core.vpc.RightAngleKeeper* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    /// <summary>
    /// Builds an iterator at the vector's first element (offset 12), bound to the vector so that
    /// later range checks can reach its bounds. It returns the caller's result buffer.
    /// </summary>
    internal static std.SceneIterator* AssignContainerFirst(std.SceneVector* vector, std.SceneIterator* result) {
        ConstructIterator(result, *(draol.core.Scene***)((byte*)vector + 12), (std._Container_base_aux*)vector);
        return result;
    }

    /// <summary>
    /// Builds an iterator at the vector's last pointer (offset 16), which is one past the last
    /// stored scene. It is valid for comparison but not for dereference.
    /// </summary>
    internal static std.SceneIterator* AssignContainerLast(std.SceneVector* vector, std.SceneIterator* result) {
        ConstructIterator(result, *(draol.core.Scene***)((byte*)vector + 16), (std._Container_base_aux*)vector);
        return result;
    }

    /// <summary>
    /// Returns the element slot an iterator points at, after two checks that call
    /// _invalid_parameter_noinfo on failure. The iterator must be valid, and its pointer must be
    /// strictly below the container's last pointer, so an end iterator is rejected here.
    /// </summary>
    internal static draol.core.Scene** GetIteratorPointer(std.SceneConstIterator* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator)) {
            _invalid_parameter_noinfo();
        }
        // The container's last pointer sits at offset 16 of the container found through the
        // iterator. Equality already fails, so the end position counts as out of range.
        if (*(draol.core.Scene***)((byte*)iterator + 4) >= *(draol.core.Scene***)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)) {
            _invalid_parameter_noinfo();
        }
        return *(draol.core.Scene***)((byte*)iterator + 4);
    }

    /// <summary>
    /// Moves the iterator forward by one element in place and returns it, using the same validity
    /// and not-at-end checks as GetIteratorPointer. From the last element it can reach end but not
    /// go past it.
    /// </summary>
    internal static std.SceneConstIterator* AdvanceIterator(std.SceneConstIterator* iterator) {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator)) {
            _invalid_parameter_noinfo();
        }
        if (*(draol.core.Scene***)((byte*)iterator + 4) >= *(draol.core.Scene***)((byte*)GetIteratorContainer((std._Iterator_base_aux*)iterator) + 16)) {
            _invalid_parameter_noinfo();
        }
        *(draol.core.Scene***)((byte*)iterator + 4) = *(draol.core.Scene***)((byte*)iterator + 4) + 1;
        return iterator;
    }

    /// <summary>
    /// Negation of IteratorsEqual, so it runs the same validity checks before giving a result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEqual(std.SceneConstIterator* iterator, std.SceneConstIterator* _Right) {
        return !IteratorsEqual(iterator, _Right);
    }

    /// <summary>
    /// Frees a vector buffer by treating it as vector storage and handing it to
    /// DestroyVectorStorage.
    /// </summary>
    internal static void ReleaseVectorBuffer(std.VectorBuffer* buffer) {
        DestroyVectorStorage((std.VectorStorage*)buffer);
    }

    /// <summary>
    /// Prepares the vector for exactly _Capacity elements. It returns false for zero and true once
    /// the storage has been assigned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryReserveStorage(std.SceneVector* vector, uint _Capacity) {
        *(draol.core.Scene***)((byte*)vector + 12) = null;
        *(draol.core.Scene***)((byte*)vector + 16) = null;
        *(draol.core.Scene***)((byte*)vector + 20) = null;
        // A zero request leaves all three pointers null, so the vector stays empty and nothing is
        // allocated.
        if (_Capacity == 0u) {
            return false;
        }
        // GetCapacity reports the allocator's maximum element count, not the current storage size.
        // Requests above that limit go to ThrowLengthError instead of being allocated.
        if (GetCapacity(vector) < _Capacity) {
            ThrowLengthError();
        } else {
            // After allocation, first and last both point at the new block, giving size 0. End is
            // set to first plus _Capacity, so asking for 5 gives end = first + 5 elements.
            draol.core.Scene** first = AllocateScenes((std.SceneAllocator*)((byte*)vector + 8), _Capacity);
            *(draol.core.Scene***)((byte*)vector + 12) = first;
            *(draol.core.Scene***)((byte*)vector + 16) = first;
            *(draol.core.Scene***)((byte*)vector + 20) = first + _Capacity;
        }
        return true;
    }

    /// <summary>
    /// Releases the vector's elements and its block, then nulls first, last and end so the vector
    /// reads as empty. On a vector whose first pointer is already null, only the nulling runs.
    /// </summary>
    internal static void ResetStorage(std.SceneVector* vector) {
        draol.core.Scene** first = *(draol.core.Scene***)((byte*)vector + 12);
        if (first != null) {
            draol.core.Scene** last = *(draol.core.Scene***)((byte*)vector + 16);
            draol.core.Scene** end = *(draol.core.Scene***)((byte*)vector + 20);
            // The element range [first, last) is handled before the block is freed, because the
            // block holds those elements.
            DeallocateRange(vector, first, last);
            // The block size passed on is end minus first in elements. Storage reserved for 5
            // scenes with 2 in use still passes 5.
            DeallocateBlock((std.SceneAllocator*)((byte*)vector + 8), first, (uint)(end - first));
        }
        *(draol.core.Scene***)((byte*)vector + 12) = null;
        *(draol.core.Scene***)((byte*)vector + 16) = null;
        *(draol.core.Scene***)((byte*)vector + 20) = null;
    }

    internal static std.SceneAllocator* GetAllocator(std.SceneAllocator* allocator) {
        return allocator;
    }

    /// <summary>
    /// Compares two iterators by their element pointers at offset 4. First the left one must be
    /// valid and the pair must pass IteratorEquals, otherwise _invalid_parameter_noinfo is called.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsEqual(std.SceneConstIterator* iterator, std.SceneConstIterator* _Right) {
        if (!IsIteratorValid((std._Iterator_base_aux*)iterator) || !IteratorEquals((std._Iterator_base_aux*)iterator, (std._Iterator_base_aux*)_Right)) {
            _invalid_parameter_noinfo();
        }
        return *(draol.core.Scene***)((byte*)iterator + 4) == *(draol.core.Scene***)((byte*)_Right + 4);
    }

    /// <summary>
    /// Initializes the iterator through the const-iterator path and returns it, so the mutable and
    /// const kinds share one set of range checks.
    /// </summary>
    internal static std.SceneIterator* ConstructIterator(std.SceneIterator* iterator, draol.core.Scene** _Ptr, std._Container_base_aux* _Pvector) {
        InitializeIterator((std.SceneConstIterator*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Asks the allocator at offset 8 for its maximum element count. TryReserveStorage uses this to
    /// reject oversized requests.
    /// </summary>
    internal static uint GetCapacity(std.SceneVector* vector) {
        return GetMaxSize((std.SceneAllocator*)((byte*)vector + 8));
    }

    /// <summary>
    /// Hands the element range [_First, _Last) to DeallocateScenes together with the vector's
    /// allocator at offset 8.
    /// </summary>
    internal static void DeallocateRange(std.SceneVector* vector, draol.core.Scene** _First, draol.core.Scene** _Last) {
        DeallocateScenes(_First, _Last, (std.SceneAllocator*)((byte*)vector + 8));
    }

    /// <summary>
    /// Releases a scene block with delete.
    /// </summary>
    internal static void DeallocateBlock(std.SceneAllocator* allocator, draol.core.Scene** _Ptr, uint count) {
        delete(_Ptr);
    }

    /// <summary>
    /// Gets raw storage for _Count scene pointers from AllocateScenePointers.
    /// </summary>
    internal static draol.core.Scene** AllocateScenes(std.SceneAllocator* allocator, uint _Count) {
        return AllocateScenePointers(_Count, null);
    }

    /// <summary>
    /// Clears the iterator's base state, then requires a non-null container and a _Ptr between the
    /// container's first and last pointers inclusive. Only then does it bind the iterator to the
    /// container and store _Ptr at offset 4.
    /// </summary>
    internal static std.SceneConstIterator* InitializeIterator(std.SceneConstIterator* iterator, draol.core.Scene** _Ptr, std._Container_base_aux* _Pvector) {
        InitializeIteratorWrapper((std.IteratorWrapper*)iterator);
        // The bound is inclusive at last, so an end iterator may be built here even though
        // GetIteratorPointer and AdvanceIterator later refuse it.
        if (_Pvector == null || *(draol.core.Scene***)((byte*)_Pvector + 12) > _Ptr || _Ptr > *(draol.core.Scene***)((byte*)_Pvector + 16)) {
            _invalid_parameter_noinfo();
        }
        BindIteratorToContainer((std._Iterator_base_aux*)iterator, _Pvector);
        *(draol.core.Scene***)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Resets the wrapper by resetting its base iterator. The wrapper layer passes the call
    /// straight through.
    /// </summary>
    internal static std.IteratorWrapper* InitializeIteratorWrapper(std.IteratorWrapper* iterator) {
        InitializeBaseIterator((std.BaseIterator*)iterator);
        return iterator;
    }

    /// <summary>
    /// Clears the iterator base so that it starts with no container binding before
    /// InitializeIterator binds it.
    /// </summary>
    internal static std.BaseIterator* InitializeBaseIterator(std.BaseIterator* iterator) {
        ResetIteratorBase((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    /// <summary>
    /// The count is fixed at 1073741823. The conditional only falls back to 1 when that count is
    /// zero, so it returns 1073741823.
    /// </summary>
    internal static uint GetMaxSize(std.SceneAllocator* allocator) {
        uint maxCount = 1073741823u;
        return 0u < maxCount ? maxCount : 1u;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromRawSource(boost.detail.sp_any_pointer* pointer, boost.RawPointerSource* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromConnectorDesign(boost.detail.sp_any_pointer* pointer, draol.Instructions.ConnectorDesign* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromTypeErased(boost.detail.sp_any_pointer* pointer, boost.SharedRightAngle* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromKeeper(boost.detail.sp_any_pointer* pointer, Core.vpc.RightAngleKeeper* source) {
        return pointer;
    }

    internal static std._Nonscalar_ptr_iterator_tag SelectNonscalarIteratorTag(boost.ConnectorPointer** first, boost.ConnectorPointer** last) {
        return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Walks [_First, _Last) in steps of 8 bytes, one ConnectorPointer each, and destroys each
    /// element in place. Memory is not freed here, because DestroyObject passes flag 0.
    /// </summary>
    internal static void DestroyObjectRange(boost.ConnectorPointer* _First, boost.ConnectorPointer* _Last, std.NativeRange* _Al, std._Nonscalar_ptr_iterator_tag tag) {
        while (_First != _Last) {
            DestroyObjectAt(_Al, _First);
            _First = (boost.ConnectorPointer*)((byte*)_First + 8);
        }
    }

    internal static std.AllocatorHelper* GetForwardAllocator(std.AllocatorHelper* helper, std.SceneAllocator* allocator) {
        return helper;
    }

    /// <summary>
    /// Copy-constructs a ConnectorPointer into the storage at _Ptr from _Val.
    /// </summary>
    internal static void ConstructObjectAt(std.NativeRange* range, boost.ConnectorPointer* _Ptr, boost.ConnectorPointer* _Val) {
        ConstructObjectCopy(_Ptr, _Val);
    }

    internal static void DestroyObjectAt(std.NativeRange* range, boost.ConnectorPointer* _Ptr) {
        DestroyObject(_Ptr);
    }

    /// <summary>
    /// The holder keeps the owned object pointer at offset 12, and that pointer goes to
    /// DeleteHeldObject.
    /// </summary>
    internal static void DisposeReleasableHolder(boost.detail.ReleasableHolder* holder) {
        DeleteHeldObject(*(void**)((byte*)holder + 12));
    }

    /// <summary>
    /// Returns null for every requested type.
    /// </summary>
    internal static void* GetReleasableDeleterTarget(boost.detail.ReleasableHolder* holder, type_info* type) {
        return null;
    }

    /// <summary>
    /// Same layout as DisposeReleasableHolder: it reads the keeper at offset 12 and deletes it
    /// through DeleteKeeper, which skips null.
    /// </summary>
    internal static void DisposeAltReleasableHolder(boost.detail.AltReleasableHolder* holder) {
        DeleteKeeper(*(Core.vpc.RightAngleKeeper**)((byte*)holder + 12));
    }

    internal static void* GetAltDeleterTarget(boost.detail.AltReleasableHolder* holder, type_info* type) {
        return null;
    }

    /// <summary>
    /// Drops one reference on the holder through its sp_counted_base part.
    /// </summary>
    internal static void ReleaseHolderCount(boost.detail.ReleasableHolder* holder) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)holder);
    }

    internal static void ReleaseAltHolderCount(boost.detail.AltReleasableHolder* holder) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)holder);
    }

    /// <summary>
    /// Skips null. Otherwise it passes flag 1, so the keeper is destructed and its memory is then
    /// freed.
    /// </summary>
    internal static void DeleteKeeper(Core.vpc.RightAngleKeeper* x) {
        if (x != null) {
            DeleteKeeperWithFlag(x, 1u);
        }
    }

    internal static std._Scalar_ptr_iterator_tag SelectScalarIteratorTag(draol.core.Scene*** first, draol.core.Scene*** last) {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal static void DeallocateScenes(draol.core.Scene** _First, draol.core.Scene** _Last, std.SceneAllocator* _Al, std._Scalar_ptr_iterator_tag tag) {
    }

    /// <summary>
    /// Passes flag 0, so the shared count is released but the storage is kept. This suits elements
    /// that live inside a larger block.
    /// </summary>
    internal static void DestroyObject(boost.ConnectorPointer* _Ptr) {
        DeleteObjectWithFlag(_Ptr, 0u);
    }

    /// <summary>
    /// Always runs the destructor. Bit 0 of flags decides whether the memory is also freed: 1 frees
    /// it and 0 keeps it. The same pointer is returned either way.
    /// </summary>
    internal static void* DeleteKeeperWithFlag(Core.vpc.RightAngleKeeper* keeper, uint flags) {
        DestructKeeper(keeper);
        if ((flags & 1u) != 0u) {
            delete(keeper);
        }
        return keeper;
    }

    /// <summary>
    /// Releases the pointer's count, and frees the ConnectorPointer itself only when bit 0 of flags
    /// is set.
    /// </summary>
    internal static void* DeleteObjectWithFlag(boost.ConnectorPointer* pointer, uint flags) {
        ReleaseFmCount(pointer);
        if ((flags & 1u) != 0u) {
            delete(pointer);
        }
        return pointer;
    }

    /// <summary>
    /// Exchanges the sp_counted_base pointers kept at offset 0 of two weak counts. It has no
    /// same-slot check, but a self-swap leaves the value unchanged.
    /// </summary>
    internal static void SwapWeakCounts(boost.detail.weak_count* count, boost.detail.weak_count* r) {
        boost.detail.sp_counted_base* saved = *(boost.detail.sp_counted_base**)r;
        *(boost.detail.sp_counted_base**)r = *(boost.detail.sp_counted_base**)count;
        *(boost.detail.sp_counted_base**)count = saved;
    }

    /// <summary>
    /// Passes the EScene on to ReleaseScene as a Scene.
    /// </summary>
    internal static void ReleaseSceneEntity(draol.core.VisibleEntity.EScene* scene) {
        ReleaseScene((draol.core.Scene*)scene);
    }

    /// <summary>
    /// Releases the shared count at offset 4 of the handle. The object pointer at offset 0 is left
    /// as it is.
    /// </summary>
    internal static void ReleaseVisibleEntityCount(boost.VisibleEntityHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void ReleasePolylineCount(boost.PolylineHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void ReleaseCanvasCount(boost.CanvasHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void ReleaseSceneCount(boost.SceneHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    /// <summary>
    /// Weak handles release a weak count at offset 4 instead of a shared count.
    /// </summary>
    internal static void ReleaseSceneWeakCount(boost.SceneWeakHandle* handle) {
        ReleaseWeakCount((boost.detail.weak_count*)((byte*)handle + 4));
    }

    internal static void ReleaseAttributeImpl(draol.Instructions.RectangleEntity.AttributeImpl* attribute) {
        ReleaseAttribute((draol.core.Attribute*)attribute);
    }

    /// <summary>
    /// The selection keeps a rectangle-entity handle at offset 8. When that handle is non-null, the
    /// mouse position at offset 8 of the event goes to SetRectangleCorner.
    /// </summary>
    internal static void HandleRectangleSelectionMouse(Core.vpc.RectangleSelection* selection, draol.Instructions.WinView.MouseEventArg* mea) {
        boost.RectangleEntityHandle* entity = (boost.RectangleEntityHandle*)((byte*)selection + 8);
        if (!IsRectangleEntityNull(entity)) {
            SetRectangleCorner(GetRectangleEntity(entity), (draol.@base.MouseEventPosition*)((byte*)mea + 8));
        }
    }

    internal static void ReleaseRectangleEntityCount(boost.RectangleEntityHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void ReleaseSelectionHandleCount(boost.RectangleSelectionHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void ReleaseConnectorProcCount(boost.ConnectorProcHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    internal static void ReleaseTranslationProcCount(boost.TranslationProcHandle* handle) {
        ReleaseSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsDragBeyondThreshold(Core.vpc.Operation0* operation) {
        // The operation keeps a bounding box at offset 44. One corner comes from CastToBaseDu and
        // the other from GetEndCorner, each read as two ints: x, then y.
        draol.@base.BoundingBox* box = (draol.@base.BoundingBox*)((byte*)operation + 44);
        int* start = (int*)CastToBaseDu(box);
        int* end = (int*)GetEndCorner(box);
        int dx = abs(start[0] - end[0]);
        int dy = abs(start[1] - end[1]);
        // The larger of |dx| and |dy| is used, so a move counts along either axis. From (10,10) to
        // (12,13), dx is 2 and dy is 3, giving a distance of 3, which is above 2, so the result is
        // true.
        int distance = dx > dy ? dx : dy;
        return 2 < distance;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ProcessDragMouseEvent(Core.vpc.Operation0* operation, draol.Instructions.WinView* win_view, draol.Instructions.WinView.MouseEventArg* mea) {
        return HandleWinViewMouse(win_view, mea);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldIgnoreMouseEvent(Core.vpc.Operation0* operation, draol.Instructions.WinView* win_view, draol.Instructions.WinView.MouseEventArg* mea) {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreHitTestsEqual(kh_vecmath.HitTestPoint* point, kh_vecmath.HitTestPoint* t1) {
        return AreHitPointsEqual(point, t1);
    }

    /// <summary>
    /// Empties the handle: the object pointer at offset 0 is nulled, then the shared count at
    /// offset 4 is reset.
    /// </summary>
    internal static boost.PolylineHandle* ResetPolylineHandle(boost.PolylineHandle* handle) {
        *(draol.glps.Polyline**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static draol.glps.Polyline* GetPolyline(boost.PolylineHandle* handle) {
        return *(draol.glps.Polyline**)handle;
    }

    internal static boost.CanvasHandle* ResetCanvasHandle(boost.CanvasHandle* handle) {
        *(draol.glps.Canvas**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static draol.glps.Canvas* GetCanvas(boost.CanvasHandle* handle) {
        return *(draol.glps.Canvas**)handle;
    }

    internal static boost.SceneHandle* ResetSceneHandle(boost.SceneHandle* handle) {
        *(draol.core.VisibleEntity.EScene**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    /// <summary>
    /// Tests only the object pointer at offset 0. The count is not read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSceneHandleNull(boost.SceneHandle* handle) {
        return *(void**)handle == null;
    }

    internal static boost.AttributeHandle* ResetAttributeHandle(boost.AttributeHandle* handle) {
        *(draol.core.Attribute**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsAttributeHandleNull(boost.AttributeHandle* handle) {
        return *(void**)handle == null;
    }

    internal static draol.core.VisibleEntity* GetVisibleEntity(boost.VisibleEntityHandle* handle) {
        return *(draol.core.VisibleEntity**)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsVisibleEntityNull(boost.VisibleEntityHandle* handle) {
        return *(void**)handle == null;
    }

    internal static boost.RectangleEntityHandle* ResetRectangleEntityHandle(boost.RectangleEntityHandle* handle) {
        *(draol.Instructions.RectangleEntity**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static draol.Instructions.RectangleEntity* GetRectangleEntity(boost.RectangleEntityHandle* handle) {
        return *(draol.Instructions.RectangleEntity**)handle;
    }

    /// <summary>
    /// Reads the same offset-0 slot as GetRectangleEntity.
    /// </summary>
    internal static draol.Instructions.RectangleEntity* GetRectangleEntityRaw(boost.RectangleEntityHandle* handle) {
        return *(draol.Instructions.RectangleEntity**)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsRectangleEntityNull(boost.RectangleEntityHandle* handle) {
        return *(void**)handle == null;
    }

    /// <summary>
    /// Same reset pattern as the shared handles, except that offset 4 holds a weak count.
    /// </summary>
    internal static boost.PlanarWeakHandle* ResetPlanarWeakHandle(boost.PlanarWeakHandle* handle) {
        *(draol.Instructions.PlanarObject**)handle = null;
        ResetWeakCount((boost.detail.weak_count*)((byte*)handle + 4));
        return handle;
    }

    internal static boost.RectangleSelectionHandle* ResetSelectionHandle(boost.RectangleSelectionHandle* handle) {
        *(Core.vpc.RectangleSelection**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static Core.vpc.RectangleSelection* GetRectangleSelection(boost.RectangleSelectionHandle* handle) {
        return *(Core.vpc.RectangleSelection**)handle;
    }

    internal static boost.ConnectorProcHandle* ResetConnectorProcHandle(boost.ConnectorProcHandle* handle) {
        *(Core.vpc.ConnectorProc**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static Core.vpc.ConnectorProc* GetConnectorProc(boost.ConnectorProcHandle* handle) {
        return *(Core.vpc.ConnectorProc**)handle;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsConnectorProcNull(boost.ConnectorProcHandle* handle) {
        return *(void**)handle == null;
    }

    internal static boost.TranslationProcHandle* ResetTranslationProcHandle(boost.TranslationProcHandle* handle) {
        *(Core.vpc.TranslationProc**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    internal static Core.vpc.TranslationProc* GetTranslationProc(boost.TranslationProcHandle* handle) {
        return *(Core.vpc.TranslationProc**)handle;
    }

    /// <summary>
    /// Copies the object pointer, then copies the shared count through CopySharedCount. The handle
    /// and source then share one count. It returns the destination.
    /// </summary>
    internal static boost.RectangleSelectionHandle* AssignSelectionHandle(boost.RectangleSelectionHandle* handle, boost.RectangleSelectionHandle* source) {
        *(Core.vpc.RectangleSelection**)handle = *(Core.vpc.RectangleSelection**)source;
        CopySharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return handle;
    }

    internal static boost.ConnectorProcHandle* AssignConnectorProcHandle(boost.ConnectorProcHandle* handle, boost.ConnectorProcHandle* source) {
        *(Core.vpc.ConnectorProc**)handle = *(Core.vpc.ConnectorProc**)source;
        CopySharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return handle;
    }

    internal static boost.TranslationProcHandle* AssignTranslationProcHandle(boost.TranslationProcHandle* handle, boost.TranslationProcHandle* source) {
        *(Core.vpc.TranslationProc**)handle = *(Core.vpc.TranslationProc**)source;
        CopySharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)source + 4));
        return handle;
    }

    /// <summary>
    /// Two hit-test points are equal when their first two ints match. (3,4) and (3,5) differ in the
    /// second int, so they compare unequal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AreHitPointsEqual(kh_vecmath.HitTestPoint* point, kh_vecmath.HitTestPoint* t1) {
        return ((int*)t1)[0] == ((int*)point)[0] && ((int*)t1)[1] == ((int*)point)[1];
    }

    /// <summary>
    /// Swaps the object pointers and then the shared counts. Both are swapped so that each handle
    /// still pairs its object with that object's count.
    /// </summary>
    internal static void SwapPolylineHandles(boost.PolylineHandle* handle, boost.PolylineHandle* other) {
        SwapPolylinePointers((draol.glps.Polyline**)handle, (draol.glps.Polyline**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void SwapCanvasHandles(boost.CanvasHandle* handle, boost.CanvasHandle* other) {
        SwapCanvasPointers((draol.glps.Canvas**)handle, (draol.glps.Canvas**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void SwapSceneHandles(boost.SceneHandle* handle, boost.SceneHandle* other) {
        SwapEScenePointers((draol.core.VisibleEntity.EScene**)handle, (draol.core.VisibleEntity.EScene**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void SwapAttributeHandles(boost.AttributeHandle* handle, boost.AttributeHandle* other) {
        SwapAttributePointers((draol.core.Attribute**)handle, (draol.core.Attribute**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void SwapRectangleEntityHandles(boost.RectangleEntityHandle* handle, boost.RectangleEntityHandle* other) {
        SwapRectangleEntityPointers((draol.Instructions.RectangleEntity**)handle, (draol.Instructions.RectangleEntity**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void ClearPlanarHandleSlot(boost.PlanarObjectHandle*** slot) {
    }

    /// <summary>
    /// Weak variant of the handle swap: the object pointers and the weak counts move together.
    /// </summary>
    internal static void SwapPlanarWeakHandles(boost.PlanarWeakHandle* handle, boost.PlanarWeakHandle* other) {
        SwapPlanarObjects((draol.Instructions.PlanarObject**)handle, (draol.Instructions.PlanarObject**)other);
        SwapWeakCounts((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.weak_count*)((byte*)other + 4));
    }

    internal static void ClearSelectionHandleSlot(boost.RectangleSelectionHandle*** slot) {
    }

    internal static void SwapRectangleSelectionHandles(boost.RectangleSelectionHandle* handle, boost.RectangleSelectionHandle* other) {
        SwapRectangleSelectionPointers((Core.vpc.RectangleSelection**)handle, (Core.vpc.RectangleSelection**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void ClearConnectorProcHandleSlot(boost.ConnectorProcHandle*** slot) {
    }

    internal static void SwapConnectorProcHandles(boost.ConnectorProcHandle* handle, boost.ConnectorProcHandle* other) {
        SwapConnectorProcPointers((Core.vpc.ConnectorProc**)handle, (Core.vpc.ConnectorProc**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    internal static void ClearTranslationProcHandleSlot(boost.TranslationProcHandle*** slot) {
    }

    internal static void SwapTranslationProcHandles(boost.TranslationProcHandle* handle, boost.TranslationProcHandle* other) {
        SwapTranslationProcPointers((Core.vpc.TranslationProc**)handle, (Core.vpc.TranslationProc**)other);
        SwapSharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)other + 4));
    }

    /// <summary>
    /// Copies the pointer from r and shares r's count, building the new handle as a second owner of
    /// the same polyline.
    /// </summary>
    internal static boost.PolylineSharedHandle* ConstructPolylineSharedHandle(boost.PolylineSharedHandle* handle, boost.PolylineHandle* r, boost.detail.sp_empty empty) {
        *(void**)handle = *(void**)r;
        CopySharedCount((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    /// <summary>
    /// Takes the pointer from the shared handle and builds a weak count from r's shared count. The
    /// weak handle tracks the entity without owning it.
    /// </summary>
    internal static boost.WeakEntityHandle* ConstructVisibleEntityWeakHandle(boost.WeakEntityHandle* handle, boost.VisibleEntityHandle* r, boost.detail.sp_empty empty) {
        *(void**)handle = *(void**)r;
        AssignWeakCount((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    internal static boost.SceneWeakHandle* ConstructSceneWeakHandle(boost.SceneWeakHandle* handle, boost.SceneHandle* r, boost.detail.sp_empty empty) {
        *(void**)handle = *(void**)r;
        AssignWeakCount((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    internal static boost.AttributeWeakHandle* ConstructAttributeWeakHandle(boost.AttributeWeakHandle* handle, boost.AttributeHandle* r, boost.detail.sp_empty empty) {
        *(void**)handle = *(void**)r;
        AssignWeakCount((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    internal static boost.WeakEntityHandle* ConstructRectangleWeakHandle(boost.WeakEntityHandle* handle, boost.RectangleEntityHandle* r, boost.detail.sp_empty empty) {
        *(void**)handle = *(void**)r;
        AssignWeakCount((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    /// <summary>
    /// Same as the other weak constructors, but the count comes from AssignWeakFromShared with r's
    /// shared count at offset 4.
    /// </summary>
    internal static boost.ObjectWeakHandle* ConstructObjectWeakHandle(boost.ObjectWeakHandle* handle, boost.ConnectorPointer* r) {
        *(void**)handle = *(void**)r;
        AssignWeakFromShared((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    internal static boost.PlanarWeakHandle* ConstructPlanarWeakHandle(boost.PlanarWeakHandle* handle, boost.PlanarObjectHandle* r) {
        *(void**)handle = *(void**)r;
        AssignWeakFromShared((boost.detail.weak_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)r + 4));
        return handle;
    }

    /// <summary>
    /// Pointer exchange with a same-slot check. SwapPolylineHandles uses it for the offset-0 half.
    /// </summary>
    internal static void SwapPolylinePointers(draol.glps.Polyline** _Left, draol.glps.Polyline** _Right) {
        if (_Left != _Right) {
            draol.glps.Polyline* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapCanvasPointers(draol.glps.Canvas** _Left, draol.glps.Canvas** _Right) {
        if (_Left != _Right) {
            draol.glps.Canvas* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapEScenePointers(draol.core.VisibleEntity.EScene** _Left, draol.core.VisibleEntity.EScene** _Right) {
        if (_Left != _Right) {
            draol.core.VisibleEntity.EScene* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapAttributePointers(draol.core.Attribute** _Left, draol.core.Attribute** _Right) {
        if (_Left != _Right) {
            draol.core.Attribute* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapRectangleEntityPointers(draol.Instructions.RectangleEntity** _Left, draol.Instructions.RectangleEntity** _Right) {
        if (_Left != _Right) {
            draol.Instructions.RectangleEntity* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapRectangleSelectionPointers(Core.vpc.RectangleSelection** _Left, Core.vpc.RectangleSelection** _Right) {
        if (_Left != _Right) {
            Core.vpc.RectangleSelection* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapConnectorProcPointers(Core.vpc.ConnectorProc** _Left, Core.vpc.ConnectorProc** _Right) {
        if (_Left != _Right) {
            Core.vpc.ConnectorProc* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    internal static void SwapTranslationProcPointers(Core.vpc.TranslationProc** _Left, Core.vpc.TranslationProc** _Right) {
        if (_Left != _Right) {
            Core.vpc.TranslationProc* saved = *_Left;
            *_Left = *_Right;
            *_Right = saved;
        }
    }

    /// <summary>
    /// Nulls the planar object pointer and resets the shared count beside it.
    /// </summary>
    internal static boost.PlanarObjectHandle* ResetPlanarObjectHandle(boost.PlanarObjectHandle* handle) {
        *(draol.Instructions.PlanarObject**)handle = null;
        ResetSharedCount((boost.detail.shared_count*)((byte*)handle + 4));
        return handle;
    }

    /// <summary>
    /// Only a non-null forwarding target receives the handle and the SceneImpl through
    /// AcceptSceneOwner. With null, the call does nothing.
    /// </summary>
    internal static void ForwardSceneImpl(boost.SceneHandle* ppx, draol.Instructions.RectangleEntity.SceneImpl* py, boost.ForwardingTarget* pe) {
        if (pe != null) {
            AcceptSceneOwner(pe, ppx, py);
        }
    }

    internal static void ForwardAttributeImpl(boost.AttributeHandle* ppx, draol.Instructions.RectangleEntity.AttributeImpl* py, boost.ForwardingTarget* pe) {
        if (pe != null) {
            AcceptAttributeOwner(pe, ppx, py);
        }
    }

    internal static void ForwardRectangleEntity(boost.RectangleEntityHandle* ppx, draol.Instructions.RectangleEntity* py, boost.ForwardingTarget* pe) {
        if (pe != null) {
            AcceptRectangleOwner(pe, ppx, py);
        }
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromConnectorProcHandle(boost.detail.sp_any_pointer* pointer, boost.ConnectorProcHandle* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromConnectorProc(boost.detail.sp_any_pointer* pointer, Core.vpc.ConnectorProc* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromTranslationProcHandle(boost.detail.sp_any_pointer* pointer, boost.TranslationProcHandle* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromTranslationProc(boost.detail.sp_any_pointer* pointer, Core.vpc.TranslationProc* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromSelectionHandle(boost.detail.sp_any_pointer* pointer, boost.RectangleSelectionHandle* source) {
        return pointer;
    }

    internal static boost.detail.sp_any_pointer* InitAnyPointerFromRectangleSelection(boost.detail.sp_any_pointer* pointer, Core.vpc.RectangleSelection* source) {
        return pointer;
    }

    /// <summary>
    /// Each disposer keeps the owned object pointer at offset 12. This one reads a SceneImpl there
    /// and passes it to DeleteSceneImpl.
    /// </summary>
    internal static void DisposeSceneDisposer(boost.detail.SceneDisposer* disposer) {
        DeleteSceneImpl(*(draol.Instructions.RectangleEntity.SceneImpl**)((byte*)disposer + 12));
    }

    internal static void* GetSceneDisposerTarget(boost.detail.SceneDisposer* disposer, type_info* type) {
        return null;
    }

    internal static void DisposeAttributeDisposer(boost.detail.AttributeDisposer* disposer) {
        DeleteAttributeImpl(*(draol.Instructions.RectangleEntity.AttributeImpl**)((byte*)disposer + 12));
    }

    internal static void* GetAttributeDisposerTarget(boost.detail.AttributeDisposer* disposer, type_info* type) {
        return null;
    }

    internal static void DisposeRectangleDisposer(boost.detail.RectangleDisposer* disposer) {
        DeleteRectangleEntity(*(draol.Instructions.RectangleEntity**)((byte*)disposer + 12));
    }

    internal static void* GetRectangleDisposerTarget(boost.detail.RectangleDisposer* disposer, type_info* type) {
        return null;
    }

    /// <summary>
    /// This disposer reads a ConnectorProc at offset 12 and hands it to DeleteConnectorProc, which
    /// skips null.
    /// </summary>
    internal static void DisposeSelectionDisposer(boost.detail.SelectionDisposer* disposer) {
        DeleteConnectorProc(*(Core.vpc.ConnectorProc**)((byte*)disposer + 12));
    }

    internal static void* GetSelectionDisposerTarget(boost.detail.SelectionDisposer* disposer, type_info* type) {
        return null;
    }

    /// <summary>
    /// This disposer reads a TranslationProc at offset 12 and hands it to DeleteTranslationProc,
    /// which skips null.
    /// </summary>
    internal static void DisposeConnectorDisposer(boost.detail.ConnectorDisposer* disposer) {
        DeleteTranslationProc(*(Core.vpc.TranslationProc**)((byte*)disposer + 12));
    }

    internal static void* GetConnectorDisposerTarget(boost.detail.ConnectorDisposer* disposer, type_info* type) {
        return null;
    }

    internal static void DisposeTranslationDisposer(boost.detail.TranslationDisposer* disposer) {
        DeleteTranslationTarget(*(void**)((byte*)disposer + 12));
    }

    internal static void* GetTranslationDisposerTarget(boost.detail.TranslationDisposer* disposer, type_info* type) {
        return null;
    }

    /// <summary>
    /// Drops one reference on the disposer through its sp_counted_base part. The other disposer
    /// kinds use the same release step.
    /// </summary>
    internal static void ReleaseSceneDisposerCount(boost.detail.SceneDisposer* disposer) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)disposer);
    }

    internal static void ReleaseAttributeDisposerCount(boost.detail.AttributeDisposer* disposer) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)disposer);
    }

    internal static void ReleaseRectangleDisposerCount(boost.detail.RectangleDisposer* disposer) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)disposer);
    }

    internal static void ReleaseSelectionDisposerCount(boost.detail.SelectionDisposer* disposer) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)disposer);
    }

    internal static void ReleaseConnectorDisposerCount(boost.detail.ConnectorDisposer* disposer) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)disposer);
    }

    internal static void ReleaseTranslationDisposerCount(boost.detail.TranslationDisposer* disposer) {
        ReleaseCountedBase((boost.detail.sp_counted_base*)disposer);
    }

    /// <summary>
    /// Skips null. Otherwise it passes flag 1, the same flag DeleteKeeper passes.
    /// </summary>
    internal static void DeleteConnectorProc(Core.vpc.ConnectorProc* x) {
        if (x != null) {
            DeleteConnectorProcWithFlag(x, 1u);
        }
    }

    /// <summary>
    /// Skips null, and otherwise passes flag 1 to DeleteTranslationProcWithFlag.
    /// </summary>
    internal static void DeleteTranslationProc(Core.vpc.TranslationProc* x) {
        if (x != null) {
            DeleteTranslationProcWithFlag(x, 1u);
        }
    }
}
