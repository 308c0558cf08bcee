/*
 * Manages raw arrays of drive, abort and flow-operation records, and copies instruction parameter
 * records field by field. Each list helper finds the list's holder 8 bytes past the list pointer,
 * then passes erase, allocate and free work to a routine for that element type. The MaxSize
 * functions give each element type a fixed upper bound. A vector iterator is bound to its
 * container only after its pointer passes a range check, and reading through it checks validity
 * and the end bound again. Each copy routine first copies the base part of the record, then the
 * fields its own type adds, and returns the target so calls can be chained.
 */
using System;
using std;

partial class Module1
{
    /// <summary>
    /// Destroys the ORG-drive elements from _First up to _Last through DestroyORGDriveRange, using
    /// the holder stored inside the list.
    /// </summary>
    unsafe internal static void EraseOrgDriveRange(std.OrgDriveList* list, Instructions.axis.ORGDriveInfo.Single* _First, Instructions.axis.ORGDriveInfo.Single* _Last)
    {
        // The holder is found by adding 8 bytes to the list address, so the list layout must keep
        // it at that offset. Moving it would hand a wrong pointer to the destroy routine.
        DestroyORGDriveRange(_First, _Last, ((OrgDriveHolder*)((nint)list + 8U)));
    }


    /// <summary>
    /// Frees an ORG-drive element block by passing _Ptr to delete. Pointers given here are expected
    /// to come from AllocateOrgDrive.
    /// </summary>
    unsafe internal static void DeallocateOrgDrive(OrgDriveHolder* holder, Instructions.axis.ORGDriveInfo.Single* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }


    /// <summary>
    /// Gets storage for _Count ORG-drive elements from AllocateOrgDriveStorage, with 0 as its
    /// second argument, and returns that pointer unchanged.
    /// </summary>
    unsafe internal static Instructions.axis.ORGDriveInfo.Single* AllocateOrgDrive(OrgDriveHolder* holder, uint _Count)
    {
        Instructions.axis.ORGDriveInfo.Single* _Result = AllocateOrgDriveStorage(_Count, 0U);
        return (_Result);
    }


    /// <summary>
    /// Reports the largest element count an abort list accepts by asking MaxSizeJn, using the
    /// holder 8 bytes into the list. MaxSizeJn returns a fixed constant, so the answer never
    /// depends on what the list holds.
    /// </summary>
    unsafe internal static uint MaxAbortCount(std.AbortList* list)
    {
        uint _Result;
        _Result = MaxSizeJn(((AbortHolder*)((nint)list + 8U)));
        return (_Result);
    }


    /// <summary>
    /// Destroys abort elements from _First up to _Last through DestroyAbortRange, with the holder
    /// taken from offset 8 of the list, as in EraseOrgDriveRange.
    /// </summary>
    unsafe internal static void EraseAbortRange(std.AbortList* list, Instructions.axis.AbortInfo.Single* _First, Instructions.axis.AbortInfo.Single* _Last)
    {
        DestroyAbortRange(_First, _Last, ((AbortHolder*)((nint)list + 8U)));
    }


    /// <summary>
    /// Frees an abort element block with delete. Its counterpart allocator is AllocateAbort.
    /// </summary>
    unsafe internal static void DeallocateAbort(AbortHolder* holder, Instructions.axis.AbortInfo.Single* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }


    /// <summary>
    /// Gets storage for _Count abort elements from AllocateAbortStorage, passing 0 as the second
    /// argument.
    /// </summary>
    unsafe internal static Instructions.axis.AbortInfo.Single* AllocateAbort(AbortHolder* holder, uint _Count)
    {
        Instructions.axis.AbortInfo.Single* _Result = AllocateAbortStorage(_Count, 0U);
        return (_Result);
    }


    /// <summary>
    /// Reports the flow-operation element limit through MaxSizeGr. The FlowListHolder pointer is
    /// shifted by 8 bytes to reach the FlowOperationHolder that MaxSizeGr expects.
    /// </summary>
    unsafe internal static uint MaxFlowOperationCount(FlowListHolder* list)
    {
        uint _Result;
        _Result = MaxSizeGr(((FlowOperationHolder*)((nint)list + 8U)));
        return (_Result);
    }


    /// <summary>
    /// Frees a flow-operation element block with delete. Its counterpart allocator is
    /// AllocateFlowOperation.
    /// </summary>
    unsafe internal static void DeallocateFlowOperation(FlowOperationHolder* holder, Instructions.other.FlowOperationInfo.Single* _Ptr, uint _Count)
    {
        delete(_Ptr);
    }


