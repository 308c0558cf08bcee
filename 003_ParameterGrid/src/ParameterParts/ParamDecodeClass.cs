/*
 * Declares the disposal and grid-binding members of twenty-six ParamPart subclasses. All of them
 * share the same three fields: an AnyHandleOwner clone, a native pointer to the matching info
 * record, and an array of GridComponent. Dispose(true) first releases the clone and then runs the
 * base disposal in a finally block, so base cleanup still happens when the clone's Dispose throws;
 * Dispose(false) goes straight to the base. Only the clone is released here, and m_original and
 * the grid array are left untouched. CalcExpParamPart is the one class here without SetGrid.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Core;
using Instructions.operation;
using Instructions.other;
using std;

namespace ParameterParts
{
	public partial class LshiftParamPart : ParamPart
	{
		/// <summary>
		/// ReleaseClone disposes this owner and sets it to null, so a later call finds nothing to
		/// dispose.
		/// </summary>
		private AnyHandleOwner m_clone;

		/// <summary>
		/// Native pointer to the LshiftInfo record; nothing in this class frees it.
		/// </summary>
		private unsafe LshiftInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Stores the caller's array by reference without copying it, so later edits to its
		/// elements show through m_grid_components; null is accepted.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// The finally block makes base.Dispose(true) run even if disposing the clone throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class Type0ParamPart : ParamPart
	{
		/// <summary>
		/// Becomes null after disposal, which makes repeated ReleaseClone calls do nothing.
		/// </summary>
		private AnyHandleOwner m_clone;

		private unsafe Type0Info* m_original;

		private GridComponent[] m_grid_components;

		/// <summary>
		/// The null-conditional call skips Dispose when m_clone is already null.
		/// </summary>
		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// With disposing false only the base runs, and the managed clone is left alone, as the
		/// dispose pattern requires during finalization.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class Type1ParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		private unsafe Type1Info* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Replaces any earlier array; the previous one is neither cleared nor disposed.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Order is fixed: clone first, then base, with the base call guarded by finally.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class Type2ParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// Points at a Type2Info record; Dispose leaves it as it is.
		/// </summary>
		private unsafe Type2Info* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					// Runs whether or not ReleaseClone threw, so base cleanup is not skipped on
					// the disposing path.
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class UMParamPart : ParamPart
	{
		/// <summary>
		/// Each UMParamPart instance holds and releases its own clone.
		/// </summary>
		private AnyHandleOwner m_clone;

		private unsafe UMInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Plain assignment, with no check of the array's length or contents.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class CalcExpParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// CalcExpInfo pointer; as in the other parts, disposal does not free it.
		/// </summary>
		private unsafe CalcExpInfo* m_original;

		/// <summary>
		/// Unlike the other classes here, this one declares no SetGrid for this field.
		/// </summary>
		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Same disposal order as the other parts: clone first, then base inside finally.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class StartParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// StartInfo pointer, held but not freed on Dispose.
		/// </summary>
		private unsafe StartInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// If the clone was already released, this call does nothing because m_clone is
					// null.
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class EndParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// EndInfo pointer; only m_clone is released by this class.
		/// </summary>
		private unsafe EndInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Passing null clears the stored array.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class SubroutineParamPart : ParamPart
	{
		/// <summary>
		/// Disposed through the IDisposable interface in ReleaseClone.
		/// </summary>
		private AnyHandleOwner m_clone;

		private unsafe SubroutineInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// On the finalizer path managed fields are left alone and only base.Dispose(false)
				// runs.
				base.Dispose(false);
			}
		}
	}
	public partial class TimerOperationParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TimerOperationInfo pointer, kept as is through disposal.
		/// </summary>
		private unsafe TimerOperationInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// The array is shared with the caller, not copied.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TimerDwellParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TimerDwellInfo pointer; Dispose does not touch it.
		/// </summary>
		private unsafe TimerDwellInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// ReleaseClone runs before the base, and the finally block still runs the base if it
		/// throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class GetTimerValueParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// GetTimerValueInfo pointer, not freed here.
		/// </summary>
		private unsafe GetTimerValueInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// A second Dispose(true) reaches this with m_clone null and disposes nothing
					// again.
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class UMCopyParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// UMCopyInfo pointer held by this part.
		/// </summary>
		private unsafe UMCopyInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Overwrites any array given by an earlier call.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TPDataWriteParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TPDataWriteInfo pointer; only the clone is released on disposal.
		/// </summary>
		private unsafe TPDataWriteInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Same pattern: clone release, then base.Dispose(true) in finally; base.Dispose(false)
		/// alone otherwise.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TPDataGetParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TPDataGetInfo pointer, left untouched by Dispose.
		/// </summary>
		private unsafe TPDataGetInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Stores the reference; null is allowed.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TPDataCWriteParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TPDataCWriteInfo pointer held by this part.
		/// </summary>
		private unsafe TPDataCWriteInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Base disposal is guarded by finally so it runs even when the clone's Dispose fails.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TPDataCGetParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TPDataCGetInfo pointer; not freed in this class.
		/// </summary>
		private unsafe TPDataCGetInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Keeps the caller's array itself, so changes to its elements are shared.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class EmergencyStopStateGetParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// EmergencyStopStateGetInfo pointer, left as is on disposal.
		/// </summary>
		private unsafe EmergencyStopStateGetInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Only the disposing path touches m_clone; the other path calls the base alone.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TimerParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TimerInfo pointer held by this part.
		/// </summary>
		private unsafe TimerInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Replaces the previously stored array without disposing it.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class FlowStateParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// FlowStateInfo pointer; Dispose does not free it.
		/// </summary>
		private unsafe FlowStateInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Clone first, then base in finally, as in every part here.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class TPDataStateParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// TPDataStateInfo pointer held but not released.
		/// </summary>
		private unsafe TPDataStateInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Assignment only; no copy of the array is made.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class EmergencyStopStateParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// EmergencyStopStateInfo pointer; only m_clone is released.
		/// </summary>
		private unsafe EmergencyStopStateInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// base.Dispose(true) still runs if ReleaseClone throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class ClearEmergencyParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// ClearEmergencyInfo pointer, kept through disposal.
		/// </summary>
		private unsafe ClearEmergencyInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Null is accepted and stored as is.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class ClearEmergencyEnableParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// ClearEmergencyEnableInfo pointer; not freed here.
		/// </summary>
		private unsafe ClearEmergencyEnableInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Disposing path releases the clone before the base cleanup.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class WriteCPUMemoryParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// WriteCPUMemoryInfo pointer held by this part.
		/// </summary>
		private unsafe WriteCPUMemoryInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		/// <summary>
		/// Shares the caller's array rather than copying it.
		/// </summary>
		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public partial class ReadCPUMemoryParamPart : ParamPart
	{
		private AnyHandleOwner m_clone;

		/// <summary>
		/// ReadCPUMemoryInfo pointer, left untouched by Dispose.
		/// </summary>
		private unsafe ReadCPUMemoryInfo* m_original;

		private GridComponent[] m_grid_components;

		private void ReleaseClone()
		{
			((IDisposable)m_clone)?.Dispose();
			m_clone = null;
		}

		public void SetGrid(GridComponent[] grid_components)
		{
			m_grid_components = grid_components;
		}

		/// <summary>
		/// Clone release comes first, and the base call in finally runs even if it throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseClone();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				// Finalizer path: only the base disposal runs.
				base.Dispose(false);
			}
		}
	}
}
