internal partial class Module1
{
    /// <summary>
    /// The default tag passed here selects UnwrapPartValueBase, which reads the element pointer
    /// stored at offset 4 of the iterator. No range or validity check is made on the way.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* UnwrapPartValueIterator(std.tg* _It)
    {
        draol.Instructions.PartType.Value* _Result;
        _Result = UnwrapPartValueBase(_It,
            default(std._Different_checked_iterator_base_type_tag)); // value constructed by default constructor
        return _Result;
    }

    /// <summary>
    /// Neither argument is read, and the result is always a default tag. The copy routines below
    /// take such a tag as a parameter but never read it.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag MakeNonscalarTag(std.tg* iterator,
        draol.Instructions.PartType.Value** pointer)
    {
        std._Nonscalar_ptr_iterator_tag _Result = default(std._Nonscalar_ptr_iterator_tag);
        _Result = default(std._Nonscalar_ptr_iterator_tag); // value constructed by default constructor
        return _Result;
    }

    /// <summary>
    /// The tag is ignored. The result is the pointer stored at _It, read as a 32-bit word, so a
    /// plain pointer iterator unwraps to its element address.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* ReadPartValue(draol.Instructions.PartType.Value** _It,
        std._Unchanged_checked_iterator_base_type_tag tag)
    {
        draol.Instructions.PartType.Value* _Result;
        _Result = (draol.Instructions.PartType.Value*)(*(int*)_It);
        return _Result;
    }

    /// <summary>
    /// The three tag parameters are never read. _Last is one past the final source value, and an
    /// empty range (_First == _Last) writes nothing and returns _Dest unchanged.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* CopyPartValuesForward(draol.Instructions.PartType.Value* _First, draol.Instructions.PartType.Value* _Last,
        draol.Instructions.PartType.Value* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        // Copies forward one 32-bit word per element, so the destination must not start inside the
        // source range after _First; the return value points one past the last value written.
        while (_First != _Last)
        {
            *(int*)_Dest = *(int*)_First;
            // Each step moves both pointers 4 bytes, the size of one Value. For example, copying
            // source 100..112 to 200 writes at 200, 204 and 208 and returns 212.
            _Dest = (draol.Instructions.PartType.Value*)((nint)_Dest + 4);
            _First = (draol.Instructions.PartType.Value*)((nint)_First + 4);
        }

        return _Dest;
    }

    /// <summary>
    /// Same pattern as UnwrapPartValueIterator for list iterators: the default tag routes to
    /// UnwrapEditInputArgBase, which reads offset 4 of the iterator.
    /// </summary>
    internal unsafe static draol.Instructions.PartInfo.EditInputArg* UnwrapEditInputArgIterator(std.ListIterator* _It)
    {
        draol.Instructions.PartInfo.EditInputArg* _Result;
        _Result = UnwrapEditInputArgBase(_It,
            default(std._Different_checked_iterator_base_type_tag)); // value constructed by default constructor
        return _Result;
    }

    /// <summary>
    /// Both arguments are ignored, and the returned tag is always default-constructed.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag MakeEditInputNonscalarTag(std.ListIterator* iterator,
        draol.Instructions.PartInfo.EditInputArg** pointer)
    {
        std._Nonscalar_ptr_iterator_tag _Result = default(std._Nonscalar_ptr_iterator_tag);
        _Result = default(std._Nonscalar_ptr_iterator_tag); // value constructed by default constructor
        return _Result;
    }

    /// <summary>
    /// The tags are not read. All work is delegated to htw with the range, the destination and _Al,
    /// and its result is returned unchanged.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* MovePartValues(draol.Instructions.PartType.Value* _First, draol.Instructions.PartType.Value* _Last,
        draol.Instructions.PartType.Value* _Dest, std.vp* _Al, std._Undefined_move_tag moveTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        draol.Instructions.PartType.Value* _Result;
        _Result = htw(_First,
            _Last,
            _Dest,
            _Al);
        return _Result;
    }

    /// <summary>
    /// The EditInputArg counterpart of MovePartValues: the tags are unused, and hwx does the work
    /// and supplies the result.
    /// </summary>
    internal unsafe static draol.Instructions.PartInfo.EditInputArg* MoveEditInputArgs(draol.Instructions.PartInfo.EditInputArg* _First, draol.Instructions.PartInfo.EditInputArg* _Last,
        draol.Instructions.PartInfo.EditInputArg* _Dest, std.wc* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        draol.Instructions.PartInfo.EditInputArg* _Result;
        _Result = hwx(_First,
            _Last,
            _Dest,
            _Al);
        return _Result;
    }

    /// <summary>
    /// The tag is ignored. The EditInputArg pointer stored at _It is read as a 32-bit word and
    /// returned.
    /// </summary>
    internal unsafe static draol.Instructions.PartInfo.EditInputArg* ReadEditInputArg(draol.Instructions.PartInfo.EditInputArg** _It,
        std._Unchanged_checked_iterator_base_type_tag tag)
    {
        draol.Instructions.PartInfo.EditInputArg* _Result;
        _Result = (draol.Instructions.PartInfo.EditInputArg*)(*(int*)_It);
        return _Result;
    }

    /// <summary>
    /// Constructs one Value in place. AllocateAt is given the 4-byte size and the target address,
    /// and then the 32-bit word at _Val is copied into the returned slot.
    /// </summary>
    internal unsafe static void AllocatePartValue(draol.Instructions.PartType.Value* _Ptr, draol.Instructions.PartType.Value* _Val)
    {
        // The value is written only when placement returns a non-null address.
        _Ptr = (draol.Instructions.PartType.Value*)AllocateAt(4u, (void*)_Ptr);
        if (_Ptr != default(draol.Instructions.PartType.Value*))
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Nothing is done here, so the Value's bytes stay as they were and no storage is released.
    /// </summary>
    internal unsafe static void DestroyPartValue(draol.Instructions.PartType.Value* _Ptr)
    {
        return;
    }

    /// <summary>
    /// Delegates to DeleteSharedObjectScalar, which runs ReleaseSharedEntry on the object before it
    /// checks the flag.
    /// </summary>
    internal unsafe static void DeleteSharedObject(boost.fg* _Ptr)
    {
        // Passing 0 runs cleanup only and leaves the storage allocated.
        DeleteSharedObjectScalar(_Ptr, 0u);
        return;
    }

    /// <summary>
    /// With flag 0, DeleteIniValueScalar runs gnf on the value and never reaches its delete branch.
    /// </summary>
    internal unsafe static void DeleteIniValue(draol.Instructions.IniValue* _Ptr)
    {
        DeleteIniValueScalar(_Ptr, 0u);
        return;
    }

    /// <summary>
    /// With flag 0, DeleteEditInputArgScalar runs hfw and leaves the storage allocated.
    /// </summary>
    internal unsafe static void DeleteEditInputArg(draol.Instructions.PartInfo.EditInputArg* _Ptr)
    {
        DeleteEditInputArgScalar(_Ptr, 0u);
        return;
    }

    /// <summary>
    /// Uses the same shape as the other Delete...Scalar helpers: cleanup comes first, and freeing
    /// is optional.
    /// </summary>
    internal unsafe static void* DeleteStatusMessageScope(Core.StatusMessageScope* _Param_0, uint _Flags)
    {
        heq(_Param_0);
        // Bit 0 of _Flags asks for the memory to be freed after cleanup; with 0 only cleanup runs,
        // and the pointer is returned either way.
        if ((_Flags & 1) != 0)
        {
            // The free comes after heq, so the cleanup step never works on released memory.
            delete(_Param_0);
        }

        // When bit 0 was set, the returned value is the address of a block that has already been
        // freed.
        return _Param_0;
    }

    /// <summary>
    /// Runs ReleaseSharedEntry, then frees the object only when bit 0 of _Flags is set. For
    /// example, flags 1 or 3 release and free, while flags 0 or 2 only release.
    /// </summary>
    internal unsafe static void* DeleteSharedObjectScalar(boost.fg* _Param_0, uint _Flags)
    {
        ReleaseSharedEntry(_Param_0);
        if ((_Flags & 1) != 0)
        {
            delete(_Param_0);
        }

        return _Param_0;

    }

    /// <summary>
    /// Cleanup through gnf always runs. The delete follows only for odd _Flags values.
    /// </summary>
    internal unsafe static void* DeleteIniValueScalar(draol.Instructions.IniValue* _Param_0, uint _Flags)
    {
        gnf(_Param_0);
        if ((_Flags & 1) != 0)
        {
            delete(_Param_0);
        }

        return _Param_0;

    }

    /// <summary>
    /// Cleanup through hfw always runs. The delete follows only when bit 0 of _Flags is set.
    /// </summary>
    internal unsafe static void* DeleteEditInputArgScalar(draol.Instructions.PartInfo.EditInputArg* _Param_0, uint _Flags)
    {
        hfw(_Param_0);
        if ((_Flags & 1) != 0)
        {
            delete(_Param_0);
        }

        return _Param_0;

    }

    /// <summary>
    /// The tag is not read. The element pointer comes from ReadPartValuePointer, which reads offset
    /// 4 of the iterator.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* UnwrapPartValueBase(std.tg* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        draol.Instructions.PartType.Value* _Result;
        _Result = ReadPartValuePointer(_It);
        return _Result;
    }

    /// <summary>
    /// The tag is unused. ReadEditInputArgPointer supplies the pointer from offset 4 of the list
    /// iterator.
    /// </summary>
    internal unsafe static draol.Instructions.PartInfo.EditInputArg* UnwrapEditInputArgBase(std.ListIterator* _It,
        std._Different_checked_iterator_base_type_tag tag)
    {
        draol.Instructions.PartInfo.EditInputArg* _Result;
        _Result = ReadEditInputArgPointer(_It);
        return _Result;
    }

    /// <summary>
    /// The tags are never read. _Last and _Dest are one-past-the-end addresses, and the copy runs
    /// toward lower addresses, which keeps it correct when the destination range overlaps the
    /// source further along.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* CopyPartValuesBackward(draol.Instructions.PartType.Value* _First, draol.Instructions.PartType.Value* _Last,
        draol.Instructions.PartType.Value* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        while (_First != _Last)
        {
            // Copies run from the back, so for a range of 3 values, _Last goes from First+12 to
            // First+8 and then First+4 before reaching _First, and the returned _Dest points at
            // the first value written.
            _Last = (draol.Instructions.PartType.Value*)((nint)_Last - 4);
            _Dest = (draol.Instructions.PartType.Value*)((nint)_Dest - 4);
            *(int*)_Dest = *(int*)_Last;
        }

        return _Dest;

    }

    /// <summary>
    /// Each element is copied with CopyEditInputFields instead of a single word, since an
    /// EditInputArg spans 140 bytes. An empty range returns _Dest unchanged.
    /// </summary>
    internal unsafe static draol.Instructions.PartInfo.EditInputArg* CopyEditInputArgsBackward(
        draol.Instructions.PartInfo.EditInputArg* _First, draol.Instructions.PartInfo.EditInputArg* _Last, draol.Instructions.PartInfo.EditInputArg* _Dest,
        std.forward_iterator_tag iteratorTag,
        std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag rangeTag)
    {
        while (_First != _Last)
        {
            // EditInputArg elements are 140 bytes apart; both pointers step back one element
            // before the copy, so the result is the start of the destination range.
            _Last = (draol.Instructions.PartInfo.EditInputArg*)((nint)_Last - 140);
            _Dest = (draol.Instructions.PartInfo.EditInputArg*)((nint)_Dest - 140);
            CopyEditInputFields(_Dest, _Last);
        }

        return _Dest;

    }

    /// <summary>
    /// No bounds or validity check is made, so the result is whatever address the iterator holds.
    /// </summary>
    internal unsafe static draol.Instructions.PartType.Value* ReadPartValuePointer(std.tg* iterator)
    {
        // The element pointer is the word at offset 4 of the iterator.
        draol.Instructions.PartType.Value* _Result = (draol.Instructions.PartType.Value*)(*(int*)((char*)iterator + 4));
        return _Result;
    }

    /// <summary>
    /// Same layout as the Value iterator: the list iterator keeps its element pointer at offset 4.
    /// </summary>
    internal unsafe static draol.Instructions.PartInfo.EditInputArg* ReadEditInputArgPointer(std.ListIterator* iterator)
    {
        draol.Instructions.PartInfo.EditInputArg* _Result = (draol.Instructions.PartInfo.EditInputArg*)(*(int*)((char*)iterator + 4));
        return _Result;
    }

    /// <summary>
    /// Stores zero as the control-block pointer and changes no count, which leaves the weak count
    /// empty.
    /// </summary>
    internal unsafe static boost.detail.weak_count* ResetWeakCount(boost.detail.weak_count* count)
    {
        *(int*)count = default(int);
        return count;
    }

    /// <summary>
    /// Takes the control-block pointer from a shared count and calls gmt on it when it is non-null.
    /// Any block the weak count held before is overwritten with no call, so this suits only a weak
    /// count that starts empty.
    /// </summary>
    internal unsafe static boost.detail.weak_count* AssignWeakCount(boost.detail.weak_count* count, boost.detail.shared_count* r)
    {
        *(boost.detail.sp_counted_base**)count = *(boost.detail.sp_counted_base**)r;
        if (*(int*)count != 0)
        {
            gmt(*(boost.detail.sp_counted_base**)count);
        }

        return count;

    }

    /// <summary>
    /// This assigns into a weak count that may already hold a block. gmt is called on the incoming
    /// block and gmu on the outgoing one, and then the stored pointer is replaced.
    /// </summary>
    internal unsafe static boost.detail.weak_count* AssignWeakFromShared(boost.detail.weak_count* count, boost.detail.shared_count* r)
    {
        // The source block is read once into _Tmp, so the comparison and the final store see the
        // same pointer.
        boost.detail.sp_counted_base* _Tmp = *(boost.detail.sp_counted_base**)r;
        // When the new control block equals the current one, nothing changes, so self-assignment
        // never drops the last weak reference.
        if (_Tmp != *(boost.detail.sp_counted_base**)count)
        {
            // The new block gains its weak reference before the old one loses its own, so no count
            // drops to zero in between.
            if (_Tmp != default(boost.detail.sp_counted_base*))
            {
                gmt(_Tmp);
            }

            if (*(int*)count != 0)
            {
                gmu(*(boost.detail.sp_counted_base**)count);
            }

            *(boost.detail.sp_counted_base**)count = _Tmp;
        }

        return count;

    }

    /// <summary>
    /// For a non-empty count, the result is whatever hxf reports for the stored control block.
    /// </summary>
    internal unsafe static int GetUseCount(boost.detail.weak_count* count)
    {
        int use_count;
        if (*(int*)count != 0)
        {
            // An empty weak count reports zero uses without touching any control block.
            use_count = hxf(*(boost.detail.sp_counted_base**)count);
        }
        else
        {
            use_count = 0;
        }

        int _Result = use_count;
        return _Result;

    }

    /// <summary>
    /// The weak count sits at offset 4, after the object pointer at offset 0. Only that count is
    /// released, and the pointer word is left as it is.
    /// </summary>
    internal unsafe static void ReleaseWeakCountFc(boost.WeakPointerHolder* _Ptr)
    {
        ReleaseWeakCount((boost.detail.weak_count*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// Same offset-4 layout as ReleaseWeakCountFc, applied to an ObjectWeakHandle.
    /// </summary>
    internal unsafe static void ReleaseWeakCountFd(boost.ObjectWeakHandle* _Ptr)
    {
        ReleaseWeakCount((boost.detail.weak_count*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// The shared count sits at offset 4, after the stored pointer, and only that count is
    /// released.
    /// </summary>
    internal unsafe static void ReleaseSharedCountFf(boost.RawPointerSource* _Ptr)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((char*)_Ptr + 4));
        return;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CanExecute(draol.core.Command* command)
    {
        // Every command is reported as executable.
        bool _Result = true;
        return _Result;
    }

    internal unsafe static void ActivateViewWindow(Core.cmd.ViewCommand* _This)
    {
        Ui.TaskForm/*^*/ task_form = default(Ui.TaskForm);
        // The window view pointer is read from offset 20 of the command.
        task_form = GetTaskFormForWinView(*(draol.Instructions.WinView**)((char*)_This + 20));
        // If the control's parent is null, the cast yields null and this call throws. A parent of
        // another type makes the cast itself throw first.
        task_form.Activate();
        return;
    }

    /// <summary>
    /// The command pointer is handed to peu reinterpreted as its base Interface at the same
    /// address.
    /// </summary>
    internal unsafe static void ReleaseCommand(draol.core.Command* _This)
    {
        peu((draol.@base.Interface*)_This);
        return;
    }

    internal unsafe static void ReleaseWeakCountYp(boost.yp* _Ptr)
    {
        ReleaseWeakCount((boost.detail.weak_count*)((char*)_Ptr + 4));
        return;
    }

    internal unsafe static void ReleaseSharedCountUa(boost.ua* _Ptr)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// The Put handlers call hxs or hxu on the ViewCommand base and then hyf. Execute uses hxs, and
    /// Undo uses hxu.
    /// </summary>
    internal unsafe static void ExecutePutCommand(Core.cmd.PutCommand* _This)
    {
        hxs((Core.cmd.ViewCommand*)_This);
        hyf(_This);
        return;
    }

    internal unsafe static void UndoPutCommand(Core.cmd.PutCommand* _This)
    {
        hxu((Core.cmd.ViewCommand*)_This);
        hyf(_This);
        // Undo calls one more step after the shared one than Execute does.
        hyj(_This);
        return;
    }

    /// <summary>
    /// Delete runs hyn in both directions. Only the base call differs: hxs here and hxu in Undo.
    /// </summary>
    internal unsafe static void ExecuteDeleteCommand(Core.cmd.DeleteCommand* _This)
    {
        hxs((Core.cmd.ViewCommand*)_This);
        hyn(_This);
        return;
    }

    /// <summary>
    /// Undo differs from ExecuteDeleteCommand only in calling hxu instead of hxs before hyn.
    /// </summary>
    internal unsafe static void UndoDeleteCommand(Core.cmd.DeleteCommand* _This)
    {
        hxu((Core.cmd.ViewCommand*)_This);
        hyn(_This);
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.ConnectorPointer* AssignSharedPointer(boost.ConnectorPointer* target, boost.ConnectorPointer* source)
    {
        *(draol.Instructions.Connector**)target = *(draol.Instructions.Connector**)source;
        // The object pointer takes offset 0 and the shared count takes offset 4; both must be
        // copied for the pointer and its count to stay matched.
        CopySharedCount((boost.detail.shared_count*)((char*)target + 4), (boost.detail.shared_count*)((char*)source + 4));
        return target;

    }

    /// <summary>
    /// Forwards to iec with the pointer reinterpreted as a TreeMap at the same address.
    /// </summary>
    internal unsafe static void DisposeStdObject(std.yq* _Ptr)
    {
        iec((std.TreeMap*)_Ptr);
        return;
    }

    /// <summary>
    /// The PartDesign pointer at offset 0 is copied directly. The weak pointer at offset 4 goes
    /// through AssignWeakPointerFc, so its count is handled instead of copied as raw bytes.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static draol.Instructions.ConnectorTerminal.PartData* AssignPartData(
        draol.Instructions.ConnectorTerminal.PartData* target, draol.Instructions.ConnectorTerminal.PartData* source)
    {
        *(draol.Instructions.PartDesign**)target = *(draol.Instructions.PartDesign**)source;
        AssignWeakPointerFc((boost.WeakPointerHolder*)((char*)target + 4), (boost.WeakPointerHolder*)((char*)source + 4));
        return target;

    }

    /// <summary>
    /// Only the weak pointer at offset 4 is released. The PartDesign pointer at offset 0 is left as
    /// it is.
    /// </summary>
    internal unsafe static void ReleasePartData(draol.Instructions.ConnectorTerminal.PartData* _Ptr)
    {
        ReleaseWeakCountFc((boost.WeakPointerHolder*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// The layout is a PartDesign pointer at 0, a double at 8 and a weak handle at 16. The first
    /// two are plain copies, and only the handle goes through AssignWeakPointerFd.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static draol.Instructions.ConnectorTerminal.ConnectorData* AssignConnectorData(
        draol.Instructions.ConnectorTerminal.ConnectorData* target,
         draol.Instructions.ConnectorTerminal.ConnectorData* source)
    {
        *(draol.Instructions.PartDesign**)target = *(draol.Instructions.PartDesign**)source;
        *(double*)((char*)target + 8) = *(double*)((char*)source + 8);
        AssignWeakPointerFd((boost.ObjectWeakHandle*)((char*)target + 16), (boost.ObjectWeakHandle*)((char*)source + 16));
        return target;

    }

    /// <summary>
    /// Mirrors AssignConnectorData: the handle at offset 16 is the only part with a count to
    /// release.
    /// </summary>
    internal unsafe static void ReleaseConnectorData(draol.Instructions.ConnectorTerminal.ConnectorData* _Ptr)
    {
        ReleaseWeakCountFd((boost.ObjectWeakHandle*)((char*)_Ptr + 16));
        return;
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.WeakPointerHolder* AssignWeakPointerFc(boost.WeakPointerHolder* target, boost.WeakPointerHolder* source)
    {
        *(draol.Instructions.ConnectorTerminal**)target = *(draol.Instructions.ConnectorTerminal**)source;
        // Only the count at offset 4 is shared; the object pointer at offset 0 is a plain copy.
        CopyWeakCount((boost.detail.weak_count*)((char*)target + 4), (boost.detail.weak_count*)((char*)source + 4));
        return target;

    }

    /// <summary>
    /// Same as AssignWeakPointerFc for the ObjectWeakHandle layout: the pointer is at offset 0 and
    /// the weak count at offset 4.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.ObjectWeakHandle* AssignWeakPointerFd(boost.ObjectWeakHandle* target, boost.ObjectWeakHandle* source)
    {
        *(draol.Instructions.ConnectorTerminal**)target = *(draol.Instructions.ConnectorTerminal**)source;
        CopyWeakCount((boost.detail.weak_count*)((char*)target + 4), (boost.detail.weak_count*)((char*)source + 4));
        return target;

    }

    internal unsafe static void ExecuteConnectorSrcCommand(Core.cmd.ConnectorSrcCommand* _This)
    {
        hxs((Core.cmd.ViewCommand*)_This);
        // Execute applies the new type and terminal at offsets 128 and 136, and Undo applies the
        // old pair at 72 and 80; Redo must use the same offsets as Execute.
        hzj(_This,
            *(draol.Instructions.Connector.Type*)((char*)_This + 128),
            (draol.Instructions.ConnectorTerminal*)((char*)_This + 136));
        return;
    }

    internal unsafe static void UndoConnectorSrcCommand(Core.cmd.ConnectorSrcCommand* _This)
    {
        hxt((Core.cmd.ViewCommand*)_This);
        // Undo restores the saved type and terminal at offsets 72 and 80.
        hzj(_This,
            *(draol.Instructions.Connector.Type*)((char*)_This + 72),
            (draol.Instructions.ConnectorTerminal*)((char*)_This + 80));
        return;
    }

    /// <summary>
    /// Redo reuses Execute's offsets 128 and 136 but calls hxu on the base, while Execute calls hxs
    /// and Undo calls hxt.
    /// </summary>
    internal unsafe static void RedoConnectorSrcCommand(Core.cmd.ConnectorSrcCommand* _This)
    {
        hxu((Core.cmd.ViewCommand*)_This);
        hzj(_This,
            *(draol.Instructions.Connector.Type*)((char*)_This + 128),
            (draol.Instructions.ConnectorTerminal*)((char*)_This + 136));
        return;
    }

    /// <summary>
    /// Same two-step copy as AssignSharedPointer, for a RawPointerSource that holds a Connector
    /// pointer and a shared count.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.RawPointerSource* AssignSharedPointerFf(boost.RawPointerSource* target, boost.RawPointerSource* source)
    {
        *(draol.Instructions.Connector**)target = *(draol.Instructions.Connector**)source;
        CopySharedCount((boost.detail.shared_count*)((char*)target + 4), (boost.detail.shared_count*)((char*)source + 4));
        return target;

    }

    /// <summary>
    /// Only hyz is called, through the ConnectorCommand base, with no separate ViewCommand step.
    /// </summary>
    internal unsafe static void ExecuteInsertNodeCommand(Core.cmd.ConnectorInsertNodeCommand* _This)
    {
        hyz((Core.cmd.ConnectorCommand*)_This);
        return;
    }

    /// <summary>
    /// Translate runs hzx in both directions. hxs comes before it here, and hxu comes before it in
    /// Undo.
    /// </summary>
    internal unsafe static void ExecuteTranslateNodeCommand(Core.cmd.ConnectorTranslateNodeCommand* _This)
    {
        hxs((Core.cmd.ViewCommand*)_This);
        hzx(_This);
        return;
    }

    internal unsafe static void UndoTranslateNodeCommand(Core.cmd.ConnectorTranslateNodeCommand* _This)
    {
        hxu((Core.cmd.ViewCommand*)_This);
        hzx(_This);
        return;
    }

    /// <summary>
    /// Same single hyz call through the ConnectorCommand base as ExecuteInsertNodeCommand.
    /// </summary>
    internal unsafe static void UndoInsertNodeCommand(Core.cmd.ConnectorTranslateNodeCommand* _This)
    {
        hyz((Core.cmd.ConnectorCommand*)_This);
        return;
    }

    /// <summary>
    /// Only hyz runs, through the ConnectorCommand base.
    /// </summary>
    internal unsafe static void UndoRemoveNodeCommand(Core.cmd.ConnectorRemoveNodeCommand* _This)
    {
        hyz((Core.cmd.ConnectorCommand*)_This);
        return;
    }

    /// <summary>
    /// Only hyc is called on the ViewCommand base. No hxs step runs, unlike the other Execute
    /// handlers.
    /// </summary>
    internal unsafe static void ExecuteModifyTaskInfoCommand(Core.cmd.ModifyTaskInfoCommand* _This)
    {
        hyc((Core.cmd.ViewCommand*)_This);
        return;
    }

    internal unsafe static void ExecuteModifyTaskNameCommand(Core.cmd.ModifyTaskNameCommand* _This)
    {
        hxs((Core.cmd.ViewCommand*)_This);
        // Undo passes these two string arguments in the reverse order, so swapping them here would
        // make execute and undo do the same thing.
        nlk((std.ArgBase*)((char*)_This + 24),
            (std.ArgBase*)((char*)_This + 52)
            , false);
        return;
    }

    internal unsafe static void UndoModifyTaskNameCommand(Core.cmd.ModifyTaskNameCommand* _This)
    {
        hxt((Core.cmd.ViewCommand*)_This);
        // The arguments are reversed from Execute, which restores the previous task name.
        nlk((std.ArgBase*)((char*)_This + 52)
            , (std.ArgBase*)((char*)_This + 24),
            false);
        return;
    }

    /// <summary>
    /// Redo repeats Execute's argument order, offset 24 then offset 52, after calling hxu on the
    /// base.
    /// </summary>
    internal unsafe static void RedoModifyTaskNameCommand(Core.cmd.ModifyTaskNameCommand* _This)
    {
        hxu((Core.cmd.ViewCommand*)_This);
        nlk((std.ArgBase*)((char*)_This + 24),
            (std.ArgBase*)((char*)_This + 52)
            , false);
        return;
    }

    /// <summary>
    /// Runs hxs on the ViewCommand base and then ibd.
    /// </summary>
    internal unsafe static void ExecuteModifyPropertyCommand(Core.cmd.ModifyPropertyCommand* _This)
    {
        hxs((Core.cmd.ViewCommand*)_This);
        ibd(_This);
        return;
    }

    internal unsafe static void RedoModifyPropertyCommand(Core.cmd.ModifyPropertyCommand* _This)
    {
        hxu((Core.cmd.ViewCommand*)_This);
        ibd(_This);
        // Redo calls one more step after the property change than Execute does.
        ibh(_This);
        return;
    }

    /// <summary>
    /// Forwards to iem with the pointer reinterpreted at the same address.
    /// </summary>
    internal unsafe static void DisposeStdYs(std.ys* _Ptr)
    {
        iem((std.yj*)_Ptr);
        return;
    }

    /// <summary>
    /// Releases only the shared count at offset 4 of the holder.
    /// </summary>
    internal unsafe static void ReleaseSharedCountYt(boost.yt* _Ptr)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// The whole assignment is done by AssignVectorHt on the HitTestPoint view of both operands,
    /// and target is returned.
    /// </summary>
    internal unsafe static draol.@base.uk* AssignVectorMath(draol.@base.uk* target, draol.@base.uk* source)
    {
        draol.@base.uk* _Result = target; // this
        AssignVectorHt((kh_vecmath.HitTestPoint*)target, (kh_vecmath.HitTestPoint*)source);

        return _Result;

    }

    internal static unsafe string[] ToStringArray(std.gj* strings)
    {
        uint i;
        string[] ret;

        // The array is sized from the same count that bounds the loop, so each slot is filled
        // exactly once; an empty list gives an empty array.
        ret = new string[(int)GetStringCount(strings)];
        // GetStringCount is read again on every pass, so the list must keep its size during the
        // loop for the loop bound to match the array length.
        for (i = (uint)0;
            i < GetStringCount(strings);
            i++)
        {
            // Each element is passed through pcp and becomes a new managed string. GetStringAt
            // checks the index before computing the address.
            ret[(int)i] = new string(pcp(GetStringAt(strings, i)));
        }

        return ret;
    }

    internal static unsafe Ui.TaskForm GetTaskFormForWinView(draol.Instructions.WinView* win_view)
    {
        System.Windows.Forms.Control control = default(System.Windows.Forms.Control);
        Ui.TaskForm dlg;

        // The view's native window handle comes from pdo.
        HWND__* hWnd = pdo(win_view);

        control = System.Windows.Forms.Control.FromHandle((System.IntPtr)(void*)hWnd);
        // The task form is taken as the parent of the control that owns the view's window handle;
        // a handle with no matching control gives null, and the member access then throws.
        dlg = (Ui.TaskForm)control.Parent;
        return dlg;
    }

    /// <summary>
    /// Forwards to ifa with the pointer reinterpreted at the same address.
    /// </summary>
    internal unsafe static void DisposeStdYw(std.yw* _Ptr)
    {
        ifa((std.yk*)_Ptr);
        return;
    }

    /// <summary>
    /// The Command pointer is at offset 0 and the shared count at offset 4, copied the same way as
    /// in AssignSharedPointer.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.fj* AssignSharedPointerFj(boost.fj* target, boost.fj* source)
    {
        boost.fj* _Result = target; // this
        *(draol.core.Command**)target = *(draol.core.Command**)source;
        CopySharedCount((boost.detail.shared_count*)((char*)target + 4), (boost.detail.shared_count*)((char*)source + 4));

        _Result = target; // this
        return _Result;

    }

    /// <summary>
    /// The code shows as 0x1 followed by no in at least three uppercase hex digits. For example, no
    /// 42 becomes 02A, giving Error 0x102A, and no 4096 becomes 1000, giving Error 0x11000. The
    /// dialog offers only OK.
    /// </summary>
    internal static void ShowFatalErrorWithCode(int no)
    {
        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(
            GetResourceString2("IDS_MSG_FATAL_ERROR") + "\n" +
            "Error 0x1" + string.Format("{0:X3}", no),
            GetResourceString2("IDS_FLOWCHART_EDITOR"),
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error,
            System.Windows.Forms.MessageBoxDefaultButton.Button1);
        return;
    }

    internal static unsafe string BuildTaskCaption(draol.Instructions.TaskInfo* ci, string file_name)
    {
        string type_name = default(string);

        type_name = null;
        // Each known type maps to its own resource string. For example, a TS_NORMAL task in file
        // main gives main[ followed by the IDS_TS_NORMAL text and then ].
        if (draol.Instructions.TaskInfo.Type.TS_NORMAL == ci->type)
        {
            type_name = GetResourceString2("IDS_TS_NORMAL");
        }
        else
        {
            if (draol.Instructions.TaskInfo.Type.TS_EMG_STOP == ci->type)
            {
                type_name = GetResourceString2("IDS_TS_EMERGENCY_STOP");
            }
            else
            {
                if (draol.Instructions.TaskInfo.Type.TS_SUBROUTINE == ci->type)
                {
                    type_name = GetResourceString2("IDS_TS_SUBROUTINE");
                }
            }
        }

        // A type other than the three listed leaves type_name null, which concatenates as empty
        // and gives "name[]".
        string title = file_name + "[" + type_name + "]";
        return title;
    }

    internal unsafe static void ReleaseSharedCountYx(boost.NativeHandle* _Ptr)
    {
        ReleaseSharedCount((boost.detail.shared_count*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// The PartType pointer is at offset 0 and the shared count at offset 4, copied as in the other
    /// shared-pointer assignments.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal unsafe static boost.NativeHandle* AssignSharedPointerYx(boost.NativeHandle* target, boost.NativeHandle* source)
    {
        boost.NativeHandle* _Result = target; // this
        *(draol.Instructions.PartType**)target = *(draol.Instructions.PartType**)source;
        CopySharedCount((boost.detail.shared_count*)((char*)target + 4), (boost.detail.shared_count*)((char*)source + 4));

        _Result = target; // this
        return _Result;

    }

    internal unsafe static void DisposeStdYy(std.yy* _Ptr)
    {
        ifq((std.yl*)_Ptr);
        return;
    }

    /// <summary>
    /// Releases only the weak count at offset 4 of the handle.
    /// </summary>
    internal unsafe static void ReleaseWeakCountYz(boost.PlanarWeakHandle* _Ptr)
    {
        ReleaseWeakCount((boost.detail.weak_count*)((char*)_Ptr + 4));
        return;
    }

    /// <summary>
    /// The comparer argument is never read, and the ordering depends only on the two block
    /// addresses.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CompareSharedCounts(
        std.fq* comparer, boost.detail.sp_counted_base** _Left,
        boost.detail.sp_counted_base** _Right)
    {
        // Orders by the control block's address, compared as unsigned; two handles that share a
        // block compare equal.
        bool _Result = (uint)(*(int*)_Left) < (uint)(*(int*)_Right);
        return _Result;

    }

    /// <summary>
    /// Forwards self, viewed as a VectorBase, together with t to gqs, and returns self.
    /// </summary>
    internal unsafe static draol.@base.MouseEventPosition* AssignVectorMathDu(draol.@base.MouseEventPosition* self, kh_vecmath.HitTestPoint* t)
    {
        gqs((kh_vecmath.VectorBase*)self, t);
        return self;

    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsZeroCount(boost.RawPointerSource* _Ptr)
    {
        // True only when the stored Connector pointer at offset 0 is null; the count at offset 4
        // is not read.
        bool _Result = (bool)(*(draol.Instructions.Connector**)_Ptr == default(draol.Instructions.Connector*));
        return _Result;

    }

    /// <summary>
    /// The slot is overwritten directly, and no delete runs on the buffer it held before.
    /// </summary>
    internal unsafe static std.zb* AssignStdString(std.zb* self, sbyte *_Ptr)
    {
        *(sbyte **)self = _Ptr;
        return self;
    }

    internal unsafe static void DeleteStdString(std.zb* self)
    {
        // This frees the buffer the holder points to, so after a Release call, which has cleared
        // the slot, it has nothing to free.
        delete(*(sbyte **)self);
        return;
    }

    /// <summary>
    /// Returns the held pointer while the holder keeps it, so a later DeleteStdString still frees
    /// that buffer.
    /// </summary>
    internal unsafe static sbyte *GetStdStringPointer(std.zb* self)
    {
        sbyte *_Result = *(sbyte **)self;
        return _Result;
    }

    /// <summary>
    /// Hands the buffer to the caller and empties the slot. A later DeleteStdString on this holder
    /// then passes null to delete.
    /// </summary>
    internal unsafe static sbyte *ReleaseStdString(std.zb* self)
    {
        sbyte *_Result;
        sbyte *_Ptr;

        _Ptr = *(sbyte **)self;
        *(sbyte **)self = default(sbyte *);
        _Result = _Ptr;
        return _Result;

    }

    /// <summary>
    /// Forwards self and t to hey and returns self.
    /// </summary>
    internal unsafe static draol.@base.uc* AssignVectorMathUc(draol.@base.uc* self, kh_vecmath.HitTestPoint* t)
    {
        hey((kh_vecmath.ud*)self, t);
        return self;

    }

    /// <summary>
    /// Clears the word at offset 0 and then the weak count at offset 4, leaving both the pointer
    /// and its count empty.
    /// </summary>
    internal unsafe static boost.yp* ResetWeakCountYp(boost.yp* self)
    {
        *(int*)self = default(int);
        ResetWeakCount((boost.detail.weak_count*)((char*)self + 4));
        return self;
    }

    /// <summary>
    /// Builds an iterator in result from the word at offset 12 of self. CopyStdEsOffset uses offset
    /// 16, the end word that GetFlFromIterator and AdvanceIterator refuse to pass.
    /// </summary>
    internal unsafe static std.es* CopyStdEs(std.gm* self, std.es* result)
    {
        CreateIteratorAt(result,
            (boost.PlanarObjectHandle*)(*(int*)((char*)self + 12)),
            (std._Container_base_aux*) self);
        return result;
    }

    internal unsafe static std.es* CopyStdEsOffset(std.gm* self, std.es* result)
    {
        CreateIteratorAt(result,
            (boost.PlanarObjectHandle*)(*(int*)((char*)self + 16)),
            (std._Container_base_aux*) self);
        return result;
    }

    /// <summary>
    /// Reads the PlanarObject pointer stored at offset 0 of the handle. GetPlanarObjectAlias reads
    /// the same word.
    /// </summary>
    internal unsafe static draol.Instructions.PlanarObject* GetPlanarObject(boost.PlanarObjectHandle* self)
    {
        draol.Instructions.PlanarObject* _Result = (draol.Instructions.PlanarObject*)(*(int*)self);
        return _Result;
    }

    internal unsafe static draol.Instructions.PlanarObject* GetPlanarObjectAlias(boost.PlanarObjectHandle* self)
    {
        draol.Instructions.PlanarObject* _Result = (draol.Instructions.PlanarObject*)(*(int*)self);
        return _Result;
    }

    internal unsafe static boost.PlanarObjectHandle* GetFlFromIterator(
        std.es* self)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        // The iterator cannot be dereferenced at or past the container's end word at offset 16;
        // the unsigned comparison treats addresses as unsigned values.
        if ((uint)(*(int*)((char*)self + 4)) >= (uint)(*(int*)((char*)gxp((std._Iterator_base_aux*)self) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        // The returned handle address is the position word at offset 4 of the iterator.
        boost.PlanarObjectHandle* _Result = (boost.PlanarObjectHandle*)(*(int*)((char*)self + 4));
        return _Result;
    }

    /// <summary>
    /// After both checks, the position at offset 4 moves forward by 8 bytes, one handle element.
    /// For example, 2000 becomes 2008.
    /// </summary>
    internal unsafe static std.es* AdvanceIterator(std.es* self)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        // The check runs before the step, so an iterator already at the end is reported instead of
        // being advanced further.
        if ((uint)(*(int*)((char*)self + 4)) >= (uint)(*(int*)((char*)gxp((std._Iterator_base_aux*)self) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((char*)self + 4) = *(int*)((char*)self + 4) + 8;
        return self;

    }

    /// <summary>
    /// Inequality is simply the negation of igu on the two iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool
        IteratorNotEqual(std.es* self, std.es* _Right)
    {
        bool _Result = (bool)(!igu(self, _Right));
        return _Result;

    }

    /// <summary>
    /// Reads the Connector pointer at offset 0, the slot that AssignSharedPointer writes.
    /// </summary>
    internal unsafe static draol.Instructions.Connector* GetConnector(boost.ConnectorPointer* self)
    {
        draol.Instructions.Connector* _Result = *(draol.Instructions.Connector**)self;
        return _Result;
    }

    /// <summary>
    /// Tests only the pointer word at offset 0. The shared count at offset 4 is not consulted.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool
        IsNullConnector(boost.ConnectorPointer* self)
    {
        bool _Result = (bool)(*(draol.Instructions.Connector**)self == default(draol.Instructions.Connector*));
        return _Result;
    }

    /// <summary>
    /// Wraps the word at offset 12 of self into result through iib. CopyStdZdOffset does the same
    /// with offset 16.
    /// </summary>
    internal unsafe static std.zd* CopyStdZd(
        std.ObjectAllocator* self,
        std.zd* result)
    {
        iib(result, *(int*)((char*)self + 12),
            (std._Container_base_aux*) self);
        return result;
    }

    internal unsafe static std.zd* CopyStdZdOffset(std.ObjectAllocator* self,
        std.zd* result)
    {
        iib(result, *(int*)((char*)self + 16),
            (std._Container_base_aux*) self);
        return result;
    }

    /// <summary>
    /// The start position is the word that iht returns. EndIterator uses the word at offset 24, the
    /// same end node that DerefConstIterator rejects.
    /// </summary>
    internal unsafe static std.yj.iterator* BeginIterator(
        std.yj* self,
        std.yj.iterator* result)
    {
        iie(result,
            *(int*)iht(self),
            self);

        return result;
    }

    internal unsafe static std.yj.iterator* EndIterator(
        std.yj* self,
        std.yj.iterator* result)
    {
        iie(result,
            *(int*)((char*)self + 24),
            self);

        return result;
    }

    internal unsafe static boost.ElementPointer* GetFhFromIterator(std.BufferIterator* self)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        // Same end check as the other vector iterators: the address at offset 4 must be below the
        // end word at offset 16.
        if ((uint)(*(int*)((char*)self + 4)) >= (uint)(*(int*)((char*)gxp((std._Iterator_base_aux*)self) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        boost.ElementPointer* _Result = (boost.ElementPointer*)(*(int*)((char*)self + 4));
        return _Result;
    }

    /// <summary>
    /// Like AdvanceIterator, it moves the position at offset 4 by 8 bytes only after the validity
    /// and end checks.
    /// </summary>
    internal unsafe static std.BufferIterator* AdvanceFhIterator(std.BufferIterator* self)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        if ((uint)(*(int*)((char*)self + 4)) >= (uint)(*(int*)((char*)gxp((std._Iterator_base_aux*)self) + 16)))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)((char*)self + 4) = *(int*)((char*)self + 4) + 8;
        std.BufferIterator* _Result = self; // this
        return _Result;

    }

    /// <summary>
    /// Inequality is the negation of iia on the two iterators.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool
        FhIteratorNotEqual(std.BufferIterator* self, std.BufferIterator* _Right)
    {
        bool _Result = (bool)(!iia(self, _Right));
        return _Result;

    }

    /// <summary>
    /// Reads the PartDesign pointer stored at offset 0 of the holder.
    /// </summary>
    internal unsafe static draol.Instructions.PartDesign* GetPartDesign(boost.yt* self)
    {
        draol.Instructions.PartDesign* _Result = *(draol.Instructions.PartDesign**)self;
        return _Result;
    }


    internal unsafe static std.yv* DerefConstIterator(
        std.yj.const_iterator* self)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        // For this container the end is the node stored at offset 24, so it is compared for
        // equality rather than order.
        if (*(int*)((char*)self + 4) == *(int*)((char*)gxp((std._Iterator_base_aux*)self) + 24))
        {
            _invalid_parameter_noinfo();
        }

        // The node address at offset 4 is passed to ihq to produce the result.
        std.yv* _Result = ihq(*(int*)((char*)self + 4));
        return _Result;
    }

    /// <summary>
    /// Advancement is left entirely to iih. No validity or end check is made in this method.
    /// </summary>
    internal unsafe static std.yj.const_iterator* AdvanceConstIterator(
        std.yj.const_iterator* self)
    {
        iih(self);
        std.yj.const_iterator* _Result = self;
        return _Result;
    }

    /// <summary>
    /// Inequality is the negation of iig.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool
        ConstIteratorNotEqual(std.yj.const_iterator* self, std.yj.const_iterator* _Right)
    {
        bool _Result = (bool)(!iig(self, _Right));
        return _Result;

    }

    internal unsafe static uint
        GetStringCount(std.gj* self)
    {
        // The count is (end - begin) / 28, the element size; for example, begin 1000 and end 1084
        // give 3 strings.
        uint _Result = (uint)((*(int*)((char*)self + 16) - *(int*)((char*)self + 12)) / 28);

        return _Result;
    }

    internal unsafe static std.ArgBase*
        GetStringAt(std.gj* self, uint _Pos)
    {
        // _Pos equal to the count is already out of range, since valid positions are 0 to count -
        // 1.
        if (_Pos >= GetStringCount(self))
        {
            _invalid_parameter_noinfo();
        }

        // The address is begin + _Pos * 28, so _Pos 2 points 56 bytes past the first element; the
        // bounds check above runs first.
        std.ArgBase* _Result = (std.ArgBase*)(*(int*)((char*)self + 12) + (int)(_Pos * 28));
        return _Result;
    }

    /// <summary>
    /// The begin position is the word that iir returns, and EndYkIterator uses offset 24. Both are
    /// wrapped by ijd.
    /// </summary>
    internal unsafe static std.yk.iterator* BeginYkIterator(std.yk* self,
        std.yk.iterator* result)
    {
        ijd(result,
            *(int*)iir(self),
            self);

        return result;
    }

    internal unsafe static std.yk.iterator* EndYkIterator(
        std.yk* self,
        std.yk.iterator* result)
    {
        ijd(result,
            *(int*)((char*)self + 24),
            self);

        return result;
    }

    /// <summary>
    /// Const overload of EndYkIterator: it uses the same end node at offset 24 but wraps it with
    /// iiy.
    /// </summary>
    internal unsafe static std.yk.const_iterator* EndYkIterator(std.yk* self,
        std.yk.const_iterator* result)
    {
        iiy(result,
            *(int*)((char*)self + 24),
            self);

        return result;
    }

    internal unsafe static boost.fj* GetFjFromConstIterator(std.yk.const_iterator* self)
    {
        if (!IsIteratorValid((std._Iterator_base_aux*)self))
        {
            _invalid_parameter_noinfo();
        }

        // Dereferencing the end node at offset 24 is reported rather than read.
        if (*(int*)((char*)self + 4) == *(int*)((char*)gxp((std._Iterator_base_aux*)self) + 24))
        {
            _invalid_parameter_noinfo();
        }

        // The node address at offset 4 is passed to iin to produce the result.
        boost.fj* _Result = iin(*(int*)((char*)self + 4));
        return _Result;

    }

    /// <summary>
    /// Advancement is done entirely by ija, with no checks in this method.
    /// </summary>
    internal unsafe static std.yk.const_iterator* AdvanceYkConstIterator(std.yk.const_iterator* self)
    {
        ija(self);
        std.yk.const_iterator* _Result = self;
        return _Result;
    }

    /// <summary>
    /// Inequality is the negation of iiz.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool
        YkConstIteratorNotEqual(std.yk.const_iterator* self, std.yk.const_iterator* _Right)
    {
        bool _Result = (bool)(!iiz(self, _Right));
        return _Result;

    }

    /// <summary>
    /// InitNodeIteratorAt wraps the word at offset 12 of self. CopyStdGpOffset uses offset 16.
    /// </summary>
    internal unsafe static std.gp* CopyStdGp(std.Vector* self, std.gp* result)
    {
        InitNodeIteratorAt(result, (std.fo*)(*(int*)((char*)self + 12)),
            (std._Container_base_aux*) self);

        return result;
    }

    internal unsafe static std.gp* CopyStdGpOffset(std.Vector* self, std.gp* result)
    {
        InitNodeIteratorAt(result, (std.fo*)(*(int*)((char*)self + 16)),
            (std._Container_base_aux*) self);

        return result;
    }
}