    /// <summary>
    /// Gets storage for _Count flow-operation elements from AllocateFlowOperationStorage, with 0 as
    /// the second argument.
    /// </summary>
    unsafe internal static Instructions.other.FlowOperationInfo.Single* AllocateFlowOperation(FlowOperationHolder* holder, uint _Count)
    {
        Instructions.other.FlowOperationInfo.Single* _Result = AllocateFlowOperationStorage(_Count, 0U);
        return (_Result);
    }


    /// <summary>
    /// Sets up a flow-operation iterator at _Ptr inside the vector _Pvector. The steps run in a
    /// fixed order: clear the old state, check the range, register with the container, then store
    /// the position. The same iterator pointer is returned for chaining.
    /// </summary>
    unsafe internal static std.FlowOperationIterator* ConstructVectorIterator(std.FlowOperationIterator* iterator, Instructions.other.FlowOperationInfo.Single* _Ptr, std.@_Container_base_aux*     _Pvector)
    {
        // Clearing comes first so that any earlier container binding is dropped before the new one
        // is made.
        ClearIteratorState(((std.VectorIteratorState*)iterator));

        // Reports an error for a null container or for a pointer outside _Myfirstiter to
        // _Mylastiter. Both bounds are inclusive, so the end position is accepted. For example,
        // with last = first+4, _Ptr = first+4 passes, but first+5 and first-1 are reported.
        if (_Pvector == (std.@_Container_base_aux*)0 ||
                _Ptr < _Pvector->_Myfirstiter || _Ptr > _Pvector->_Mylastiter) {
            /* report error */
            _invalid_parameter_noinfo();
        }

        // Binding links the iterator to _Pvector, which is what IsIteratorValid and
        // GetIteratorContainer later look at when the iterator is read.
        BindIteratorToContainer(((std._Iterator_base_aux*)iterator), _Pvector);
        // The position is stored only after the checks and the binding, so the iterator never
        // holds a pointer it has not been checked against.
        iterator->_Myptr = _Ptr;
        return (iterator);
    }


    /// <summary>
    /// Returns the element pointer for reading. The iterator must still be valid for its container
    /// and must point strictly before _Mylastiter, so an end iterator, which
    /// ConstructVectorIterator allows, is reported here.
    /// </summary>
    unsafe internal static Instructions.other.FlowOperationInfo.Single* GetIteratorPointer(std.FlowOperationIterator* iterator)
    {
        if (!(IsIteratorValid(((std._Iterator_base_aux*)iterator)))) {
            /* report error */
            _invalid_parameter_noinfo();
        }

        // This uses >= where construction used >, which makes it the stricter read check. With
        // last = first+4, _Myptr = first+3 passes and first+4 is reported.
        if (iterator->_Myptr >= GetIteratorContainer(((std._Iterator_base_aux*)iterator))->_Mylastiter) {
            /* report error */
            _invalid_parameter_noinfo();
        }

        // The stored pointer is returned as is. Nothing here moves the iterator.
        Instructions.other.FlowOperationInfo.Single* _Result = iterator->_Myptr;
        return (_Result);
    }


    /// <summary>
    /// Clears an iterator by casting it down through its layered base views. Each layer forwards to
    /// the next and returns the same pointer, until ResetIteratorBase does the reset.
    /// </summary>
    unsafe internal static std.VectorIteratorState* ClearIteratorState(std.VectorIteratorState* iterator)
    {
        ClearIteratorBase(((std.VectorIteratorBase*)iterator));
        return (iterator);
    }


    /// <summary>
    /// The middle layer of the clearing chain. It hands the iterator on as an _Iterator_base_aux to
    /// ResetIteratorBase.
    /// </summary>
    unsafe internal static std.VectorIteratorBase* ClearIteratorBase(std.VectorIteratorBase* iterator)
    {
        ResetIteratorBase(((std._Iterator_base_aux*)iterator));
        return (iterator);
    }


    /// <summary>
    /// Gives the jog-drive element limit as a fixed constant. The holder argument does not affect
    /// the result.
    /// </summary>
    unsafe internal static uint MaxSizeIx(JogDriveHolder* holder)
    {

        uint _Result = 7508684U;
        // The comparison keeps the limit at 1 or more. A _Result of 0 would give 1, while 7508684
        // gives 7508684 unchanged.
        return ((0U < _Result) ? _Result : 1U);
    }


    /// <summary>
    /// Same fixed limit and floor-of-1 rule as MaxSizeIx, used for inch-drive elements.
    /// </summary>
    unsafe internal static uint MaxSizeJb(InchDriveHolder* holder)
    {

        uint _Result = 7508684U;
        return ((0U < _Result) ? _Result : 1U);
    }


    /// <summary>
    /// Same fixed limit and floor-of-1 rule as MaxSizeIx, used for absolute-drive elements.
    /// </summary>
    unsafe internal static uint MaxSizeJf(AbsDriveHolder* holder)
    {

        uint _Result = 7508684U;
        return ((0U < _Result) ? _Result : 1U);
    }


