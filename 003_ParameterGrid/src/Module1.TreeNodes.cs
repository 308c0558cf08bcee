internal unsafe partial class Module1{
	/// <summary>
	/// Hands the range [_First, _Last), the destination and the holder to lxf unchanged and returns
	/// whatever lxf gives back. The move and range-check tags are never read; they only pick this
	/// overload.
	/// </summary>
	internal static draol.Instructions.other.FlowOperationInfo.Single* MoveFlowOperationInfos(draol.Instructions.other.FlowOperationInfo.Single* _First, draol.Instructions.other.FlowOperationInfo.Single* _Last, draol.Instructions.other.FlowOperationInfo.Single* _Dest, std.FlowOperationHolder* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		var result = lxf(_First, _Last, _Dest, _Al);
		return (result);
	}
	/// <summary>
	/// Reads the 4-byte integer stored at _It and reinterprets it as an ArgBase pointer. No bounds
	/// or null check is made, and the tag argument is not read.
	/// </summary>
	internal static std.ArgBase* ReadPointer(std.ArgBase** _It, std._Unchanged_checked_iterator_base_type_tag baseTag) {
		var result = (std.ArgBase*)(*(int*)_It);
		return (result);
	}
	/// <summary>
	/// Works from the back. Each pass steps _Last and _Dest down by one 28-byte element and swaps
	/// the pair, so the destination fills from its end toward its start. It returns the final
	/// _Dest, which is the first element written. With a 56-byte source range and _Dest = D, the
	/// loop runs twice and returns D - 56. An empty range returns _Dest untouched.
	/// </summary>
	internal static std.ArgBase* MoveBackwardElements(std.ArgBase* _First, std.ArgBase* _Last, std.ArgBase* _Dest, std.forward_iterator_tag iteratorTag, std._Swap_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		{
		    // The loop ends only on exact equality, so the byte distance from _First to _Last must
		    // be a multiple of 28.
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (std.ArgBase*)((nint)_Last - 28);
		        _Dest = (std.ArgBase*)((nint)_Dest - 28);
		        SwapElements(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	/// <summary>
	/// Passes the JogDriveInfo range, destination and holder straight to lwo and returns its
	/// result. Both tags are ignored.
	/// </summary>
	internal static draol.Instructions.axis.JogDriveInfo.Single* MoveJogDriveInfos(draol.Instructions.axis.JogDriveInfo.Single* _First, draol.Instructions.axis.JogDriveInfo.Single* _Last, draol.Instructions.axis.JogDriveInfo.Single* _Dest, std.JogDriveHolder* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		var result = lwo(_First, _Last, _Dest, _Al);
		return (result);
	}
	/// <summary>
	/// Same shape as MoveJogDriveInfos, but for InchDriveInfo elements through lws.
	/// </summary>
	internal static draol.Instructions.axis.InchDriveInfo.Single* MoveInchDriveInfos(draol.Instructions.axis.InchDriveInfo.Single* _First, draol.Instructions.axis.InchDriveInfo.Single* _Last, draol.Instructions.axis.InchDriveInfo.Single* _Dest, std.InchDriveHolder* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		var result = lws(_First, _Last, _Dest, _Al);
		return (result);
	}
	/// <summary>
	/// Same shape as MoveJogDriveInfos, but for ABSDriveInfo elements through lww.
	/// </summary>
	internal static draol.Instructions.axis.ABSDriveInfo.Single* MoveAbsDriveInfos(draol.Instructions.axis.ABSDriveInfo.Single* _First, draol.Instructions.axis.ABSDriveInfo.Single* _Last, draol.Instructions.axis.ABSDriveInfo.Single* _Dest, std.AbsDriveHolder* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		var result = lww(_First, _Last, _Dest, _Al);
		return (result);
	}
	/// <summary>
	/// Same shape as MoveJogDriveInfos, but for ORGDriveInfo elements through lxa.
	/// </summary>
	internal static draol.Instructions.axis.ORGDriveInfo.Single* MoveOrgDriveInfos(draol.Instructions.axis.ORGDriveInfo.Single* _First, draol.Instructions.axis.ORGDriveInfo.Single* _Last, draol.Instructions.axis.ORGDriveInfo.Single* _Dest, std.OrgDriveHolder* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		var result = lxa(_First, _Last, _Dest, _Al);
		return (result);
	}
	/// <summary>
	/// Same shape as MoveJogDriveInfos, but for AbortInfo elements through lxe.
	/// </summary>
	internal static draol.Instructions.axis.AbortInfo.Single* MoveAbortInfos(draol.Instructions.axis.AbortInfo.Single* _First, draol.Instructions.axis.AbortInfo.Single* _Last, draol.Instructions.axis.AbortInfo.Single* _Dest, std.AbortHolder* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkTag) {
		var result = lxe(_First, _Last, _Dest, _Al);
		return (result);
	}
	/// <summary>
	/// Backward walk like MoveBackwardElements, but with a 36-byte stride. Each source and
	/// destination pair goes to lxm. It returns the lowest destination address written, or _Dest
	/// itself when the range is empty.
	/// </summary>
	internal static draol.Instructions.other.FlowOperationInfo.Single* MoveBackwardFlowOperationInfos(draol.Instructions.other.FlowOperationInfo.Single* _First, draol.Instructions.other.FlowOperationInfo.Single* _Last, draol.Instructions.other.FlowOperationInfo.Single* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkTag) {
		{
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (draol.Instructions.other.FlowOperationInfo.Single*)((nint)_Last - 36);
		        _Dest = (draol.Instructions.other.FlowOperationInfo.Single*)((nint)_Dest - 36);
		        lxm(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	/// <summary>
	/// Adds nothing of its own: it calls SwapValues, which in turn calls pgt.
	/// </summary>
	internal static void SwapElements(std.ArgBase* _Left, std.ArgBase* _Right) {
		SwapValues(_Left, _Right);
	}
	/// <summary>
	/// Backward walk in 572-byte steps, passing each pair to lye and returning the final
	/// destination pointer. The byte distance from _First to _Last must divide evenly by 572 for
	/// the loop to stop.
	/// </summary>
	internal static draol.Instructions.axis.JogDriveInfo.Single* MoveBackwardJogDriveInfos(draol.Instructions.axis.JogDriveInfo.Single* _First, draol.Instructions.axis.JogDriveInfo.Single* _Last, draol.Instructions.axis.JogDriveInfo.Single* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkTag) {
		{
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (draol.Instructions.axis.JogDriveInfo.Single*)((nint)_Last - 572);
		        _Dest = (draol.Instructions.axis.JogDriveInfo.Single*)((nint)_Dest - 572);
		        lye(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	/// <summary>
	/// Same 572-byte backward walk as the JogDriveInfo version, with lyf handling each pair.
	/// </summary>
	internal static draol.Instructions.axis.InchDriveInfo.Single* MoveBackwardInchDriveInfos(draol.Instructions.axis.InchDriveInfo.Single* _First, draol.Instructions.axis.InchDriveInfo.Single* _Last, draol.Instructions.axis.InchDriveInfo.Single* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkTag) {
		{
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (draol.Instructions.axis.InchDriveInfo.Single*)((nint)_Last - 572);
		        _Dest = (draol.Instructions.axis.InchDriveInfo.Single*)((nint)_Dest - 572);
		        lyf(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	/// <summary>
	/// Same 572-byte backward walk, with lyg handling each ABSDriveInfo pair.
	/// </summary>
	internal static draol.Instructions.axis.ABSDriveInfo.Single* MoveBackwardAbsDriveInfos(draol.Instructions.axis.ABSDriveInfo.Single* _First, draol.Instructions.axis.ABSDriveInfo.Single* _Last, draol.Instructions.axis.ABSDriveInfo.Single* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkTag) {
		{
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (draol.Instructions.axis.ABSDriveInfo.Single*)((nint)_Last - 572);
		        _Dest = (draol.Instructions.axis.ABSDriveInfo.Single*)((nint)_Dest - 572);
		        lyg(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	/// <summary>
	/// Same 572-byte backward walk, with lyh handling each ORGDriveInfo pair.
	/// </summary>
	internal static draol.Instructions.axis.ORGDriveInfo.Single* MoveBackwardOrgDriveInfos(draol.Instructions.axis.ORGDriveInfo.Single* _First, draol.Instructions.axis.ORGDriveInfo.Single* _Last, draol.Instructions.axis.ORGDriveInfo.Single* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkTag) {
		{
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (draol.Instructions.axis.ORGDriveInfo.Single*)((nint)_Last - 572);
		        _Dest = (draol.Instructions.axis.ORGDriveInfo.Single*)((nint)_Dest - 572);
		        lyh(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	/// <summary>
	/// AbortInfo elements use a 212-byte stride. As in the other backward walks, the pointers drop
	/// before each call, so the element just below the old _Last is the first one handled.
	/// </summary>
	internal static draol.Instructions.axis.AbortInfo.Single* MoveBackwardAbortInfos(draol.Instructions.axis.AbortInfo.Single* _First, draol.Instructions.axis.AbortInfo.Single* _Last, draol.Instructions.axis.AbortInfo.Single* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkTag) {
		{
		    while (((nint)_First) != ((nint)_Last)) {
		        _Last = (draol.Instructions.axis.AbortInfo.Single*)((nint)_Last - 212);
		        _Dest = (draol.Instructions.axis.AbortInfo.Single*)((nint)_Dest - 212);
		        lyi(_Dest, _Last);
		    }
		}
		var result = _Dest;
		return (result);
	}
	internal static void SwapValues(std.ArgBase* _Left, std.ArgBase* _Right) {
		pgt(_Left, _Right);
	}
	/// <summary>
	/// Treats the command as its ViewCommand base and calls hxs on it, then runs ndo on the full
	/// command, in that order.
	/// </summary>
	internal static void RunModifyFrameProperty(Core.propertylistener__.ModifyFramePropertyCommand* command) {
		hxs((Core.cmd.ViewCommand*)command);
		ndo(command);
	}
	/// <summary>
	/// Like RunModifyFrameProperty, but starts with hxu. It refreshes the menu last, so the menu
	/// reflects the state after ndo has run.
	/// </summary>
	internal static void RunModifyFramePropertyAndRefreshMenu(Core.propertylistener__.ModifyFramePropertyCommand* command) {
		hxu((Core.cmd.ViewCommand*)command);
		ndo(command);
		RefreshMenu(command);
	}
	/// <summary>
	/// The command argument is not used. The refresh always goes to the shared EventListener
	/// instance.
	/// </summary>
	internal static void RefreshMenu(Core.propertylistener__.ModifyFramePropertyCommand* command) {
		Core.EventListener.Instance.UpdateMenu();
	}
	/// <summary>
	/// Despite the name, nothing is exchanged. The two 8-byte halves of source (offsets 0 and 8)
	/// are assigned into the same offsets of target through AssignPointBase, and target is returned
	/// so calls can chain.
	/// </summary>
	internal static draol.@base.BoundingBox* SwapPairs(draol.@base.BoundingBox* target, draol.@base.BoundingBox* source) {
		AssignPointBase((draol.@base.MouseEventPosition*)target, (draol.@base.MouseEventPosition*)source);
		AssignPointBase((draol.@base.MouseEventPosition*)((nint)target + 8), (draol.@base.MouseEventPosition*)((nint)source + 8));
		var result = target;
		return (result);
	}
	/// <summary>
	/// Runs hyc on the command viewed as its ViewCommand base.
	/// </summary>
	internal static void ExecuteViewCommand(Core.propertylistener__.ModifyFramePropertyCommand* command) {
		hyc((Core.cmd.ViewCommand*)command);
	}
	/// <summary>
	/// Builds an icon with a checker pattern of 5-pixel gray squares; pixels that are not filled
	/// keep the bitmap's initial contents. Columns advance by one square (x = loopA * 5), and each
	/// column fills every other square, starting one square lower in odd columns. Column 0 gets
	/// squares at y = 0, 10, 20, …, and column 1 at y = 5, 15, 25, …
	/// </summary>
	internal static System.Drawing.Icon CreateCheckerIcon(int width, int height) {
		System.Drawing.Bitmap bmp = null;
		bmp = new System.Drawing.Bitmap(width, height);
		System.Drawing.Graphics g = null;
		g = System.Drawing.Graphics.FromImage((System.Drawing.Image)bmp);
		System.Drawing.SolidBrush chkWh = null;
		chkWh = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 100, 100, 100));
		var cSize = 5f;
		{
		    var loopA = 0;
		    while (true) {
		        var x = ((float)loopA*cSize);
		        // The test is width < x, so a square starting exactly at x == width is still drawn
		        // and clipped by the bitmap edge.
		        if (((float)width < x)) {
		            break;
		        }
		        {
		            var loopB = 0;
		            while (true) {
		                // y = loopB * 10 + 5 * (loopA % 2). For example, loopA = 3 and loopB = 2
		                // gives 20 + 5 = 25.
		                var y = (float)((float)loopB*cSize*2d + cSize*((float)(loopA%2)));
		                if (((float)height < y)) {
		                    break;
		                }
		                g.FillRectangle((System.Drawing.Brush)chkWh, x, y, cSize, cSize);
		                loopB = loopB + 1;
		            }
		        }
		        loopA = loopA + 1;
		    }
		}
		// The bitmap becomes an icon handle, and the returned Icon wraps that handle.
		var iconHandle = bmp.GetHicon();
		var rr = System.Drawing.Icon.FromHandle(iconHandle);
		return (rr);
	}
	/// <summary>
	/// Appends one row. Column 0 shows tag and is made read-only; column 1 gets a numeric up-down
	/// cell holding value as right-aligned text. agreeFlag picks the background: white when true,
	/// and the same gray used by CreateCheckerIcon when false.
	/// </summary>
	internal static void AddNumericRow(System.Windows.Forms.DataGridView dgv, string tag, int value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool agreeFlag) {
		Ui.DataGridViewNumericUpDownCell cell = null;
		cell = null;
		string[] items = null;
		items = new string[2];
		items[0] = tag;
		items[1] = "";
		dgv.Rows.Add((object[])items);
		// Index of the last row, taken here as the row just added by Rows.Add.
		var rcnt = (dgv.Rows.Count - 1);
		dgv[0, rcnt].ReadOnly = true;
		cell = new Ui.DataGridViewNumericUpDownCell();
		((System.Windows.Forms.DataGridViewCell)cell).Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		{
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)((int)value).ToString();
		    // The gray (100,100,100) marks rows whose flag is false. A value of 42 with agreeFlag
		    // false shows "42" on gray.
		    if ((!agreeFlag)) {
		        ((System.Windows.Forms.DataGridViewCell)cell).Style.BackColor = System.Drawing.Color.FromArgb(255, 100, 100, 100);
		    }
		    else {
		        ((System.Windows.Forms.DataGridViewCell)cell).Style.BackColor = System.Drawing.Color.FromArgb(255, 255, 255, 255);
		    }
		}
		// The numeric cell replaces the plain text cell that Rows.Add created, and is installed
		// only after its value and style are set.
		dgv[1, rcnt] = (System.Windows.Forms.DataGridViewCell)cell;
	}
	/// <summary>
	/// Reinterprets the amp pointer as amn and hands it to nei.
	/// </summary>
	internal static void ClearTree(std.amp* tree) {
		nei((std.amn*)tree);
	}
	/// <summary>
	/// Copies the first 4-byte field directly, then copies the shared_count at offset 4 through
	/// CopySharedCount, and returns target.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static boost.yt* CopySharedPointer(boost.yt* target, boost.yt* source) {
		*(int*)target = *(int*)source;
		CopySharedCount((boost.detail.shared_count*)((nint)target + 4), (boost.detail.shared_count*)((nint)source + 4));
		return (target);
	}
	/// <summary>
	/// Always runs ieh on the vector first. The memory itself is released with delete only when bit
	/// 0 of flags is set: flags = 1 releases it, flags = 0 keeps it. The same pointer is returned
	/// in both cases.
	/// </summary>
	internal static void* DestroyVector(std.ObjectAllocator* vector, uint flags) {
		ieh(vector);
		if ((0 != (flags & 1))) {
		    delete((void*)vector);
		}
		var result = (void*)vector;
		return (result);
	}
	/// <summary>
	/// Assigns _Right's contents into vector, whose layout this class reads as begin at +12, end at
	/// +16 and storage limit at +20, with 8-byte elements. ihg's result is used as an element
	/// count, multiplied by 8 to form an end pointer. Assigning a vector to itself changes nothing.
	/// </summary>
	internal static std.ObjectAllocator* AssignVector(std.ObjectAllocator* vector, std.ObjectAllocator* _Right) {
		boost.ElementPointer* _Ptr = null;
		std.ObjectAllocator* result = default!;
		if ((vector != _Right)) {
		    // An empty source takes the net path, with no copying.
		    if ((0 == ihg(_Right))) {
		        net(vector);
		    }
		    else if ((ihg(_Right) <= ihg(vector))) {
		        // Case where the source count fits within vector's current count: nhi copies the
		        // source over the front and returns the end of the copied part. ikz then gets the
		        // leftover tail, and end is set to begin + count * 8. For example, 5 held and 3
		        // assigned: 3 are copied, slots 3–4 go to ikz, and end = begin + 24.
		        boost.ElementPointer* _Ptr2 = nhi((boost.ElementPointer*)*(int*)((nint)_Right + 12), (boost.ElementPointer*)*(int*)((nint)_Right + 16), (boost.ElementPointer*)*(int*)((nint)vector + 12));
		        ikz(vector, (boost.ElementPointer*)_Ptr2, (boost.ElementPointer*)*(int*)((nint)vector + 16));
		        *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12) + ((int)ihg(_Right)*8);
		    }
		    else if ((ihg(_Right) <= GetVectorSize(vector))) {
		        // Case where the source count fits the room reported by GetVectorSize but exceeds
		        // the current count. _Ptr marks the point in the source where vector's existing
		        // elements run out; the first part is copied over existing slots, and the rest is
		        // built past the old end by UninitCopyWithAllocator. Holding 2 of 6, assigning 5:
		        // 2 overwritten, 3 constructed.
		        _Ptr = (boost.ElementPointer*)(*(int*)((nint)_Right + 12) + ((int)(ihg(vector)*8)));
		        nhi((boost.ElementPointer*)*(int*)((nint)_Right + 12), (boost.ElementPointer*)_Ptr, (boost.ElementPointer*)*(int*)((nint)vector + 12));
		        *(int*)((nint)vector + 16) = (int)UninitCopyWithAllocator(vector, (boost.ElementPointer*)_Ptr, (boost.ElementPointer*)*(int*)((nint)_Right + 16), (boost.ElementPointer*)*(int*)((nint)vector + 16));
		    }
		    else {
		        // The source is too large for the existing room. Any existing buffer is handed to
		        // ikz as the whole range and to ilc with its room count, (limit - begin) / 8.
		        if (0 != *(int*)((nint)vector + 12)) {
		            ikz(vector, (boost.ElementPointer*)*(int*)((nint)vector + 12), (boost.ElementPointer*)*(int*)((nint)vector + 16));
		            ilc(GetAllocatorBase((std.NativeCell*)((nint)vector + 8)), (boost.ElementPointer*)*(int*)((nint)vector + 12), (uint)((*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12))>>3));
		        }
		        // The copy into storage starting at offset 12 runs only when ihh returns true for
		        // the requested count; otherwise end is left as ikz/ilc left it.
		        if (ihh(vector, ihg(_Right))) {
		            *(int*)((nint)vector + 16) = (int)UninitCopyWithAllocator(vector, (boost.ElementPointer*)*(int*)((nint)_Right + 12), (boost.ElementPointer*)*(int*)((nint)_Right + 16), (boost.ElementPointer*)*(int*)((nint)vector + 12));
		        }
		    }
		}
		result = vector;
		return result;
	}
	/// <summary>
	/// True exactly when ihg reports zero elements.
	/// </summary>
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IsEmpty(std.ObjectAllocator* vector) {
		var result = (0 == ihg(vector));
		return (result);
	}
	/// <summary>
	/// Positions the iterator on the node held in the header's left link and binds it to list.
	/// </summary>
	internal static std.amn.iterator* CreateListIterator(std.amn* list, std.amn.iterator* iter) {
		InitIteratorAt(iter, (std.amt._Node*)*(int*)GetHeaderLeft(list), list);
		var result = iter;
		return (result);
	}
	/// <summary>
	/// The element count kept at offset 28. InitListHeader and ClearList reset it to 0.
	/// </summary>
	internal static uint GetListSize(std.amn* list) {
		var result = (uint)(*(int*)((nint)list + 28));
		return (result);
	}
	/// <summary>
	/// Returns the same value address as the const iterator, with the same validity and end checks.
	/// </summary>
	internal static int* DereferenceIterator(std.amn.iterator* iter) {
		var result = DereferenceConstIterator((std.amn.const_iterator*)iter);
		return (result);
	}
	/// <summary>
	/// Each step of this chain only reinterprets the pointer as the next type down; the work
	/// happens in nfg.
	/// </summary>
	internal static void ReleaseListTree(std.amr* tree) {
		ReleaseListBranch((std.ams*)tree);
	}
	internal static void ReleaseListBranch(std.ams* tree) {
		ReleaseListSubtree((std.amt*)tree);
	}
	internal static void ReleaseListSubtree(std.amt* tree) {
		ReleaseListLeaf((std.amu*)tree);
	}
	internal static void ReleaseListLeaf(std.amu* tree) {
		nfg((std.anb*)tree);
	}
	/// <summary>
	/// Counts 8-byte slots between begin (+12) and the storage limit (+20), or 0 when begin is
	/// null. With begin 0x1000 and limit 0x1040 it returns 8. AssignVector uses this as the room
	/// available.
	/// </summary>
	internal static uint GetVectorSize(std.ObjectAllocator* vector) {
		var result = (uint)((0 == *(int*)((nint)vector + 12)) ? 0 : (*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12))>>3);
		return (result);
	}
	/// <summary>
	/// Has nhk fill _Count slots from _Ptr using _Val and the allocator at vector + 8. It returns
	/// the address just past them: with _Count = 3, _Ptr + 24.
	/// </summary>
	internal static boost.ElementPointer* CopyRangeAndAdvance(std.ObjectAllocator* vector, boost.ElementPointer* _Ptr, uint _Count, boost.ElementPointer* _Val) {
		nhk(_Ptr, _Count, _Val, (std.NativeCell*)((nint)vector + 8));
		var result = (boost.ElementPointer*)((nint)_Ptr + ((int)(_Count*8)));
		return (result);
	}
	/// <summary>
	/// Identity accessor: the allocator is used as its own base.
	/// </summary>
	internal static std.NativeCell* GetAllocatorBase(std.NativeCell* allocator) {
		return (allocator);
	}
	/// <summary>
	/// Node layout, as ConstructTreeNode writes it: left link at 0, parent at 4, right at 8, value
	/// at 12, color byte at 16, and this nil flag at 17. The header node has the flag set to 1.
	/// </summary>
	internal static sbyte* GetNodeIsNil(std.amt._Node* _Pnode) {
		var result = (sbyte*)((nint)_Pnode + 17);
		return (result);
	}
	/// <summary>
	/// Value address at offset 12, passed through the identity GetValueAddress.
	/// </summary>
	internal static int* GetNodeValue(std.amt._Node* _Pnode) {
		var result = GetValueAddress((int*)GetNodeValueAddress2(_Pnode));
		return (result);
	}
	/// <summary>
	/// The left link is the node's first field, so the node address itself is the link's address.
	/// </summary>
	internal static std.amt._Node** GetLeftLink(std.amt._Node* _Pnode) {
		var result = (std.amt._Node**)_Pnode;
		return (result);
	}
	internal static std.amt._Node** GetRightLink(std.amt._Node* _Pnode) {
		var result = (std.amt._Node**)((nint)_Pnode + 8);
		return (result);
	}
	/// <summary>
	/// list + 24 holds the header node pointer. Its left link is where CreateListIterator starts.
	/// </summary>
	internal static std.amt._Node** GetHeaderLeft(std.amn* list) {
		var result = GetLeftLink((std.amt._Node*)*(int*)((nint)list + 24));
		return (result);
	}
	/// <summary>
	/// The header's parent link holds the root; it points back at the header when the tree is
	/// empty.
	/// </summary>
	internal static std.amt._Node** GetHeaderParent(std.amn* list) {
		var result = GetParentLink((std.amt._Node*)*(int*)((nint)list + 24));
		return (result);
	}
	internal static int* GetValueAddress(int* _Val) {
		var result = _Val;
		return (result);
	}
	internal static std.NativeValueOne* GetAllocatorSelf(std.NativeValueOne* allocator) {
		var result = allocator;
		return (result);
	}
	/// <summary>
	/// Uses the const-iterator initializer, so the same null-list check and container binding
	/// apply.
	/// </summary>
	internal static std.amn.iterator* InitIteratorAt(std.amn.iterator* iter, std.amt._Node* _Pnode, std.amn* _Plist) {
		InitConstIterator((std.amn.const_iterator*)iter, (std.amt._Node*)_Pnode, _Plist);
		var result = iter;
		return (result);
	}
	internal static std.amn.iterator* IncrementIterator(std.amn.iterator* iter) {
		AdvanceConstIterator2((std.amn.const_iterator*)iter);
		var result = iter;
		return (result);
	}
	/// <summary>
	/// Reports an invalid iterator, and also an iterator sitting on the container's header node
	/// (offset 24 of the container from gxp), through _invalid_parameter_noinfo. It then returns
	/// the address of the value stored in the current node.
	/// </summary>
	internal static int* DereferenceConstIterator(std.amn.const_iterator* iter) {
		if (!IsIteratorValid((std._Iterator_base_aux*)iter)) {
		    _invalid_parameter_noinfo();
		}
		if ((*(int*)((nint)iter + 4) == *(int*)((nint)gxp((std._Iterator_base_aux*)iter) + 24))) {
		    _invalid_parameter_noinfo();
		}
		var result = GetNodeValueAddress2((std.amt._Node*)*(int*)((nint)iter + 4));
		return (result);
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IteratorsEqual(std.amn.const_iterator* iter, std.amn.const_iterator* _Right) {
		// Both iterators must pass the validity check and the IteratorEquals check before their
		// node pointers at offset 4 are compared.
		if ((!IsIteratorValid((std._Iterator_base_aux*)iter) || (!IteratorEquals((std._Iterator_base_aux*)iter, (std._Iterator_base_aux*)_Right)))) {
		    _invalid_parameter_noinfo();
		}
		var result = (*(int*)((nint)iter + 4) == *(int*)((nint)_Right + 4));
		return (result);
	}
	/// <summary>
	/// Raw node pointer stored at offset 4, with no validation.
	/// </summary>
	internal static std.amt._Node* GetIteratorNode(std.amn.const_iterator* iter) {
		var result = (std.amt._Node*)(*(int*)((nint)iter + 4));
		return (result);
	}
	internal static sbyte* GetNodeColor(std.amt._Node* _Pnode) {
		var result = (sbyte*)((nint)_Pnode + 16);
		return (result);
	}
	internal static std.amt._Node** GetParentLink(std.amt._Node* _Pnode) {
		var result = (std.amt._Node**)((nint)_Pnode + 4);
		return (result);
	}
	internal static int* GetNodeValueAddress2(std.amt._Node* _Pnode) {
		var result = (int*)((nint)_Pnode + 12);
		return (result);
	}
	/// <summary>
	/// The end position is the header node itself, which is why DereferenceConstIterator rejects
	/// it.
	/// </summary>
	internal static std.amn.iterator* CreateEndIterator(std.amn* list, std.amn.iterator* iter) {
		InitIteratorAt(iter, (std.amt._Node*)*(int*)((nint)list + 24), list);
		var result = iter;
		return (result);
	}
	/// <summary>
	/// Passes the allocator at list + 24's neighbour, offset 20, to GetMaxAllocatorCount, so the
	/// result is always 1073741823.
	/// </summary>
	internal static uint GetMaxListSize(std.amn* list) {
		var result = GetMaxAllocatorCount((std.NativeValueOne*)((nint)list + 20));
		return (result);
	}
	internal static void InitListHeader(std.amn* list) {
		*(int*)((nint)list + 24) = (int)nga(list);
		*GetNodeIsNil((std.amt._Node*)*(int*)((nint)list + 24)) = 1;
		*(int*)GetHeaderParent(list) = *(int*)((nint)list + 24);
		*(int*)GetHeaderLeft(list) = *(int*)((nint)list + 24);
		*(int*)GetHeaderRightLink(list) = *(int*)((nint)list + 24);
		*(int*)((nint)list + 28) = 0;
	}
	/// <summary>
	/// Left rotation: _Wherenode's right child _Pnode takes its place. _Pnode's former left subtree
	/// becomes _Wherenode's right subtree, and _Wherenode becomes _Pnode's left child.
	/// </summary>
	internal static void RotateNodeLeft(std.amn* list, std.amt._Node* _Wherenode) {
		std.amt._Node* _Pnode = default!;
		_Pnode = (std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)_Wherenode);
		*(int*)GetRightLink((std.amt._Node*)_Wherenode) = *(int*)GetLeftLink((std.amt._Node*)_Pnode);
		// The parent link is rewritten only for a real child. This leaves the shared nil node's
		// parent link untouched.
		if ((0 == *GetNodeIsNil((std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)_Pnode)))) {
		    *(int*)GetParentLink((std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)_Pnode)) = (int)_Wherenode;
		}
		*(int*)GetParentLink((std.amt._Node*)_Pnode) = *(int*)GetParentLink((std.amt._Node*)_Wherenode);
		// If _Wherenode was the root (the header's parent), the header now points at _Pnode.
		// Otherwise the parent's matching child link is redirected to _Pnode.
		if ((_Wherenode == (std.amt._Node*)((uint)(*(int*)GetHeaderParent(list))))) {
		    *(int*)GetHeaderParent(list) = (int)_Pnode;
		}
		else if ((_Wherenode == (std.amt._Node*)((uint)(*(int*)GetLeftLink((std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)_Wherenode)))))) {
		    *(int*)GetLeftLink((std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)_Wherenode)) = (int)_Pnode;
		}
		else {
		    *(int*)GetRightLink((std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)_Wherenode)) = (int)_Pnode;
		}
		*(int*)GetLeftLink((std.amt._Node*)_Pnode) = (int)_Wherenode;
		*(int*)GetParentLink((std.amt._Node*)_Wherenode) = (int)_Pnode;
	}
	/// <summary>
	/// The header's right link, reset to the header by InitListHeader and ClearList.
	/// </summary>
	internal static std.amt._Node** GetHeaderRightLink(std.amn* list) {
		var result = GetRightLink((std.amt._Node*)*(int*)((nint)list + 24));
		return (result);
	}
	/// <summary>
	/// Mirror of RotateNodeLeft: the left child rises, its right subtree moves under _Wherenode's
	/// left link, and the root or parent link is updated in the same way.
	/// </summary>
	internal static void RotateNodeRight(std.amn* list, std.amt._Node* _Wherenode) {
		std.amt._Node* _Pnode = default!;
		_Pnode = (std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)_Wherenode);
		*(int*)GetLeftLink((std.amt._Node*)_Wherenode) = *(int*)GetRightLink((std.amt._Node*)_Pnode);
		if ((0 == *GetNodeIsNil((std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)_Pnode)))) {
		    *(int*)GetParentLink((std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)_Pnode)) = (int)_Wherenode;
		}
		*(int*)GetParentLink((std.amt._Node*)_Pnode) = *(int*)GetParentLink((std.amt._Node*)_Wherenode);
		if ((_Wherenode == (std.amt._Node*)((uint)(*(int*)GetHeaderParent(list))))) {
		    *(int*)GetHeaderParent(list) = (int)_Pnode;
		}
		else if ((_Wherenode == (std.amt._Node*)((uint)(*(int*)GetRightLink((std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)_Wherenode)))))) {
		    *(int*)GetRightLink((std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)_Wherenode)) = (int)_Pnode;
		}
		else {
		    *(int*)GetLeftLink((std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)_Wherenode)) = (int)_Pnode;
		}
		*(int*)GetRightLink((std.amt._Node*)_Pnode) = (int)_Wherenode;
		*(int*)GetParentLink((std.amt._Node*)_Wherenode) = (int)_Pnode;
	}
	/// <summary>
	/// Copies nothing and returns target; source is not read.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal static std.NativeValueOne* AssignAllocator(std.NativeValueOne* target, std.NativeValueOne* source) {
		var result = target;
		return (result);
	}
	/// <summary>
	/// Frees the node with delete. The allocator and count arguments are not read.
	/// </summary>
	internal static void FreeNode(std.AssignTargetAlt* allocator, std.amt._Node* _Ptr, uint count) {
		delete((void*)_Ptr);
	}
	internal static void DestroyNodePointer(std.AssignTarget* allocator, std.amt._Node** _Ptr) {
		ReleaseNodeSlot(_Ptr);
	}
	/// <summary>
	/// Element distance in 8-byte units between the two position fields, after the validity and
	/// IteratorEquals checks. Positions 0x1020 and 0x1000 give 32 &gt;&gt; 3 = 4, and the reverse
	/// order gives -4.
	/// </summary>
	internal static int IteratorDistance(std.BufferIterator* iter, std.BufferIterator* _Right) {
		if ((!IsIteratorValid((std._Iterator_base_aux*)iter) || (!IteratorEquals((std._Iterator_base_aux*)iter, (std._Iterator_base_aux*)_Right)))) {
		    _invalid_parameter_noinfo();
		}
		var result = (int)((*(int*)((nint)iter + 4) - *(int*)((nint)_Right + 4))>>3);
		return (result);
	}
	/// <summary>
	/// Clears the base fields, then stores the node at offset 4 before checking _Plist. A null list
	/// is reported before binding is attempted.
	/// </summary>
	internal static std.amn.const_iterator* InitConstIterator(std.amn.const_iterator* iter, std.amt._Node* _Pnode, std.amn* _Plist) {
		InitIteratorBase((std.anf*)iter);
		*(int*)((nint)iter + 4) = (int)_Pnode;
		if (_Plist == null) {
		    _invalid_parameter_noinfo();
		}
		BindIteratorToContainer((std._Iterator_base_aux*)iter, (std._Container_base_aux*)_Plist);
		var result = iter;
		return (result);
	}
	internal static std.amn.const_iterator* AdvanceConstIterator2(std.amn.const_iterator* iter) {
		IncrementNode(iter);
		var result = iter;
		return (result);
	}
	internal static std.anf* InitIteratorBase(std.anf* iter) {
		InitIteratorBaseAux((std.ang*)iter);
		var result = iter;
		return (result);
	}
	internal static std.ang* InitIteratorBaseAux(std.ang* iter) {
		ResetIteratorBase((std._Iterator_base_aux*)iter);
		var result = iter;
		return (result);
	}
	/// <summary>
	/// Frees every node from the root down, then points root, leftmost and rightmost back at the
	/// header and zeroes the count. The header itself is kept.
	/// </summary>
	internal static void ClearList(std.amn* list) {
		DestroyTree(list, (std.amt._Node*)*(int*)GetHeaderParent(list));
		*(int*)GetHeaderParent(list) = *(int*)((nint)list + 24);
		*(int*)((nint)list + 28) = 0;
		*(int*)GetHeaderLeft(list) = *(int*)((nint)list + 24);
		*(int*)GetHeaderRightLink(list) = *(int*)((nint)list + 24);
	}
	/// <summary>
	/// cap is 1073741823 (2^30 - 1). It is positive, so the conditional always yields cap.
	/// </summary>
	internal static uint GetMaxAllocatorCount(std.NativeValueOne* allocator) {
		var cap = 1073741823;
		var result = (uint)((0 < cap) ? cap : 1);
		return (result);
	}
	/// <summary>
	/// Passes the count and a zero second argument to nhq and returns its result as a node pointer.
	/// </summary>
	internal static std.amt._Node* AllocateNodes(std.AssignTargetAlt* allocator, uint _Count) {
		var result = nhq((uint)_Count, 0);
		return (result);
	}
	internal static std.zd* AdvanceVectorIterator(std.zd* iter, int _Off) {
		AdvanceIteratorChecked((std.BufferIterator*)iter, _Off);
		var result = iter;
		return (result);
	}
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	internal static bool IteratorsNotEqual(std.amn.const_iterator* iter, std.amn.const_iterator* _Right) {
		var result = !IteratorsEqual(iter, _Right);
		return (result);
	}
	/// <summary>
	/// Moves the iterator one step. From the header (nil flag set), it jumps to the header's right
	/// link, and reaching nil again means the tree is empty. From a node with a left child, it goes
	/// to that child's farthest right descendant.
	/// </summary>
	internal static void IncrementNode(std.amn.const_iterator* iter) {
		std.amt._Node* _Pnode = null;
		if (!IsIteratorValid((std._Iterator_base_aux*)iter)) {
		    _invalid_parameter_noinfo();
		}
		if ((0 != *GetNodeIsNil((std.amt._Node*)*(int*)((nint)iter + 4)))) {
		    *(int*)((nint)iter + 4) = *(int*)GetRightLink((std.amt._Node*)*(int*)((nint)iter + 4));
		    if ((0 != *GetNodeIsNil((std.amt._Node*)*(int*)((nint)iter + 4)))) {
		        _invalid_parameter_noinfo();
		    }
		}
		else if ((0 == *GetNodeIsNil((std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)*(int*)((nint)iter + 4))))) {
		    *(int*)((nint)iter + 4) = (int)GetMinNode((std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)*(int*)((nint)iter + 4)));
		}
		else {
		    // With no left child, the iterator climbs while it is its parent's left child. The
		    // first parent reached from a right side becomes the new position.
		    while (true) {
		        _Pnode = (std.amt._Node*)*(int*)GetParentLink((std.amt._Node*)*(int*)((nint)iter + 4));
		        // The climb stops at a nil parent (the header above the root) or when the current
		        // node is not its parent's left child.
		        if ((0 != *GetNodeIsNil(_Pnode)) || (*(int*)((nint)iter + 4) != *(int*)GetLeftLink(_Pnode))) {
		            break;
		        }
		        *(int*)((nint)iter + 4) = (int)_Pnode;
		    }
		    // When the climb ends at the header, _Pnode is the header, so the iterator lands on
		    // the end position.
		    if ((0 != *GetNodeIsNil((std.amt._Node*)*(int*)((nint)iter + 4)))) {
		        _invalid_parameter_noinfo();
		    }
		    else {
		        *(int*)((nint)iter + 4) = (int)_Pnode;
		    }
		}
	}
	/// <summary>
	/// Writes all six fields in layout order and clears the nil flag, so every node built here is a
	/// real node. Only InitListHeader marks a node as nil.
	/// </summary>
	internal static std.amt._Node* ConstructTreeNode(std.amt._Node* node, std.amt._Node* _Larg, std.amt._Node* _Parg, std.amt._Node* _Rarg, int* _Val, sbyte _Carg) {
		*(int*)node = (int)_Larg;
		*(int*)((nint)node + 4) = (int)_Parg;
		*(int*)((nint)node + 8) = (int)_Rarg;
		*(int*)((nint)node + 12) = *_Val;
		*(sbyte*)((nint)node + 16) = _Carg;
		*(sbyte*)((nint)node + 17) = 0;
		var result = node;
		return (result);
	}
	/// <summary>
	/// Handles the right subtree recursively and walks the left chain in a loop, so recursion depth
	/// follows right links only. The left link is read before the current node is released, because
	/// the node's memory is gone afterwards.
	/// </summary>
	internal static void DestroyTree(std.amn* list, std.amt._Node* _Rootnode) {
		std.amt._Node* _Pnode = null;
		_Pnode = (std.amt._Node*)_Rootnode;
		while ((0 == *GetNodeIsNil((std.amt._Node*)_Pnode))) {
		    DestroyTree(list, (std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)_Pnode));
		    _Pnode = (std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)_Pnode);
		    DeallocateNodeMemory((std.AssignTargetAlt*)((nint)list + 12), (std.amt._Node*)_Rootnode);
		    FreeNode((std.AssignTargetAlt*)((nint)list + 12), (std.amt._Node*)_Rootnode, (uint)(1));
		    _Rootnode = (std.amt._Node*)_Pnode;
		}
	}
	/// <summary>
	/// Follows right links until the next one is nil. Despite the name, this gives the farthest
	/// right descendant, and IncrementNode relies on that.
	/// </summary>
	internal static std.amt._Node* GetMinNode(std.amt._Node* _Pnode) {
		while ((0 == *GetNodeIsNil((std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)_Pnode)))) {
		    _Pnode = (std.amt._Node*)*(int*)GetRightLink((std.amt._Node*)_Pnode);
		}
		var result = _Pnode;
		return (result);
	}
	/// <summary>
	/// Follows left links until the next one is nil and returns the last real node reached.
	/// </summary>
	internal static std.amt._Node* GetMaxNode(std.amt._Node* _Pnode) {
		while ((0 == *GetNodeIsNil((std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)_Pnode)))) {
		    _Pnode = (std.amt._Node*)*(int*)GetLeftLink((std.amt._Node*)_Pnode);
		}
		var result = _Pnode;
		return (result);
	}
	/// <summary>
	/// Ignores the allocator and runs DestroySimpleNode. DestroyTree calls it before FreeNode
	/// releases the memory.
	/// </summary>
	internal static void DeallocateNodeMemory(std.AssignTargetAlt* allocator, std.amt._Node* _Ptr) {
		DestroySimpleNode(_Ptr);
	}
	/// <summary>
	/// Despite the name, this only passes both pointers to AllocateNodePointer; the allocator is
	/// not used.
	/// </summary>
	internal static void DestroyNodeRange(std.AssignTarget* allocator, std.amt._Node** _Ptr, std.amt._Node** _Val) {
		AllocateNodePointer(_Ptr, _Val);
	}
}
