/*
 * Describes parameter grid rows as plain data objects. Each component keeps a display name and a
 * row index for every grid row it spans, from one row in RowComponent up to five in
 * QuintupleRowComponent, and every index starts at -1. Subclasses add raw pointers to the native
 * values the rows edit. Nothing here reads or writes through those pointers; they are stored as
 * given, so the memory they point at must outlive the component. ComboRow0 is the only class with
 * logic: it derives a reverse lookup table from its value map.
 */
namespace ParameterParts
{
  /// <summary>
  /// Common base with no state, so parts can hold mixed components in one GridComponent array.
  /// </summary>
  public class GridComponent
  {
    public GridComponent()
    {
    }
  }

  public class RowComponent : GridComponent
  {
    public int m_row_index;
    public string m_name;

    public RowComponent(string name)
    {
      // -1 is not a valid grid row index, so it marks a component not yet placed in a row.
      m_row_index = -1;
      m_name = name;
    }
  }

  public class DoubleRowComponent : GridComponent
  {
    /// <summary>
    /// One index and one name per row: m_row_index0 and m_name0 describe the first row,
    /// m_row_index1 and m_name1 the second.
    /// </summary>
    public int m_row_index0;
    public int m_row_index1;
    public string m_name0;
    public string m_name1;

    public DoubleRowComponent(string name0, string name1)
    {
      m_row_index0 = -1;
      m_row_index1 = -1;
      m_name0 = name0;
      m_name1 = name1;
    }
  }

  public class TripleRowComponent : GridComponent
  {
    /// <summary>
    /// Same scheme for three rows, with all indexes -1 until set.
    /// </summary>
    public int m_row_index0;
    public int m_row_index1;
    public int m_row_index2;
    public string m_name0;
    public string m_name1;
    public string m_name2;

    public TripleRowComponent(string name0, string name1, string name2)
    {
      m_row_index0 = -1;
      m_row_index1 = -1;
      m_row_index2 = -1;
      m_name0 = name0;
      m_name1 = name1;
      m_name2 = name2;
    }
  }

  public class QuadrupleRowComponent : GridComponent
  {
    /// <summary>
    /// Four-row variant; TPMemory2 builds on it.
    /// </summary>
    public int m_row_index0;
    public int m_row_index1;
    public int m_row_index2;
    public int m_row_index3;
    public string m_name0;
    public string m_name1;
    public string m_name2;
    public string m_name3;

    public QuadrupleRowComponent(string name0, string name1, string name2, string name3)
    {
      m_row_index0 = -1;
      m_row_index1 = -1;
      m_row_index2 = -1;
      m_row_index3 = -1;
      m_name0 = name0;
      m_name1 = name1;
      m_name2 = name2;
      m_name3 = name3;
    }
  }

  public class QuintupleRowComponent : GridComponent
  {
    /// <summary>
    /// Five-row variant; TPMemory4 builds on it.
    /// </summary>
    public int m_row_index0;
    public int m_row_index1;
    public int m_row_index2;
    public int m_row_index3;
    public int m_row_index4;
    public string m_name0;
    public string m_name1;
    public string m_name2;
    public string m_name3;
    public string m_name4;

    public QuintupleRowComponent(string name0, string name1, string name2, string name3, string name4)
    {
      m_row_index0 = -1;
      m_row_index1 = -1;
      m_row_index2 = -1;
      m_row_index3 = -1;
      m_row_index4 = -1;
      m_name0 = name0;
      m_name1 = name1;
      m_name2 = name2;
      m_name3 = name3;
      m_name4 = name4;
    }
  }

  public class InputComboRow : RowComponent
  {
    /// <summary>
    /// The input type enum is stored as its int value; m_value points at the native value rather
    /// than holding a copy.
    /// </summary>
    public int m_input_type;
    public unsafe Instructions.IniValue* m_value;

    public unsafe InputComboRow(string name, Instructions.InputType.Value itype, Instructions.IniValue* value)
      : base(name)
    {
      m_input_type = (int)itype;
      m_value = value;
    }
  }

  public class InputComboRow2 : RowComponent
  {
    /// <summary>
    /// Same as InputComboRow, except that the native value is a plain int.
    /// </summary>
    public int m_input_type;
    public unsafe int* m_value;

    public unsafe InputComboRow2(string name, Instructions.InputType.Value itype, int* value)
      : base(name)
    {
      m_input_type = (int)itype;
      m_value = value;
    }
  }