    /// <summary>
    /// Same fixed limit as MaxSizeIx, used for ORG-drive elements.
    /// </summary>
    unsafe internal static uint MaxSizeJj(OrgDriveHolder* holder)
    {

        uint _Result = 7508684U;
        return ((0U < _Result) ? _Result : 1U);
    }


    /// <summary>
    /// Abort elements use a different constant from the drive lists. The same floor-of-1 rule
    /// applies, so the constant itself is returned. MaxAbortCount reads its result from here.
    /// </summary>
    unsafe internal static uint MaxSizeJn(AbortHolder* holder)
    {

        uint _Result = 20259279U;
        return ((0U < _Result) ? _Result : 1U);
    }


    /// <summary>
    /// Flow-operation elements use the largest of the constants here, again returned unchanged by
    /// the floor-of-1 rule. MaxFlowOperationCount reads its result from here.
    /// </summary>
    unsafe internal static uint MaxSizeGr(FlowOperationHolder* holder)
    {

        uint _Result = 119304647U;
        return ((0U < _Result) ? _Result : 1U);
    }


    /// <summary>
    /// Returns helper unchanged. The holder argument only selects this overload by its pointer
    /// type.
    /// </summary>
    unsafe internal static AllocatorHelper* PassThroughIx(AllocatorHelper* helper, JogDriveHolder* holder)
    {
        return (helper);
    }


    /// <summary>
    /// Returns helper unchanged, for the inch-drive holder type.
    /// </summary>
    unsafe internal static AllocatorHelper* PassThroughJb(AllocatorHelper* helper, InchDriveHolder* holder)
    {
        return (helper);
    }


    /// <summary>
    /// Returns helper unchanged, for the absolute-drive holder type.
    /// </summary>
    unsafe internal static AllocatorHelper* PassThroughJf(AllocatorHelper* helper, AbsDriveHolder* holder)
    {
        return (helper);
    }


    /// <summary>
    /// Returns helper unchanged, for the ORG-drive holder type.
    /// </summary>
    unsafe internal static AllocatorHelper* PassThroughJj(AllocatorHelper* helper, OrgDriveHolder* holder)
    {
        return (helper);
    }


    /// <summary>
    /// Returns helper unchanged, for the abort holder type.
    /// </summary>
    unsafe internal static AllocatorHelper* PassThroughJn(AllocatorHelper* helper, AbortHolder* holder)
    {
        return (helper);
    }


    /// <summary>
    /// Returns helper unchanged, for the flow-operation holder type.
    /// </summary>
    unsafe internal static AllocatorHelper* PassThroughGr(AllocatorHelper* helper, FlowOperationHolder* holder)
    {
        return (helper);
    }


    /// <summary>
    /// Copies a bit-output record. The PartInfo views of both records go to pfm first. Then Out is
    /// copied through CopyInitialValue, Out_Unit through CopyUnitMappedValue, and Out_Unit_Type by
    /// plain assignment.
    /// </summary>
    unsafe internal static Instructions.io.BitOutputInfo* CopyBitOutputInfo(Instructions.io.BitOutputInfo* target, Instructions.io.BitOutputInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        // The base part is handled before the record's own fields, the same order used by every
        // copy routine in this group.
        CopyInitialValue(&target->Out, &source->Out);
        // Every unit-mapped field in these records is copied together with its _Unit_Type field
        // right after it, and this pair follows that pattern.
        CopyUnitMappedValue(&target->Out_Unit, &source->Out_Unit);
        target->Out_Unit_Type = source->Out_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Uses the same field sequence as CopyBitOutputInfo, applied to a port-output record.
    /// </summary>
    unsafe internal static Instructions.io.PortOutputInfo* CopyPortOutputInfo(Instructions.io.PortOutputInfo* target, Instructions.io.PortOutputInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->Out, &source->Out);
        CopyUnitMappedValue(&target->Out_Unit, &source->Out_Unit);
        target->Out_Unit_Type = source->Out_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies a brink-output record. After the base part and Out, it copies three unit pairs in
    /// order: Out_Unit, SubOut_Unit and Value_Unit, each followed by its type field.
    /// </summary>
    unsafe internal static Instructions.io.BrinkOutputInfo* CopyBrinkOutputInfo(Instructions.io.BrinkOutputInfo* target, Instructions.io.BrinkOutputInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->Out, &source->Out);
        CopyUnitMappedValue(&target->Out_Unit, &source->Out_Unit);
        target->Out_Unit_Type = source->Out_Unit_Type;
        CopyUnitMappedValue(&target->SubOut_Unit, &source->SubOut_Unit);
        target->SubOut_Unit_Type = source->SubOut_Unit_Type;
        CopyUnitMappedValue(&target->Value_Unit, &source->Value_Unit);
        target->Value_Unit_Type = source->Value_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies an input-port read record. In and Variable both go through CopyInitialValue, and
    /// VariableType is assigned directly.
    /// </summary>
    unsafe internal static Instructions.io.InputportGetInfo* CopyInputportGetInfo(Instructions.io.InputportGetInfo* target, Instructions.io.InputportGetInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->In, &source->In);
        CopyInitialValue(&target->Variable, &source->Variable);
        target->VariableType = source->VariableType;
        return (target);
    }


