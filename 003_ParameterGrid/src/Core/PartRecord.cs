/*
 * Converts between a flow step's named parameters and unmanaged records on the process heap that
 * the grid reads and writes. NewPart copies each parameter's kind and text into a Part, turning
 * choice parameters into positions in s_param_codes, and StorePart turns those positions back into
 * values and reports whether the step changed. For axis parts, NewABSDrive and NewJogDrive regroup
 * the Part's flat parameter list into one entry per axis, and StoreABSDrive rebuilds the step's
 * list from the axes marked to execute; StoreJogDrive goes through a temporary ABSDriveInfo. Each
 * New call needs its matching Delete call, because every block comes from AllocHGlobal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Core;
using NX_Fit_Lib.Data;

/// <summary>
/// ステップ（FlowStep のパラメータ）と、グリッドが読み書きするパーツのレコード（Instructions.Part、軸は ABSDriveInfo）の間の変換。
/// レコードはプロセスヒープに置き、DeletePart / DeleteABSDrive で解放する。
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>選択肢のパラメータ：名称 → 選択肢の値（表示は PartsLibrary.ParamValueToName）</summary>
    static readonly Dictionary<string, string[]> s_param_codes = new Dictionary<string, string[]>
    {
        { "outPut", new string[] { "0", "1" } },
        { "inPut", new string[] { "0", "1" } },
        { "state", new string[] { "0", "1" } },
        { "stopKind", new string[] { "0", "1" } },
        { "accelMode", new string[] { "0", "1" } },
        { "accelSetMode", new string[] { "0", "1" } },
        { "abs_inc", new string[] { "0", "1" } },
        { "dirFind", new string[] { "0", "1" } },
        { "dir", new string[] { "-1", "1" } },
        { "operation", new string[] { "0", "1", "2" } },
        { "counterSel", new string[] { "0", "1", "2" } },
        { "judge", new string[] { "0", "1", "2", "3", "4", "5" } },
    };

    /// <summary>名称を選ぶパラメータ：名称 → input.txt のセクション（ナビゲータが書くボード・メモリの名称）</summary>
    static readonly Dictionary<string, string[]> s_param_sections = new Dictionary<string, string[]>
    {
        { "bitName", new string[] { "IO" } },
        { "portName", new string[] { "IO" } },
        { "axisName", new string[] { "Axis" } },
        { "chName", new string[] { "SCI", "AD", "DA", "CNT" } },
        { "timerName", new string[] { "TIMER" } },
        { "tpName", new string[] { "TP" } },
        { "memName", new string[] { "TP" } },
        { "umName", new string[] { "UM" } },
        { "umName1", new string[] { "UM" } },
        { "umName2", new string[] { "UM" } },
        { "mmName", new string[] { "USM" } },
        { "mmName1", new string[] { "USM" } },
        { "mmName2", new string[] { "USM" } },
    };

    /// <summary>選択肢のパラメータなら選択肢の値の並び、そうでなければ null</summary>
    internal static string[] GetParamCodes(string name)
    {
        string[] codes;
        // A choice parameter's record keeps the position of its value in this array, so the order
        // carries the meaning: for "dir", position 0 stands for "-1" and position 1 for "1".
        return s_param_codes.TryGetValue(name, out codes) ? codes : null;
    }

    /// <summary>名称を選ぶパラメータならそのセクション、そうでなければ null</summary>
    internal static string[] GetParamSections(string name)
    {
        string[] sections;
        // Returns the stored array itself, not a copy, so a change to it would change every later
        // lookup.
        return s_param_sections.TryGetValue(name, out sections) ? sections : null;
    }

    /// <summary>ステップのパラメータからパーツのレコードを作る</summary>
    internal static Instructions.Part* NewPart(FlowStep step)
    {
        int count = step.Params.Count;
        // The record and its three arrays are four separate AllocHGlobal blocks, and DeletePart
        // frees all four.
        Instructions.Part* part = (Instructions.Part*)Marshal.AllocHGlobal(sizeof(Instructions.Part));
        part->m_part_type = step.PartsNo;
        part->m_count = count;
        // Math.Max(1, count) keeps each array a real allocation of at least one element, even for
        // a step with no parameters.
        part->m_values = (Instructions.IniValue*)Marshal.AllocHGlobal(Math.Max(1, count) * sizeof(Instructions.IniValue));
        part->m_codes = (int*)Marshal.AllocHGlobal(Math.Max(1, count) * sizeof(int));
        part->m_info = (Instructions.PartInfo*)Marshal.AllocHGlobal(sizeof(Instructions.PartInfo));
        // Exp starts empty and is filled only for the value parameter of a calculation-expression
        // part.
        part->m_info->Exp = "";
        for (int i = 0; i < count; i++)
        {
            FlowParam p = step.Params[i];
            part->m_values[i].value.kind = p.Kind;
            part->m_values[i].value.Text = p.Value;
            string[] codes = GetParamCodes(p.Name);
            // -1 marks a parameter with no choices; a value not in the list (IndexOf gives -1)
            // falls to position 0, so a stored "dir" of "5" becomes 0 and StorePart writes it back
            // as "-1".
            part->m_codes[i] = (codes == null) ? -1 : Math.Max(0, Array.IndexOf(codes, p.Value));
            // The expression text is also kept in m_info, and StorePart reads it back from there
            // rather than from the value slot.
            if (step.PartsNo == (int)StepData.PARTS_NO.P_CALC_EXP && p.Name == "value")
            {
                part->m_info->Exp = p.Value;
            }
        }
        return part;
    }

    /// <summary>パーツのレコードをステップのパラメータへ書き戻す（変わったものがあれば true）</summary>
    internal static bool StorePart(Instructions.Part* part, FlowStep step)
    {
        bool changed = false;
        // Walks only the indexes both sides have, so a record and a step of different lengths
        // never index past either one.
        for (int i = 0; i < part->m_count && i < step.Params.Count; i++)
        {
            FlowParam p = step.Params[i];
            string[] codes = GetParamCodes(p.Name);
            string value;
            int kind;
            // A valid choice position wins over the text and is always stored as an immediate
            // value; a position out of range, such as -1, falls back to the record's own text and
            // kind.
            if (codes != null && 0 <= part->m_codes[i] && part->m_codes[i] < codes.Length)
            {
                value = codes[part->m_codes[i]];
                kind = (int)TypeBase.DATA_KIND.IMM;
            }
            else
            {
                value = part->m_values[i].value.Text;
                kind = part->m_values[i].value.kind;
            }
            // For the expression part, the expression in m_info overrides whatever the value slot
            // holds.
            if (step.PartsNo == (int)StepData.PARTS_NO.P_CALC_EXP && p.Name == "value")
            {
                value = part->m_info->Exp;
            }
            // Only real differences set the flag, so writing back an unedited record returns
            // false.
            if (p.Value != value || p.Kind != kind)
            {
                p.Value = value;
                p.Kind = kind;
                changed = true;
            }
        }
        return changed;
    }

    /// <summary>
    /// Frees the three arrays and then the record that NewPart allocated; a null pointer is
    /// ignored, and the pointer must not be used afterward.
    /// </summary>
    internal static void DeletePart(Instructions.Part* part)
    {
        if (part == null)
        {
            return;
        }
        Marshal.FreeHGlobal((IntPtr)part->m_values);
        Marshal.FreeHGlobal((IntPtr)part->m_codes);
        Marshal.FreeHGlobal((IntPtr)part->m_info);
        Marshal.FreeHGlobal((IntPtr)part);
    }

    /// <summary>軸パーツの1軸分のパラメータ数（PartsLibrary の SubBlockParamCount）と並び</summary>
    const int AXIS_NAME = 0, AXIS_INITSPEED = 1, AXIS_SPEED = 2, AXIS_ACCEL_MODE = 3, AXIS_ACCEL_SET_MODE = 4, AXIS_ACCEL_RATE = 5, AXIS_VALUE = 6;

    /// <summary>
    /// Number of parameters in one axis group for this part type, taken from PartsLibrary; the flat
    /// parameter list is read in groups of this size.
    /// </summary>
    static int AxisParamCount(int part_type)
    {
        return PartsLibrary.Data[(StepData.PARTS_NO)part_type].ParamLibrary.SubBlockParamCount;
    }

    /// <summary>
    /// 絶対位置移動のレコード：軸一覧（axes と、ステップに書かれた軸）の軸ごとに1件。
    /// ステップに書かれた軸は実行、値はその軸のパラメータ
    /// </summary>
    internal static Instructions.axis.ABSDriveInfo* NewABSDrive(Instructions.Part* part, string[] axes)
    {
        int size = AxisParamCount(part->m_part_type);
        List<string> names = new List<string>(axes);
        // Axes named in the step but absent from axes are appended after them, so the record lists
        // the given axes in order, then any extra ones; empty names and duplicates are skipped,
        // and a trailing group shorter than size is ignored.
        for (int g = 0; g + size <= part->m_count; g += size)
        {
            string name = part->m_values[g + AXIS_NAME].value.Text;
            if (name != "" && !names.Contains(name))
            {
                names.Add(name);
            }
        }
        // Every listed axis gets an entry, whether or not the step uses it.
        Instructions.axis.ABSDriveInfo* info = (Instructions.axis.ABSDriveInfo*)Marshal.AllocHGlobal(sizeof(Instructions.axis.ABSDriveInfo));
        info->m_count = names.Count;
        info->m_singles = (Instructions.axis.ABSDriveInfo.Single*)Marshal.AllocHGlobal(Math.Max(1, names.Count) * sizeof(Instructions.axis.ABSDriveInfo.Single));
        info->m_names = (Instructions.IniValue*)Marshal.AllocHGlobal(Math.Max(1, names.Count) * sizeof(Instructions.IniValue));
        for (int i = 0; i < names.Count; i++)
        {
            // Each entry starts from a default Single, so an axis not found in the step keeps
            // m_execute false and empty texts.
            Instructions.axis.ABSDriveInfo.Single* single = &info->m_singles[i];
            *single = new Instructions.axis.ABSDriveInfo.Single();
            info->m_names[i].value.kind = 0;
            info->m_names[i].value.Text = names[i];
            single->m_value.Text = "";
            single->m_initspeed_value.Text = "";
            single->m_speed_value.Text = "";
            single->m_accel_value.Text = "";
            // Finds the first group whose axis name matches; that axis is marked to execute and
            // its speeds, acceleration and value are copied. With size 7 and groups for X then Y,
            // entry Y reads m_values[7] to m_values[13].
            for (int g = 0; g + size <= part->m_count; g += size)
            {
                Instructions.IniValue* v = &part->m_values[g];
                if (v[AXIS_NAME].value.Text != names[i])
                {
                    continue;
                }
                single->m_execute = true;
                single->m_initspeed_kind = v[AXIS_INITSPEED].value.kind;
                single->m_initspeed_value.Text = v[AXIS_INITSPEED].value.Text;
                single->m_speed_kind = v[AXIS_SPEED].value.kind;
                single->m_speed_value.Text = v[AXIS_SPEED].value.Text;
                // The two acceleration modes are choice parameters, so their codes become
                // booleans: code 1 gives true, anything else false.
                single->m_accel_mode = part->m_codes[g + AXIS_ACCEL_MODE] == 1;
                single->m_accel_set_mode = part->m_codes[g + AXIS_ACCEL_SET_MODE] == 1;
                single->m_accel_kind = v[AXIS_ACCEL_RATE].value.kind;
                single->m_accel_value.Text = v[AXIS_ACCEL_RATE].value.Text;
                single->m_value_kind = v[AXIS_VALUE].value.kind;
                single->m_value.Text = v[AXIS_VALUE].value.Text;
                break;
            }
        }
        return info;
    }

    /// <summary>絶対位置移動のレコードをステップへ書き戻す：実行する軸ごとにパラメータの組（変わったら true）</summary>
    internal static bool StoreABSDrive(Instructions.axis.ABSDriveInfo* info, FlowStep step)
    {
        // The key list gives the parameter names of one axis group, and each group's values are
        // placed at the AXIS_ positions within it.
        List<string> keys = new List<string>(PartsLibrary.Data[(StepData.PARTS_NO)step.PartsNo].ParamLibrary.Keys);
        List<FlowParam> list = new List<FlowParam>();
        for (int i = 0; i < info->m_count; i++)
        {
            Instructions.axis.ABSDriveInfo.Single* single = &info->m_singles[i];
            // Axes not marked to execute leave no parameters in the step.
            if (!single->m_execute)
            {
                continue;
            }
            string[] values = new string[keys.Count];
            int[] kinds = new int[keys.Count];
            values[AXIS_NAME] = info->m_names[i].value.Text;
            // The axis name is written with kind 1, while the two mode entries keep kind 0 from
            // the array default.
            kinds[AXIS_NAME] = 1;
            kinds[AXIS_INITSPEED] = single->m_initspeed_kind;
            values[AXIS_INITSPEED] = single->m_initspeed_value.Text;
            kinds[AXIS_SPEED] = single->m_speed_kind;
            values[AXIS_SPEED] = single->m_speed_value.Text;
            values[AXIS_ACCEL_MODE] = single->m_accel_mode ? "1" : "0";
            values[AXIS_ACCEL_SET_MODE] = single->m_accel_set_mode ? "1" : "0";
            kinds[AXIS_ACCEL_RATE] = single->m_accel_kind;
            values[AXIS_ACCEL_RATE] = single->m_accel_value.Text;
            kinds[AXIS_VALUE] = single->m_value_kind;
            values[AXIS_VALUE] = single->m_value.Text;
            for (int k = 0; k < keys.Count; k++)
            {
                list.Add(new FlowParam { Name = keys[k], Kind = kinds[k], Value = values[k] });
            }
        }
        // With two executed axes and 7 keys the list holds 14 parameters; with none it falls back
        // to one group of 7 empty immediates.
        if (list.Count == 0)
        {
            // 実行する軸がなければ、置いたときと同じ空の組
            foreach (string key in keys)
            {
                list.Add(new FlowParam { Name = key, Kind = (int)TypeBase.DATA_KIND.IMM });
            }
        }
        // A length change alone means changed; otherwise entries are compared by name, kind and
        // value until the first difference.
        bool changed = list.Count != step.Params.Count;
        for (int k = 0; !changed && k < list.Count; k++)
        {
            changed = list[k].Name != step.Params[k].Name || list[k].Kind != step.Params[k].Kind || list[k].Value != step.Params[k].Value;
        }
        if (changed)
        {
            // The whole list is replaced rather than edited in place, because the number of axis
            // groups can differ from before.
            step.Params = list;
        }
        return changed;
    }

    /// <summary>
    /// Frees what NewABSDrive or StoreJogDrive allocated; a null pointer is ignored.
    /// </summary>
    internal static void DeleteABSDrive(Instructions.axis.ABSDriveInfo* info)
    {
        if (info == null)
        {
            return;
        }
        Marshal.FreeHGlobal((IntPtr)info->m_singles);
        Marshal.FreeHGlobal((IntPtr)info->m_names);
        Marshal.FreeHGlobal((IntPtr)info);
    }

    /// <summary>
    /// JOG・インチング移動のレコード（InchDriveInfo も同じ配置）：軸一覧の軸ごとに1件。
    /// グリッドの行7（直線／S字）は m_accel_set_mode、行8（時間／レート）は m_accel_mode
    /// </summary>
    internal static Instructions.axis.JogDriveInfo* NewJogDrive(Instructions.Part* part, string[] axes)
    {
        // Builds the axis list the same way as NewABSDrive: the given axes first, then extra names
        // found in the step's groups.
        int size = AxisParamCount(part->m_part_type);
        List<string> names = new List<string>(axes);
        for (int g = 0; g + size <= part->m_count; g += size)
        {
            string name = part->m_values[g + AXIS_NAME].value.Text;
            if (name != "" && !names.Contains(name))
            {
                names.Add(name);
            }
        }
        Instructions.axis.JogDriveInfo* info = (Instructions.axis.JogDriveInfo*)Marshal.AllocHGlobal(sizeof(Instructions.axis.JogDriveInfo));
        info->m_count = names.Count;
        info->m_singles = (Instructions.axis.JogDriveInfo.Single*)Marshal.AllocHGlobal(Math.Max(1, names.Count) * sizeof(Instructions.axis.JogDriveInfo.Single));
        info->m_names = (Instructions.IniValue*)Marshal.AllocHGlobal(Math.Max(1, names.Count) * sizeof(Instructions.IniValue));
        for (int i = 0; i < names.Count; i++)
        {
            // Entries start from a default Single, so unused axes are not executed and keep empty
            // texts.
            Instructions.axis.JogDriveInfo.Single* single = &info->m_singles[i];
            *single = new Instructions.axis.JogDriveInfo.Single();
            info->m_names[i].value.kind = 0;
            info->m_names[i].value.Text = names[i];
            single->m_distance.Text = "";
            single->m_speed.value.Text = "";
            single->m_initspeed.value.Text = "";
            single->m_accel.value.Text = "";
            for (int g = 0; g + size <= part->m_count; g += size)
            {
                Instructions.IniValue* v = &part->m_values[g];
                if (v[AXIS_NAME].value.Text != names[i])
                {
                    continue;
                }
                single->m_execute = true;
                single->m_initspeed.kind = v[AXIS_INITSPEED].value.kind;
                single->m_initspeed.value.Text = v[AXIS_INITSPEED].value.Text;
                single->m_speed.kind = v[AXIS_SPEED].value.kind;
                single->m_speed.value.Text = v[AXIS_SPEED].value.Text;
                // The codes are crossed here: the parameter at AXIS_ACCEL_MODE sets
                // m_accel_set_mode and the one at AXIS_ACCEL_SET_MODE sets m_accel_mode, matching
                // the grid rows in the summary; StoreJogDrive crosses them back.
                single->m_accel_set_mode = part->m_codes[g + AXIS_ACCEL_MODE] == 1;
                single->m_accel_mode = part->m_codes[g + AXIS_ACCEL_SET_MODE] == 1;
                single->m_accel.kind = v[AXIS_ACCEL_RATE].value.kind;
                single->m_accel.value.Text = v[AXIS_ACCEL_RATE].value.Text;
                single->m_value.kind = v[AXIS_VALUE].value.kind;
                // The jog distance is read from the group's value parameter.
                single->m_distance.Text = v[AXIS_VALUE].value.Text;
                break;
            }
        }
        return info;
    }

    /// <summary>JOG・インチング移動のレコードをステップへ書き戻す：実行する軸ごとにパラメータの組（変わったら true）</summary>
    internal static bool StoreJogDrive(Instructions.axis.JogDriveInfo* info, FlowStep step)
    {
        // 絶対位置移動の形に移して書く（パラメータの並びは同じ）
        Instructions.axis.ABSDriveInfo* abs = (Instructions.axis.ABSDriveInfo*)Marshal.AllocHGlobal(sizeof(Instructions.axis.ABSDriveInfo));
        // The temporary record takes the same count and names, so StoreABSDrive sees the same axes
        // in the same order.
        abs->m_count = info->m_count;
        abs->m_singles = (Instructions.axis.ABSDriveInfo.Single*)Marshal.AllocHGlobal(Math.Max(1, info->m_count) * sizeof(Instructions.axis.ABSDriveInfo.Single));
        abs->m_names = (Instructions.IniValue*)Marshal.AllocHGlobal(Math.Max(1, info->m_count) * sizeof(Instructions.IniValue));
        for (int i = 0; i < info->m_count; i++)
        {
            Instructions.axis.JogDriveInfo.Single* jog = &info->m_singles[i];
            Instructions.axis.ABSDriveInfo.Single* single = &abs->m_singles[i];
            *single = new Instructions.axis.ABSDriveInfo.Single();
            abs->m_names[i] = info->m_names[i];
            single->m_execute = jog->m_execute;
            single->m_initspeed_kind = jog->m_initspeed.kind;
            single->m_initspeed_value.Text = jog->m_initspeed.value.Text;
            single->m_speed_kind = jog->m_speed.kind;
            single->m_speed_value.Text = jog->m_speed.value.Text;
            // Crosses the two modes back, undoing the swap in NewJogDrive, so each mode returns to
            // the parameter it was read from.
            single->m_accel_mode = jog->m_accel_set_mode;
            single->m_accel_set_mode = jog->m_accel_mode;
            single->m_accel_kind = jog->m_accel.kind;
            single->m_accel_value.Text = jog->m_accel.value.Text;
            single->m_value_kind = jog->m_value.kind;
            single->m_value.Text = jog->m_distance.Text;
        }
        // The finally block frees the temporary record whether StoreABSDrive returns or throws.
        try
        {
            return StoreABSDrive(abs, step);
        }
        finally
        {
            DeleteABSDrive(abs);
        }
    }

    /// <summary>
    /// Frees the record through DeleteABSDrive, which releases the singles array, the names array
    /// and the record itself.
    /// </summary>
    internal static void DeleteJogDrive(Instructions.axis.JogDriveInfo* info)
    {
        DeleteABSDrive((Instructions.axis.ABSDriveInfo*)info);
    }
}
