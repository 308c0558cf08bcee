/*
 * Provides grid-editing property objects that own native memory. PartProperty holds part size,
 * font and color settings, with helpers that count distinct colors and pack a color into an
 * integer. FrameProperty fills the DataGridView on m_prop_form with rows read from a native
 * frame-setting record, then hooks the grid's CellEndEdit and the form's button1 Click. Both free
 * their native pointer only through Dispose(true), which Dispose() calls before suppressing
 * finalization. The std structs each pass a destination and a source pointer to a Module1 copy
 * routine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Core.detail;
using Microsoft.VisualC;
using Instructions;
using std;

namespace Core.propertylistener__
{
	public partial class PartProperty : PropertyBase, IDisposable
	{
		/// <summary>
		/// Native pointer held by this object; ReleaseParts hands it to Module1.DestroyVector with
		/// a count of 1, and null means there is nothing to free.
		/// </summary>
		public unsafe ObjectAllocator* m_parts;

		public int m_width;

		public int m_height;

		public int m_font_size;

		/// <summary>
		/// The colors are typed as ValueType, so each holds a boxed struct that must be cast back
		/// to its real type before its channels can be read.
		/// </summary>
		public ValueType m_part_color;

		public ValueType m_back_color;

		public ValueType m_text_color;

		public PartType.Value m_part_type;

		public bool m_width_flag;

		public bool m_height_flag;

		public bool m_font_size_flag;

		/// <summary>
		/// Each color has two flags, one for its RGB part and one for its alpha, so the two parts
		/// are tracked apart.
		/// </summary>
		public bool m_part_color_flag_RGB;

		public bool m_part_color_flag_A;

		public bool m_back_color_flag_RGB;

		public bool m_back_color_flag_A;

		public bool m_text_color_flag_RGB;

		public bool m_text_color_flag_A;

		private unsafe void ReleaseParts()
		{
			ObjectAllocator* parts = m_parts;
			// Destruction is skipped when the pointer is null.
			if (parts != null)
			{
				Module1.DestroyVector(parts, 1u);
			}
		}

		/// <summary>
		/// Counts distinct RGB triples by linear search, ignoring alpha and keeping the first color
		/// seen of each; an empty list gives 0 and a null list throws. Example: opaque red,
		/// half-transparent red and blue give 2, since both reds share R=255, G=0, B=0. Cost grows
		/// with the square of the list length.
		/// </summary>
		public int GetColorListCount_RGB(List<System.Drawing.Color> list)
		{
			bool flag = true;
			List<System.Drawing.Color> list2 = null;
			list2 = new List<System.Drawing.Color>();
			for (int i = 0; i < list.Count; i++)
			{
				if (list2.Count == 0)
				{
					System.Drawing.Color item = list[i];
					list2.Add(item);
					continue;
				}
				bool flag2 = true;
				for (int j = 0; j < list2.Count; j++)
				{
					if (list2[j].R == list[i].R && list2[j].G == list[i].G && list2[j].B == list[i].B)
					{
						flag2 = false;
						break;
					}
				}
				// flag stays true, so this adds the color only when no stored entry matched it.
				if (flag2 == flag)
				{
					System.Drawing.Color item2 = list[i];
					list2.Add(item2);
				}
			}
			return list2.Count;
		}

		/// <summary>
		/// Same scan as GetColorListCount_RGB but compares only alpha, so a non-empty list gives 1
		/// to 256; alphas 255, 255, 128 give 2.
		/// </summary>
		public int GetColorListCount_A(List<System.Drawing.Color> list)
		{
			bool flag = true;
			List<System.Drawing.Color> list2 = null;
			list2 = new List<System.Drawing.Color>();
			for (int i = 0; i < list.Count; i++)
			{
				if (list2.Count == 0)
				{
					System.Drawing.Color item = list[i];
					list2.Add(item);
					continue;
				}
				bool flag2 = true;
				for (int j = 0; j < list2.Count; j++)
				{
					if (list2[j].A == list[i].A)
					{
						flag2 = false;
						break;
					}
				}
				if (flag2 == flag)
				{
					System.Drawing.Color item2 = list[i];
					list2.Add(item2);
				}
			}
			return list2.Count;
		}

		public int ColorToInt(System.Drawing.Color color)
		{
			// Packs as 0x00BBGGRR with red in the low byte and alpha dropped: R=0x12, G=0x34,
			// B=0x56 gives 0x563412. The largest result is 0xFFFFFF, so the sum cannot overflow
			// int.
			int num = (color.B << 16) + (color.G << 8) + color.R;
			return num;
		}

		/// <summary>
		/// Native parts are freed only on the disposing path; with disposing false nothing happens.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseParts();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class FrameProperty : PropertyBase, IDisposable
	{
		/// <summary>
		/// Native record whose ints at byte offsets 4 and 8 and double at offset 16 feed the grid
		/// in Initialize; ReleaseFrameSetting deletes it.
		/// </summary>
		public unsafe SketchPlane.FrameSetting* m_frame_setting;

		public unsafe WinView* m_win_view;

		private unsafe void ReleaseFrameSetting()
		{
			SketchPlane.FrameSetting* intPtr = m_frame_setting;
			Module1.@delete(intPtr);
		}

		public override unsafe void Initialize()
		{
			DataGridView dataGridView = null;
			string[] array = null;
			string[] array2 = null;
			DataGridViewComboBoxCell dataGridViewCell = null;
			DataGridViewComboBoxCell dataGridViewCell2 = null;
			// Each call appends three rows and subscribes both handlers again, so a second call
			// would duplicate the rows and make each handler run twice per event.
			dataGridView = m_prop_form.dataGridView1;
			array2 = new string[2] { "縦横比タイプ", "" };
			dataGridView.Rows.Add(array2);
			// Index of the row just appended, used to lock its label cell and to put a choice cell
			// in column 1.
			int index = dataGridView.Rows.Count - 1;
			dataGridView[0, index].ReadOnly = true;
			// The int at offset 4 of the native record is passed as the current value of the
			// two-option cell.
			dataGridViewCell = Module1.CreateChoiceCell("A4", "A3", *(int*)((nint)m_frame_setting + 4));
			dataGridView[1, index] = dataGridViewCell;
			array = new string[2] { "向き", "" };
			dataGridView.Rows.Add(array);
			int index2 = dataGridView.Rows.Count - 1;
			dataGridView[0, index2].ReadOnly = true;
			dataGridViewCell2 = Module1.CreateChoiceCell("縦", "横", *(int*)((nint)m_frame_setting + 8));
			dataGridView[1, index2] = dataGridViewCell2;
			Module1.AddDoubleRow(dataGridView, "スケール", *(double*)((nint)m_frame_setting + 16));
			m_prop_form.dataGridView1.CellEndEdit += CellEndEdit;
			m_prop_form.button1.Click += button1_Click;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseFrameSetting();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
namespace std
{
	/// <summary>
	/// These structs declare no fields of their own; each CopyFrom passes both pointers straight to
	/// a Module1 routine, so what a copy does is decided there.
	/// </summary>
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeValueOne
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueOne* destination, NativeValueOne* source)
		{
			Module1.AssignAllocator(destination, source);
		}
	}
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NativeValueTwo
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueTwo* destination, NativeValueTwo* source)
		{
			// NativeValueTwo copies through CopyAllocator, while NativeValueOne uses
			// AssignAllocator.
			Module1.CopyAllocator(destination, source);
		}
	}
	[DebugInfoInPDB]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	internal struct NativeValueThree
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueThree* destination, NativeValueThree* source)
		{
			Module1.CopyNativeValueThree(destination, source);
		}
	}
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NativeValueFour
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueFour* destination, NativeValueFour* source)
		{
			Module1.CopyNativeValueFour(destination, source);
		}
	}
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	[NativeCppClass]
	internal struct NativeValueFive
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueFive* destination, NativeValueFive* source)
		{
			Module1.CopyNativeValueFive(destination, source);
		}
	}
	[NativeCppClass]
	[DebugInfoInPDB]
	[MiscellaneousBits(64)]
	internal struct NativeValueSix
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueSix* destination, NativeValueSix* source)
		{
			Module1.CopyNativeValueSix(destination, source);
		}
	}
	[DebugInfoInPDB]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	internal struct NativeValueSeven
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueSeven* destination, NativeValueSeven* source)
		{
			Module1.CopyNativeValueSeven(destination, source);
		}
	}
	[MiscellaneousBits(64)]
	[NativeCppClass]
	[DebugInfoInPDB]
	internal struct NativeValueEight
	{
		[SpecialName]
		public unsafe static void CopyFrom(NativeValueEight* destination, NativeValueEight* source)
		{
			Module1.CopyNativeValueEight(destination, source);
		}
	}
}