    /// <summary>
    /// Uses the same sequence as CopyInputportGetInfo, for the output-port read record.
    /// </summary>
    unsafe internal static Instructions.io.OutputportGetInfo* CopyOutputportGetInfo(Instructions.io.OutputportGetInfo* target, Instructions.io.OutputportGetInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->In, &source->In);
        CopyInitialValue(&target->Variable, &source->Variable);
        target->VariableType = source->VariableType;
        return (target);
    }


    /// <summary>
    /// Copies an input-bit record: the base part, In through CopyInitialValue, then the In_Unit
    /// pair.
    /// </summary>
    unsafe internal static Instructions.io.InputBitInfo* CopyInputBitInfo(Instructions.io.InputBitInfo* target, Instructions.io.InputBitInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->In, &source->In);
        CopyUnitMappedValue(&target->In_Unit, &source->In_Unit);
        target->In_Unit_Type = source->In_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Uses the same sequence as CopyBitOutputInfo, for the output-bit record type.
    /// </summary>
    unsafe internal static Instructions.io.OutputBitInfo* CopyOutputBitInfo(Instructions.io.OutputBitInfo* target, Instructions.io.OutputBitInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->Out, &source->Out);
        CopyUnitMappedValue(&target->Out_Unit, &source->Out_Unit);
        target->Out_Unit_Type = source->Out_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies a brink-status record: the base part, In, then the In_Unit pair, the same shape as
    /// CopyInputBitInfo.
    /// </summary>
    unsafe internal static Instructions.io.BrinkStatusInfo* CopyBrinkStatusInfo(Instructions.io.BrinkStatusInfo* target, Instructions.io.BrinkStatusInfo* source)
    {
        pfm(((Instructions.PartInfo*)target), ((Instructions.PartInfo*)source));
        CopyInitialValue(&target->In, &source->In);
        CopyUnitMappedValue(&target->In_Unit, &source->In_Unit);
        target->In_Unit_Type = source->In_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies a jog-drive record. The MultiAxisInfo base is copied first. Then the address of
    /// AxisArrayOffset is treated as a jog-drive list, and the source list is assigned into the
    /// target list through AssignJogDriveList.
    /// </summary>
    unsafe internal static Instructions.axis.JogDriveInfo* CopyJogDriveInfo(Instructions.axis.JogDriveInfo* target, Instructions.axis.JogDriveInfo* source)
    {
        CopyMultiAxisInfo(((Instructions.axis.MultiAxisInfo*)target), ((Instructions.axis.MultiAxisInfo*)source));

        // The cast reinterprets the field's address, not its value, so the list structure must
        // start at AxisArrayOffset in both records.
        AssignJogDriveList(((std.JogDriveList*)&target->AxisArrayOffset), ((std.JogDriveList*)&source->AxisArrayOffset));
        return (target);
    }


    /// <summary>
    /// Works like CopyJogDriveInfo, with the list at AxisArrayOffset assigned through
    /// AssignInchDriveList.
    /// </summary>
    unsafe internal static Instructions.axis.InchDriveInfo* CopyInchDriveInfo(Instructions.axis.InchDriveInfo* target, Instructions.axis.InchDriveInfo* source)
    {
        CopyMultiAxisInfo(((Instructions.axis.MultiAxisInfo*)target), ((Instructions.axis.MultiAxisInfo*)source));

        AssignInchDriveList(((std.InchDriveList*)&target->AxisArrayOffset), ((std.InchDriveList*)&source->AxisArrayOffset));
        return (target);
    }


    /// <summary>
    /// Works like CopyJogDriveInfo, with the list assigned through AssignAbsDriveList.
    /// </summary>
    unsafe internal static Instructions.axis.ABSDriveInfo* CopyAbsDriveInfo(Instructions.axis.ABSDriveInfo* target, Instructions.axis.ABSDriveInfo* source)
    {
        CopyMultiAxisInfo(((Instructions.axis.MultiAxisInfo*)target), ((Instructions.axis.MultiAxisInfo*)source));

        AssignAbsDriveList(((std.AbsDriveList*)&target->AxisArrayOffset), ((std.AbsDriveList*)&source->AxisArrayOffset));
        return (target);
    }


    /// <summary>
    /// Works like CopyJogDriveInfo, with the list assigned through AssignOrgDriveList. Its elements
    /// use the allocate, free and erase helpers at the top of this file.
    /// </summary>
    unsafe internal static Instructions.axis.ORGDriveInfo* CopyOrgDriveInfo(Instructions.axis.ORGDriveInfo* target, Instructions.axis.ORGDriveInfo* source)
    {
        CopyMultiAxisInfo(((Instructions.axis.MultiAxisInfo*)target), ((Instructions.axis.MultiAxisInfo*)source));

        AssignOrgDriveList(((std.OrgDriveList*)&target->AxisArrayOffset), ((std.OrgDriveList*)&source->AxisArrayOffset));
        return (target);
    }


    /// <summary>
    /// Works like CopyJogDriveInfo, with the list assigned through AssignAbortList. Its elements
    /// use the abort helpers above.
    /// </summary>
    unsafe internal static Instructions.axis.AbortInfo* CopyAbortInfo(Instructions.axis.AbortInfo* target, Instructions.axis.AbortInfo* source)
    {
        CopyMultiAxisInfo(((Instructions.axis.MultiAxisInfo*)target), ((Instructions.axis.MultiAxisInfo*)source));

        AssignAbortList(((std.AbortList*)&target->AxisArrayOffset), ((std.AbortList*)&source->AxisArrayOffset));
        return (target);
    }


    /// <summary>
    /// Copies a speed-override record: the SingleAxisInfo base through CopySingleAxisInfo, then the
    /// Value_Unit pair.
    /// </summary>
    unsafe internal static Instructions.axis.SpeedOverrideInfo* CopySpeedOverrideInfo(Instructions.axis.SpeedOverrideInfo* target, Instructions.axis.SpeedOverrideInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        CopyUnitMappedValue(&target->Value_Unit, &source->Value_Unit);
        target->Value_Unit_Type = source->Value_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies a position-override record: the single-axis base, the Logical_or_Feedback flag, then
    /// the Position_Unit pair.
    /// </summary>
    unsafe internal static Instructions.axis.PositionOverrideInfo* CopyPositionOverrideInfo(Instructions.axis.PositionOverrideInfo* target, Instructions.axis.PositionOverrideInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        target->Logical_or_Feedback = source->Logical_or_Feedback;
        CopyUnitMappedValue(&target->Position_Unit, &source->Position_Unit);
        target->Position_Unit_Type = source->Position_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies a current-value-write record: the single-axis base, _FeedBack, then the Position_Unit
    /// pair.
    /// </summary>
    unsafe internal static Instructions.axis.CurrentValueWriteInfo* CopyCurrentValueWriteInfo(Instructions.axis.CurrentValueWriteInfo* target, Instructions.axis.CurrentValueWriteInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        target->_FeedBack = source->_FeedBack;
        CopyUnitMappedValue(&target->Position_Unit, &source->Position_Unit);
        target->Position_Unit_Type = source->Position_Unit_Type;
        return (target);
    }


    /// <summary>
    /// This record type adds no fields of its own, so copying the SingleAxisOutputInfo base is the
    /// whole copy.
    /// </summary>
    unsafe internal static Instructions.axis.ALMClearOutputInfo* CopyAlmClearOutputInfo(Instructions.axis.ALMClearOutputInfo* target, Instructions.axis.ALMClearOutputInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Has no fields beyond the single-axis output base, which is copied whole.
    /// </summary>
    unsafe internal static Instructions.axis.ServoOnOutputInfo* CopyServoOnOutputInfo(Instructions.axis.ServoOnOutputInfo* target, Instructions.axis.ServoOnOutputInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Has no fields beyond the single-axis output base, which is copied whole.
    /// </summary>
    unsafe internal static Instructions.axis.BreakReleaseOutputInfo* CopyBreakReleaseOutputInfo(Instructions.axis.BreakReleaseOutputInfo* target, Instructions.axis.BreakReleaseOutputInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Has no fields beyond the single-axis output base, which is copied whole.
    /// </summary>
    unsafe internal static Instructions.axis.DeviationClearOutputInfo* CopyDeviationClearOutputInfo(Instructions.axis.DeviationClearOutputInfo* target, Instructions.axis.DeviationClearOutputInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Copies an axis-position read record. Position goes through CopyInitialValue rather than the
    /// unit mapping, and its type is carried in PositionType.
    /// </summary>
    unsafe internal static Instructions.axis.AxisPositionGetInfo* CopyAxisPositionGetInfo(Instructions.axis.AxisPositionGetInfo* target, Instructions.axis.AxisPositionGetInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        target->_FeedBack = source->_FeedBack;
        CopyInitialValue(&target->Position, &source->Position);
        target->PositionType = source->PositionType;
        return (target);
    }


    /// <summary>
    /// Copies an axis-behavior-state record: the single-axis base, then the Position_Unit pair.
    /// </summary>
    unsafe internal static Instructions.axis.AxisBehaviorStateInfo* CopyAxisBehaviorStateInfo(Instructions.axis.AxisBehaviorStateInfo* target, Instructions.axis.AxisBehaviorStateInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        CopyUnitMappedValue(&target->Position_Unit, &source->Position_Unit);
        target->Position_Unit_Type = source->Position_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Has the same shape as CopyAxisBehaviorStateInfo, for the homing-in-progress record.
    /// </summary>
    unsafe internal static Instructions.axis.ORGIngInfo* CopyOrgIngInfo(Instructions.axis.ORGIngInfo* target, Instructions.axis.ORGIngInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        CopyUnitMappedValue(&target->Position_Unit, &source->Position_Unit);
        target->Position_Unit_Type = source->Position_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies an axis-position record. After the base part, _FeedBack and the Position_Unit pair,
    /// it also copies Rotation_or_position.
    /// </summary>
    unsafe internal static Instructions.axis.AxisPositionInfo* CopyAxisPositionInfo(Instructions.axis.AxisPositionInfo* target, Instructions.axis.AxisPositionInfo* source)
    {
        CopySingleAxisInfo(((Instructions.axis.SingleAxisInfo*)target), ((Instructions.axis.SingleAxisInfo*)source));
        target->_FeedBack = source->_FeedBack;
        CopyUnitMappedValue(&target->Position_Unit, &source->Position_Unit);
        target->Position_Unit_Type = source->Position_Unit_Type;
        target->Rotation_or_position = source->Rotation_or_position;
        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisInputInfo, so copying the base is the whole copy.
    /// </summary>
    unsafe internal static Instructions.axis.ALMInfo* CopyAlmInfo(Instructions.axis.ALMInfo* target, Instructions.axis.ALMInfo* source)
    {
        CopySingleAxisInputInfo(((Instructions.axis.SingleAxisInputInfo*)target), ((Instructions.axis.SingleAxisInputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisInputInfo, so copying the base is the whole copy.
    /// </summary>
    unsafe internal static Instructions.axis.ELPlusInfo* CopyElPlusInfo(Instructions.axis.ELPlusInfo* target, Instructions.axis.ELPlusInfo* source)
    {
        CopySingleAxisInputInfo(((Instructions.axis.SingleAxisInputInfo*)target), ((Instructions.axis.SingleAxisInputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisInputInfo, so copying the base is the whole copy.
    /// </summary>
    unsafe internal static Instructions.axis.ELMinusInfo* CopyElMinusInfo(Instructions.axis.ELMinusInfo* target, Instructions.axis.ELMinusInfo* source)
    {
        CopySingleAxisInputInfo(((Instructions.axis.SingleAxisInputInfo*)target), ((Instructions.axis.SingleAxisInputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisInputInfo, so copying the base is the whole copy.
    /// </summary>
    unsafe internal static Instructions.axis.ORGInfo* CopyOrgInfo(Instructions.axis.ORGInfo* target, Instructions.axis.ORGInfo* source)
    {
        CopySingleAxisInputInfo(((Instructions.axis.SingleAxisInputInfo*)target), ((Instructions.axis.SingleAxisInputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisInputInfo, so copying the base is the whole copy.
    /// </summary>
    unsafe internal static Instructions.axis.INPInfo* CopyInpInfo(Instructions.axis.INPInfo* target, Instructions.axis.INPInfo* source)
    {
        CopySingleAxisInputInfo(((Instructions.axis.SingleAxisInputInfo*)target), ((Instructions.axis.SingleAxisInputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisOutputInfo, like CopyAlmClearOutputInfo.
    /// </summary>
    unsafe internal static Instructions.axis.ALMClearInfo* CopyAlmClearInfo(Instructions.axis.ALMClearInfo* target, Instructions.axis.ALMClearInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisOutputInfo, like CopyServoOnOutputInfo.
    /// </summary>
    unsafe internal static Instructions.axis.ServoOnInfo* CopyServoOnInfo(Instructions.axis.ServoOnInfo* target, Instructions.axis.ServoOnInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisOutputInfo, like CopyBreakReleaseOutputInfo.
    /// </summary>
    unsafe internal static Instructions.axis.BreakReleaseInfo* CopyBreakReleaseInfo(Instructions.axis.BreakReleaseInfo* target, Instructions.axis.BreakReleaseInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Adds nothing to SingleAxisOutputInfo, like CopyDeviationClearOutputInfo.
    /// </summary>
    unsafe internal static Instructions.axis.DeviationClearInfo* CopyDeviationClearInfo(Instructions.axis.DeviationClearInfo* target, Instructions.axis.DeviationClearInfo* source)
    {
        CopySingleAxisOutputInfo(((Instructions.axis.SingleAxisOutputInfo*)target), ((Instructions.axis.SingleAxisOutputInfo*)source));

        return (target);
    }


    /// <summary>
    /// Copies an analog-input preset record: the ChInfo base through CopyChannelInfo, then the
    /// Value_Unit pair.
    /// </summary>
    unsafe internal static Instructions.ad.PresetInfo* CopyAdPresetInfo(Instructions.ad.PresetInfo* target, Instructions.ad.PresetInfo* source)
    {
        CopyChannelInfo(((Instructions.ChInfo*)target), ((Instructions.ChInfo*)source));
        CopyUnitMappedValue(&target->Value_Unit, &source->Value_Unit);
        target->Value_Unit_Type = source->Value_Unit_Type;
        return (target);
    }


    /// <summary>
    /// The whole record is copied through its ValueGetInfo base.
    /// </summary>
    unsafe internal static Instructions.ad.ADValueGetInfo* CopyAdValueGetInfo(Instructions.ad.ADValueGetInfo* target, Instructions.ad.ADValueGetInfo* source)
    {
        CopyValueGetInfo(((Instructions.ValueGetInfo*)target), ((Instructions.ValueGetInfo*)source));

        return (target);
    }


    /// <summary>
    /// The whole record is copied through its ValueInfo base.
    /// </summary>
    unsafe internal static Instructions.ad.ADValueInfo* CopyAdValueInfo(Instructions.ad.ADValueInfo* target, Instructions.ad.ADValueInfo* source)
    {
        CopyValueInfo(((Instructions.ValueInfo*)target), ((Instructions.ValueInfo*)source));

        return (target);
    }


    /// <summary>
    /// Has the same shape as CopyAdPresetInfo, for the analog-output specified-value record.
    /// </summary>
    unsafe internal static Instructions.da.SpecifiedOutputInfo* CopySpecifiedOutputInfo(Instructions.da.SpecifiedOutputInfo* target, Instructions.da.SpecifiedOutputInfo* source)
    {
        CopyChannelInfo(((Instructions.ChInfo*)target), ((Instructions.ChInfo*)source));
        CopyUnitMappedValue(&target->Value_Unit, &source->Value_Unit);
        target->Value_Unit_Type = source->Value_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Copies a slope-output record: the channel base, then two unit pairs, Position_Unit and then
    /// Period_Unit.
    /// </summary>
    unsafe internal static Instructions.da.SlopeOutputInfo* CopySlopeOutputInfo(Instructions.da.SlopeOutputInfo* target, Instructions.da.SlopeOutputInfo* source)
    {
        CopyChannelInfo(((Instructions.ChInfo*)target), ((Instructions.ChInfo*)source));
        CopyUnitMappedValue(&target->Position_Unit, &source->Position_Unit);
        target->Position_Unit_Type = source->Position_Unit_Type;
        CopyUnitMappedValue(&target->Period_Unit, &source->Period_Unit);
        target->Period_Unit_Type = source->Period_Unit_Type;
        return (target);
    }


    /// <summary>
    /// Only the channel base is copied, since this record type adds no fields.
    /// </summary>
    unsafe internal static Instructions.da.SlopeStopInfo* CopySlopeStopInfo(Instructions.da.SlopeStopInfo* target, Instructions.da.SlopeStopInfo* source)
    {
        CopyChannelInfo(((Instructions.ChInfo*)target), ((Instructions.ChInfo*)source));

        return (target);
    }


    /// <summary>
    /// The whole record is copied through its ValueGetInfo base, as for the analog-input version.
    /// </summary>
    unsafe internal static Instructions.da.DAValueGetInfo* CopyDaValueGetInfo(Instructions.da.DAValueGetInfo* target, Instructions.da.DAValueGetInfo* source)
    {
        CopyValueGetInfo(((Instructions.ValueGetInfo*)target), ((Instructions.ValueGetInfo*)source));

        return (target);
    }


    /// <summary>
    /// The whole record is copied through its ValueInfo base.
    /// </summary>
    unsafe internal static Instructions.da.DAValueInfo* CopyDaValueInfo(Instructions.da.DAValueInfo* target, Instructions.da.DAValueInfo* source)
    {
        CopyValueInfo(((Instructions.ValueInfo*)target), ((Instructions.ValueInfo*)source));

        return (target);
    }


    /// <summary>
    /// Copies a counter value-write record: the channel base, then the Value_Unit pair.
    /// </summary>
    unsafe internal static Instructions.counter.ValueWriteInfo* CopyCounterValueWriteInfo(Instructions.counter.ValueWriteInfo* target, Instructions.counter.ValueWriteInfo* source)
    {
        CopyChannelInfo(((Instructions.ChInfo*)target), ((Instructions.ChInfo*)source));
        CopyUnitMappedValue(&target->Value_Unit, &source->Value_Unit);
        target->Value_Unit_Type = source->Value_Unit_Type;
        return (target);
    }


    /// <summary>
    /// The whole record is copied through its ValueGetInfo base.
    /// </summary>
    unsafe internal static Instructions.counter.CounterValueGetInfo* CopyCounterValueGetInfo(Instructions.counter.CounterValueGetInfo* target, Instructions.counter.CounterValueGetInfo* source)
    {
        CopyValueGetInfo(((Instructions.ValueGetInfo*)target), ((Instructions.ValueGetInfo*)source));

        return (target);
    }


    /// <summary>
    /// The whole record is copied through its ValueInfo base.
    /// </summary>
    unsafe internal static Instructions.counter.CounterValueInfo* CopyCounterValueInfo(Instructions.counter.CounterValueInfo* target, Instructions.counter.CounterValueInfo* source)
    {
        CopyValueInfo(((Instructions.ValueInfo*)target), ((Instructions.ValueInfo*)source));

        return (target);
    }


    /// <summary>
    /// The arithmetic records copy only their base. Two-operand kinds such as this one go through
    /// CopyExtendedOperationInfo on the Type0Info view.
    /// </summary>
    unsafe internal static Instructions.operation.PlusInfo* CopyOperationPlusInfo(Instructions.operation.PlusInfo* target, Instructions.operation.PlusInfo* source)
    {
        CopyExtendedOperationInfo(((Instructions.operation.Type0Info*)target), ((Instructions.operation.Type0Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type0Info base through CopyExtendedOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.MinusInfo* CopyOperationMinusInfo(Instructions.operation.MinusInfo* target, Instructions.operation.MinusInfo* source)
    {
        CopyExtendedOperationInfo(((Instructions.operation.Type0Info*)target), ((Instructions.operation.Type0Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type0Info base through CopyExtendedOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.TimesInfo* CopyOperationTimesInfo(Instructions.operation.TimesInfo* target, Instructions.operation.TimesInfo* source)
    {
        CopyExtendedOperationInfo(((Instructions.operation.Type0Info*)target), ((Instructions.operation.Type0Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type0Info base through CopyExtendedOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.DivisionInfo* CopyOperationDivisionInfo(Instructions.operation.DivisionInfo* target, Instructions.operation.DivisionInfo* source)
    {
        CopyExtendedOperationInfo(((Instructions.operation.Type0Info*)target), ((Instructions.operation.Type0Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type0Info base through CopyExtendedOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.MODInfo* CopyOperationModInfo(Instructions.operation.MODInfo* target, Instructions.operation.MODInfo* source)
    {
        CopyExtendedOperationInfo(((Instructions.operation.Type0Info*)target), ((Instructions.operation.Type0Info*)source));

        return (target);
    }


    /// <summary>
    /// Single-argument function kinds such as this one copy only their Type1Info base, through
    /// CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.ABSInfo* CopyOperationAbsInfo(Instructions.operation.ABSInfo* target, Instructions.operation.ABSInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.SQRTInfo* CopyOperationSqrtInfo(Instructions.operation.SQRTInfo* target, Instructions.operation.SQRTInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.SinInfo* CopyOperationSinInfo(Instructions.operation.SinInfo* target, Instructions.operation.SinInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.CosInfo* CopyOperationCosInfo(Instructions.operation.CosInfo* target, Instructions.operation.CosInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.TanInfo* CopyOperationTanInfo(Instructions.operation.TanInfo* target, Instructions.operation.TanInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.AsinInfo* CopyOperationAsinInfo(Instructions.operation.AsinInfo* target, Instructions.operation.AsinInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo.
    /// </summary>
    unsafe internal static Instructions.operation.AcosInfo* CopyOperationAcosInfo(Instructions.operation.AcosInfo* target, Instructions.operation.AcosInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }


    /// <summary>
    /// Copies only the Type1Info base through CopyBasicOperationInfo and returns the target.
    /// </summary>
    unsafe internal static Instructions.operation.AtanInfo* CopyOperationAtanInfo(Instructions.operation.AtanInfo* target, Instructions.operation.AtanInfo* source)
    {
        CopyBasicOperationInfo(((Instructions.operation.Type1Info*)target), ((Instructions.operation.Type1Info*)source));

        return (target);
    }

}