  public class InputComboRowMM : RowComponent
  {
    /// <summary>
    /// Holds an int value pointer like InputComboRow2.
    /// </summary>
    public int m_input_type;
    public unsafe int* m_value;

    public unsafe InputComboRowMM(string name, Instructions.InputType.Value itype, int* value)
      : base(name)
    {
      m_input_type = (int)itype;
      m_value = value;
    }
  }

  public class InputComboRowMM2 : RowComponent
  {
    /// <summary>
    /// Holds an IniValue pointer like InputComboRow.
    /// </summary>
    public int m_input_type;
    public unsafe Instructions.IniValue* m_value;

    public unsafe InputComboRowMM2(string name, Instructions.InputType.Value itype, Instructions.IniValue* value)
      : base(name)
    {
      m_input_type = (int)itype;
      m_value = value;
    }
  }

  public class ComboRow0 : RowComponent
  {
    public string[] m_combo_items;
    /// <summary>
    /// m_combo2value maps a combo position to a stored value; m_value2combo is its inverse, built
    /// in the constructor.
    /// </summary>
    public int[] m_combo2value;
    public int[] m_value2combo;
    public unsafe int* m_value;

    public unsafe ComboRow0(string name, string[] combo_items, int[] combo2value, int* value)
      : base(name)
    {
      m_combo_items = combo_items;
      m_combo2value = combo2value;
      m_value = value;
      // With a null map, m_value2combo stays null.
      if (m_combo2value != null)
      {
        m_value2combo = new int[m_combo2value.Length];
        // Inverts the map: e.g. {2, 0, 1} gives value2combo[2]=0, [0]=1 and [1]=2, so {1, 2, 0}.
        // Every entry must lie in 0..Length-1, or the store throws IndexOutOfRangeException. For
        // duplicate values the later position wins, and unmatched slots keep 0.
        for (int i = 0; i < m_combo2value.Length; i++)
        {
          int v = m_combo2value[i];
          m_value2combo[v] = i;
        }
      }
    }
  }

  public class ComboRow1 : RowComponent
  {
    public string[] m_combo_items;
    /// <summary>
    /// The selection lives behind an std.ArgBase pointer; the item array is kept by reference.
    /// </summary>
    public unsafe std.ArgBase* m_value;

    public unsafe ComboRow1(string name, string[] combo_items, std.ArgBase* value)
      : base(name)
    {
      m_combo_items = combo_items;
      m_value = value;
    }
  }

  public class ComboRow2 : RowComponent
  {
    public string[] m_combo_items;
    public unsafe bool* m_value;

    public unsafe ComboRow2(string name, string combo_item0, string combo_item1, bool* value)
      : base(name)
    {
      // Builds a fresh two-item array, with combo_item0 at position 0 and combo_item1 at position
      // 1.
      m_value = value;
      string[] items = new string[2];
      items[0] = combo_item0;
      items[1] = combo_item1;
      m_combo_items = items;
    }
  }

  public class NumericOrUM : DoubleRowComponent
  {
    /// <summary>
    /// Two rows backed by one IUMValue.
    /// </summary>
    public unsafe Instructions.IUMValue* m_value;

    public unsafe NumericOrUM(string name0, string name1, Instructions.IUMValue* value)
      : base(name0, name1)
    {
      m_value = value;
    }
  }

  public class NumericOrUM2 : DoubleRowComponent
  {
    /// <summary>
    /// Adds a selector int pointer next to the IUMValue; NumericOrUM3 has the same fields.
    /// </summary>
    public unsafe int* m_valueSel;
    public unsafe Instructions.IUMValue* m_value;

    public unsafe NumericOrUM2(string name0, string name1, int* valSel, Instructions.IUMValue* value)
      : base(name0, name1)
    {
      m_valueSel = valSel;
      m_value = value;
    }
  }

  public class NumericOrUM3 : DoubleRowComponent
  {
    public unsafe int* m_valueSel;
    public unsafe Instructions.IUMValue* m_value;

    public unsafe NumericOrUM3(string name0, string name1, int* valSel, Instructions.IUMValue* value)
      : base(name0, name1)
    {
      m_valueSel = valSel;
      m_value = value;
    }
  }

  public class NumericOrMM : DoubleRowComponent
  {
    /// <summary>
    /// Same layout, with an IMMValue instead.
    /// </summary>
    public unsafe int* m_valueSel;
    public unsafe Instructions.IMMValue* m_value;

