/*
 * Helpers for the parameter grid's WinForms side: they look up localized strings and label sets,
 * find the WinView of the active MDI child, hide or search a panel's direct child controls, check
 * and filter file names, parse bracketed identifiers out of command strings, and add typed rows
 * and cells to a DataGridView. The label methods and ShowFatalError all go through
 * GetResourceString2, so the text they show comes from fe.Resources. The row builders append a
 * two-column row whose first cell is a read-only tag, then replace the second cell with a typed
 * cell. Every method is static and no state is kept between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using fe;

/// <summary>
/// Module1 の関数のうち普通のマネージドコードのもの（Module1.VectorStorage/UndoCommands/DriveRanges/TreeNodes.cs はネイティブの残骸のためビルドから外し、ここへ移した）
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Looks the key up in fe.Resources; every label method in this class passes through here.
    /// </summary>
    internal static string GetResourceString2(string key)
    {
        string ret = fe.Resources.GetString(key);
        return ret;
    }

    internal static void ShowFatalError()
    {
        // Blocks until the user closes an OK-only error box titled with the editor name; with a
        // single button the result carries no choice.
        System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(GetResourceString2("IDS_MSG_FATAL_ERROR"),
            GetResourceString2("IDS_FLOWCHART_EDITOR"),
            System.Windows.Forms.MessageBoxButtons.OK,
            System.Windows.Forms.MessageBoxIcon.Error,
            System.Windows.Forms.MessageBoxDefaultButton.Button1);
        return;
    }

    /// <summary>
    /// Returns the WinView pointer that Core.EventListener holds for the active MDI child, or null
    /// when no child is active. The child is cast straight to fe.TaskForm, so every MDI child of
    /// the main form is expected to be one; any other form type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    internal static unsafe Instructions.WinView* GetActiveWinView()
    {
        System.Windows.Forms.Form child_form = default(System.Windows.Forms.Form);
        fe.TaskForm task_form;
        Instructions.WinView* ret;

        fe.MainForm main_form = null;

        task_form = null;

        main_form = Core.EventListener.Instance.GetMainForm();
        child_form = main_form.ActiveMdiChild;
        if (child_form is null)
        {
            ret = null;
        }
        else
        {
            task_form = (fe.TaskForm)child_form;
            ret = Core.EventListener.Instance.GetWinView(task_form);
        }

        return ret;
    }

    /// <summary>
    /// Hides only the panel's direct children; controls nested inside them keep their own Visible
    /// value but vanish with their parent. Only visible controls are written, so already hidden
    /// ones get no VisibleChanged from here.
    /// </summary>
    internal static void HidePanelControls(System.Windows.Forms.Panel panel)
    {
        System.Collections.IEnumerator etr = null;
        System.Windows.Forms.Control obj = null;
        etr = panel.Controls.GetEnumerator();
        try
        {
            while (etr.MoveNext())
            {
                obj = (System.Windows.Forms.Control)etr.Current;
                if (obj.Visible)
                {
                    obj.Visible = false;
                }
            }
        }
        finally
        {
            // Disposes the enumerator the way foreach would, also when a cast fails partway
            // through the loop.
            System.IDisposable dispose = etr as System.IDisposable;
            if (dispose is object)
            {
                dispose.Dispose();
            }
        }
    }

    /// <summary>
    /// MarshalAs U1 makes the bool cross interop as a single byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsValidFileName(string filename)
    {
        int i;
        bool _Result;
        char[] chars_to_verify;
        char[] invalid_chars = default(char[]);
        chars_to_verify = null;
        // An empty name is rejected before any character is checked.
        if (filename.Length <= 0)
        {
            _Result = false;
        }
        else
        {
            // The first invalid character found ends the scan: "a.txt" passes, while "a/b" returns
            // false.
            invalid_chars = System.IO.Path.GetInvalidFileNameChars();
            chars_to_verify = invalid_chars;
            _Result = true;
            for (i = 0;
                i < (int)chars_to_verify.Length;
                i++)
            {
                char val = chars_to_verify[(int)i];
                if (0 <= filename.IndexOf(val))
                {
                    _Result = false;
                    break;
                }
            }
        }

        return _Result;
    }

    /// <summary>
    /// Setting Handled drops the keystroke, so an invalid file-name character never reaches the
    /// text box; IsValidFileName applies the same rule to a whole string. Key characters 8, 22 and
    /// 3 skip the check and are never marked handled.
    /// </summary>
    internal static void FilterFileNameKeyPress(System.Windows.Forms.KeyPressEventArgs e)
    {
        int i;
        char[] del_chars = default(char[]);
        char[] invalid_chars = default(char[]);
        del_chars = null;
        if (8 != e.KeyChar && 22 != e.KeyChar && 3 != e.KeyChar)
        {
            invalid_chars = System.IO.Path.GetInvalidFileNameChars();
            del_chars = invalid_chars;
            for (i = 0;
                i < (int)del_chars.Length;
                i++)
            {
                char val = del_chars[(int)i];
                if (e.KeyChar == val)
                {
                    e.Handled = true;
                    break;
                }
            }
        }

        return;

    }

	/// <summary>
	/// Reads three bracketed fields in order: "[A][B][C]" gives parent_uuid A, current_uuid B and
	/// stepid C. Each search restarts on the text after the previous ']', so anything between
	/// groups is skipped. It returns false at the first missing bracket, and refs set before that
	/// keep their new values: "[A][B]" sets A and B, then returns false.
	/// </summary>
	internal static bool ParseStepPath(string command, ref string parent_uuid, ref string current_uuid, ref string stepid)
	{
		string command2 = "";
		// IndexOf returns -1 when '[' is absent, so start is 0 exactly in that case.
		int start = command.IndexOf("[") + 1;
		if (start <= 0)
			return false;

		int split = command.IndexOf("]");
		if (split < 0)
			return false;

		parent_uuid = command.Substring(start, split - start);
		command2 = command.Substring(split + 1);
		start = command2.IndexOf("[") + 1;
		if (start <= 0)
			return false;

		split = command2.IndexOf("]");
		if (split < 0)
			return false;

		current_uuid = command2.Substring(start, split - start);
		command2 = command2.Substring(split + 1);
		start = command2.IndexOf("[") + 1;
		if (start <= 0)
			return false;

		split = command2.IndexOf("]");
		if (split < 0)
			return false;

		stepid = command2.Substring(start, split - start);
		return true;
	}

	/// <summary>
	/// Reads two bracketed fields: "[U][S]" gives uuid U and stepid S. The first check fails when
	/// there is no ']' or when the first ']' comes before the first '[' content starts, as in
	/// "]x[".
	/// </summary>
	internal static bool ParseUuidAndStep(string command, ref string uuid, ref string stepid)
	{
		string command2 = "";
		int split = command.IndexOf("[") + 1;
		int split2 = command.IndexOf("]");
		if (split2 < split)
			return false;

		uuid = command.Substring(split, split2 - split);
		command2 = command.Substring(split2 + 1);
		int start = command2.IndexOf("[") + 1;
		if (start <= 0)
			return false;

		int split3 = command2.IndexOf("]");
		if (split3 < 0)
			return false;

		stepid = command2.Substring(start, split3 - start);
		return true;
	}

	/// <summary>
	/// Array order fixes each sign's index: equals 0, not-equal 1, greater 2, greater-or-equal 3,
	/// less 4, less-or-equal 5. GetEqualitySignLabels repeats the first two, so indices 0 and 1
	/// name the same sign in both lists.
	/// </summary>
	internal static string[] GetComparisonSignLabels()
	{
		string[] result = new string[6]
		{
			GetResourceString2("IDS_SIGN_EQUALS"),
			GetResourceString2("IDS_SIGN_NOT_EQUALTO"),
			GetResourceString2("IDS_SIGN_GREATERTHAN"),
			GetResourceString2("IDS_SIGN_GREATERTHAN_EQUALTO"),
			GetResourceString2("IDS_SIGN_LESSTHAN"),
			GetResourceString2("IDS_SIGN_LESSTHAN_EQUALTO")
		};
		return result;
	}

	internal static string[] GetEqualitySignLabels()
	{
		string[] result = new string[2]
		{
			GetResourceString2("IDS_SIGN_EQUALS"),
			GetResourceString2("IDS_SIGN_NOT_EQUALTO")
		};
		return result;
	}

	/// <summary>
	/// Index 0 is the front label and 1 the rear; GetCardinalNumberLabels likewise puts the _10
	/// label at 0 and the _16 label at 1.
	/// </summary>
	internal static string[] GetDirectionLabels()
	{
		string[] result = new string[2]
		{
			GetResourceString2("IDS_DIR_FRONT"),
			GetResourceString2("IDS_DIR_REAR")
		};
		return result;
	}

	internal static string[] GetCardinalNumberLabels()
	{
		string[] result = new string[2]
		{
			GetResourceString2("IDS_CARDINAL_NUM_10"),
			GetResourceString2("IDS_CARDINAL_NUM_16")
		};
		return result;
	}

	/// <summary>
	/// Returns the first direct child of the panel that is a ParameterTaskControl, or null; nested
	/// controls are not searched. The early return still runs the finally, so the enumerator is
	/// disposed either way. FindParameterPartControl and FindParameterPartDetailControl follow the
	/// same pattern for their own types.
	/// </summary>
	internal static ParameterTaskControl FindParameterTaskControl(System.Windows.Forms.Panel panel)
	{
		IEnumerator enumerator = null;
		ParameterTaskControl result = null;
		Control c = null;
		enumerator = panel.Controls.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				c = (System.Windows.Forms.Control)enumerator.Current;
				result = c as ParameterTaskControl;
				if (result != null)
				{
					return result;
				}
			}
		}
		finally
		{
			if (enumerator is IDisposable)
			{
				(enumerator as IDisposable).Dispose();
			}
		}
		return null;
	}

	internal static ParameterPartControl FindParameterPartControl(System.Windows.Forms.Panel panel)
	{
		IEnumerator enumerator = null;
		ParameterPartControl result = null;
		Control c = null;
		enumerator = panel.Controls.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				c = (System.Windows.Forms.Control)enumerator.Current;
				result = c as ParameterPartControl;
				if (result != null)
				{
					return result;
				}
			}
		}
		finally
		{
			if (enumerator is IDisposable)
			{
				(enumerator as IDisposable).Dispose();
			}
		}
		return null;
	}

	internal static ParameterPartDetailControl FindParameterPartDetailControl(System.Windows.Forms.Panel panel)
	{
		IEnumerator enumerator = null;
		ParameterPartDetailControl result = null;
		Control c = null;
		enumerator = panel.Controls.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				c = (System.Windows.Forms.Control)enumerator.Current;
				result = c as ParameterPartDetailControl;
				if (result != null)
				{
					return result;
				}
			}
		}
		finally
		{
			if (enumerator is IDisposable)
			{
				(enumerator as IDisposable).Dispose();
			}
		}
		return null;
	}

	/// <summary>
	/// Appends a row whose first cell shows tag and is read-only, then swaps the second cell for a
	/// right-aligned fe.DataGridViewIVCell. Only positive values are shown: 5 displays "5", while 0
	/// or -3 leave the cell empty.
	/// </summary>
	internal static void AddIntegerRow(System.Windows.Forms.DataGridView dgv, string tag, int value) {
		fe.DataGridViewIVCell cell = null;
		cell = null;
		string[] items = null;
		items = new string[2];
		items[0] = tag;
		items[1] = "";
		dgv.Rows.Add((object[])items);
		var rcnt = (dgv.Rows.Count - 1);
		dgv[0, rcnt].ReadOnly = true;
		cell = new fe.DataGridViewIVCell();
		((System.Windows.Forms.DataGridViewCell)cell).Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		if ((0 < value)) {
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)(value).ToString();
		}
		else {
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)("");
		}
		dgv[1, rcnt] = (System.Windows.Forms.DataGridViewCell)cell;
	}
	/// <summary>
	/// Same layout as AddIntegerRow, but agreeFlag decides visibility rather than the sign: with
	/// the flag set, 0 and negatives show too, so 0 displays "0"; with it clear, even 7 shows
	/// empty.
	/// </summary>
	internal static void AddConditionalIntegerRow(System.Windows.Forms.DataGridView dgv, string tag, int value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool agreeFlag) {
		fe.DataGridViewIVCell cell = null;
		cell = null;
		string[] items = null;
		items = new string[2];
		items[0] = tag;
		items[1] = "";
		dgv.Rows.Add((object[])items);
		var rcnt = (dgv.Rows.Count - 1);
		dgv[0, rcnt].ReadOnly = true;
		cell = new fe.DataGridViewIVCell();
		((System.Windows.Forms.DataGridViewCell)cell).Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		if ((agreeFlag)) {
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)(value).ToString();
		}
		else {
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)("");
		}
		dgv[1, rcnt] = (System.Windows.Forms.DataGridViewCell)cell;
	}
	/// <summary>
	/// Double variant using fe.DataGridViewNVCell; the text comes from double.ToString under the
	/// current culture, so 1.5 may read "1,5" where the comma is the decimal separator. Values at
	/// or below 0 show empty.
	/// </summary>
	internal static void AddDoubleRow(System.Windows.Forms.DataGridView dgv, string tag, double value) {
		fe.DataGridViewNVCell cell = null;
		cell = null;
		string[] items = null;
		items = new string[2];
		items[0] = tag;
		items[1] = "";
		dgv.Rows.Add((object[])items);
		var rcnt = (dgv.Rows.Count - 1);
		dgv[0, rcnt].ReadOnly = true;
		cell = new fe.DataGridViewNVCell();
		((System.Windows.Forms.DataGridViewCell)cell).Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
		if ((0 < value)) {
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)(value).ToString();
		}
		else {
		    (((System.Windows.Forms.DataGridViewCell)cell)).Value = (object)("");
		}
		dgv[1, rcnt] = (System.Windows.Forms.DataGridViewCell)cell;
	}
	/// <summary>
	/// Builds a two-item combo cell and selects by index: 0 picks item0 and 1 picks item1. Any
	/// other value keeps the default set first, Items[0], so 2 or -1 also select item0. The cell is
	/// returned unattached for the caller to place in the grid.
	/// </summary>
	internal static System.Windows.Forms.DataGridViewComboBoxCell CreateChoiceCell(string item0, string item1, int value) {
		System.Windows.Forms.DataGridViewComboBoxCell cell = null;
		cell = new System.Windows.Forms.DataGridViewComboBoxCell();
		cell.Items.Add((object)item0);
		cell.Items.Add((object)item1);
		((System.Windows.Forms.DataGridViewComboBoxCell)cell).Value = (object)cell.Items[0].ToString();
		if ((0 == value)) {
		    ((System.Windows.Forms.DataGridViewComboBoxCell)cell).Value = (object)item0;
		}
		else if ((1 == value)) {
		    ((System.Windows.Forms.DataGridViewComboBoxCell)cell).Value = (object)item1;
		}
		var rr = cell;
		return (rr);
	}
    /// <summary>
    /// Each label method below fetches its resource string fresh on every call; nothing is cached.
    /// </summary>
    internal static string CutLabel()
    {
        var result = GetResourceString2("IDS_CUT");
        return result;
    }

    internal static string CopyLabel()
    {
        var result = GetResourceString2("IDS_COPY");
        return result;
    }

    internal static string DeleteLabel()
    {
        var result = GetResourceString2("IDS_DELETE");
        return result;
    }

    internal static string PasteLabel()
    {
        var result = GetResourceString2("IDS_PASTE");
        return result;
    }

    internal static string SetNextStatementLabel()
    {
        var result = GetResourceString2("IDS_SET_NEXT_STATEMENT");
        return result;
    }

    internal static string OpenSubroutineLabel()
    {
        var result = GetResourceString2("IDS_OPEN_SUBROUTINE");
        return result;
    }

    internal static string ParameterLabel()
    {
        var result = GetResourceString2("IDS_PARAMETER");
        return result;
    }

    internal static string PropertyLabel()
    {
        var result = GetResourceString2("IDS_PROPERTY");
        return result;
    }

}