    public unsafe NumericOrMM(string name0, string name1, int* valSel, Instructions.IMMValue* value)
      : base(name0, name1)
    {
      m_valueSel = valSel;
      m_value = value;
    }
  }

  public class BinaryOrUM : DoubleRowComponent
  {
    /// <summary>
    /// The two strings are stored as given, one for each binary choice.
    /// </summary>
    public string m_bstr0;
    public string m_bstr1;
    public unsafe Instructions.IUMValue* m_value;

    public unsafe BinaryOrUM(string name0, string name1, string bstr0, string bstr1, Instructions.IUMValue* value)
      : base(name0, name1)
    {
      m_bstr0 = bstr0;
      m_bstr1 = bstr1;
      m_value = value;
    }
  }

  public class BinaryOrUM2 : DoubleRowComponent
  {
    public string m_bstr0;
    public string m_bstr1;
    /// <summary>
    /// BinaryOrUM plus a selector int pointer.
    /// </summary>
    public unsafe int* m_valueSel;
    public unsafe Instructions.IUMValue* m_value;

    public unsafe BinaryOrUM2(string name0, string name1, string bstr0, string bstr1, int* valSel, Instructions.IUMValue* value)
      : base(name0, name1)
    {
      m_bstr0 = bstr0;
      m_bstr1 = bstr1;
      m_valueSel = valSel;
      m_value = value;
    }
  }

  public class TPMemory : DoubleRowComponent
  {
    /// <summary>
    /// Two rows, each backed by its own IniValue pointer.
    /// </summary>
    public unsafe Instructions.IniValue* m_tp;
    public unsafe Instructions.IniValue* m_memory;

    public unsafe TPMemory(string name0, string name1, Instructions.IniValue* tp, Instructions.IniValue* memory)
      : base(name0, name1)
    {
      m_tp = tp;
      m_memory = memory;
    }
  }

  public class TPMemory2 : QuadrupleRowComponent
  {
    /// <summary>
    /// Four names and four pointers: three IniValues and one int selector.
    /// </summary>
    public unsafe Instructions.IniValue* m_tp;
    public unsafe int* m_sel;
    public unsafe Instructions.IniValue* m_um;
    public unsafe Instructions.IniValue* m_memory;

    public unsafe TPMemory2(string name0, string name1, string name2, string name3, Instructions.IniValue* tp, int* sel, Instructions.IniValue* um, Instructions.IniValue* memory)
      : base(name0, name1, name2, name3)
    {
      m_tp = tp;
      m_sel = sel;
      m_um = um;
      m_memory = memory;
    }
  }

  public class TPMemory3 : TripleRowComponent
  {
    /// <summary>
    /// Three names, with two IniValues and a selector int.
    /// </summary>
    public unsafe Instructions.IniValue* m_tp;
    public unsafe int* m_tpm_sel;
    public unsafe Instructions.IniValue* m_tpm;

    public unsafe TPMemory3(string name0, string name1, string name2, Instructions.IniValue* tp, int* tpm_sel, Instructions.IniValue* tpm)
      : base(name0, name1, name2)
    {
      m_tp = tp;
      m_tpm_sel = tpm_sel;
      m_tpm = tpm;
    }
  }

  public class TPMemory4 : QuintupleRowComponent
  {
    /// <summary>
    /// Five names, with three IniValues and two selector ints.
    /// </summary>
    public unsafe Instructions.IniValue* m_tp;
    public unsafe int* m_sel;
    public unsafe Instructions.IniValue* m_um;
    public unsafe int* m_tpm_sel;
    public unsafe Instructions.IniValue* m_tpm;

    public unsafe TPMemory4(string name0, string name1, string name2, string name3, string name4, Instructions.IniValue* tp, int* sel, Instructions.IniValue* um, int* tpm_sel, Instructions.IniValue* tpm)
      : base(name0, name1, name2, name3, name4)
    {
      m_tp = tp;
      m_sel = sel;
      m_um = um;
      m_tpm_sel = tpm_sel;
      m_tpm = tpm;
    }
  }

  public class NumericOnly : RowComponent
  {
    /// <summary>
    /// Single row backed by one IUMValue.
    /// </summary>
    public unsafe Instructions.IUMValue* m_value;

    public unsafe NumericOnly(string name, Instructions.IUMValue* value)
      : base(name)
    {
      m_value = value;
    }
  }
}
