/*
 * Parses a name=value text stream into flow task data made of steps and their parameters. GetValue
 * returns one line split at its first "=". ReadFlowchartData dispatches on the name. A taskID line
 * starts a new task and must be followed by taskKind, startState and emgState lines. partsNo,
 * stepID and next_t fill the current step. next_f closes the step, and so does comment when
 * PartsNo is 999. Any other name becomes a TypeBase parameter, which may be preceded by a kind
 * line. The isForDocmentMaker flag selects the image-carrying subclasses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NX2K_Project_Navigator.Doc;
using NX_Fit_Lib.Data;
using System.IO;

namespace NX2K_Project_Navigator.FileIO
{
    class FlowchartOutputDataReader
    {
        /// <summary>
        /// Wraps the stream handed to the constructor and is read sequentially by every GetValue
        /// call.
        /// </summary>
        StreamReader sorce;

        public FlowchartOutputDataReader(Stream sr)
        {
            sorce = new StreamReader(sr);
        }

        /// <summary>
        /// 名前、値の組を読みだす
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool GetValue(ref string name, ref string value)
        {
            // End of stream is the normal way parsing ends, so ReadFlowchartData treats false as
            // completion.
            if (sorce.EndOfStream) return false;
            try
            {
                string str = sorce.ReadLine();
                string[] values = new string[2];
                values[0] = str.Substring(0, str.IndexOf('='));
                // Splitting at the first "=" keeps any later "=" inside the value.
                values[1] = str.Substring(str.IndexOf('=') + 1, str.Length - str.IndexOf('=') - 1);
                name = values[0];
                value = values[1];
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // A line without "=" throws here. Position is the underlying stream's offset, and
                // StreamReader reads that stream ahead in buffers.
                throw new DataReaderException() { Position = sorce.BaseStream.Position };
            }
            return true;
        }

        public bool ReadFlowchartData(ref List<NX_Fit_Lib.Data.FlowTaskData> retlist, bool isForDocmentMaker)
        {
            string name = string.Empty;
            string value = string.Empty;
            // 50msフローチャートのリスト
            NX_Fit_Lib.Data.FlowTaskData fcd = CreateFlowTaskData(isForDocmentMaker);
            // stepのデータ
            NX_Fit_Lib.Data.StepData stpd = CreateStepData(isForDocmentMaker);
            stpd.Param = new List<TypeBase>();

            while (GetValue(ref name, ref value))
            {
                switch (name)
                {
                    case "taskID":
                        // Each taskID replaces the current task object; only the task current at
                        // end of stream is added to retlist.
                        fcd = CreateFlowTaskData(isForDocmentMaker);
                        uint[] id = new uint[4];
                        // Dashes are dropped, so "01234567-89ABCDEF-..." becomes 32 hex digits,
                        // and id[0] becomes 0x01234567. Fewer than 32 digits make Substring throw,
                        // and that exception is not caught here.
                        value = string.Join("", value.Split(new char[] { '-' }));
                        for (int i = 0; i < 4; i++)
                        {
                            UInt32.TryParse(value.Substring(i * 8, 8), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.CurrentInfo, out id[i]);
                        }
                        fcd.FlowTaskID = id;
                        // These three header lines must follow in this order; otherwise the method
                        // returns false and retlist is left unchanged.
                        if (!GetValue(ref name, ref value)) return false;
                        if (name != "taskKind") return false;// taskKind
                        // Convert.ToInt32 throws on a non-numeric value, and the exception
                        // propagates out of this method.
                        fcd.TaskKind = Convert.ToInt32(value);
                        if (!GetValue(ref name, ref value)) return false;
                        if (name != "startState") return false; //startState
                        fcd.InitState = Convert.ToInt32(value);
                        if (!GetValue(ref name, ref value)) return false;
                        if (name != "emgState") return false;//emgState
                        fcd.EmgState = Convert.ToInt32(value);
                        break;
                    case "partsNo":
                        stpd.PartsNo = Convert.ToInt32(value);
                        break;
                    case "stepID":
                        stpd.StepID = Convert.ToInt32(value);
                        break;
                    case "comment":
                        stpd.Comment = value;
                        // Steps with PartsNo 999 have no next_t/next_f lines, so their comment
                        // line ends the step.
                        if (stpd.PartsNo == 999)
                        {
                            fcd.Step.Add(stpd);
                            stpd = CreateStepData(isForDocmentMaker);
                            stpd.Param = new List<TypeBase>();
                        }
                        break;
                    case "next_t":
                        stpd.Next_t = Convert.ToInt32(value);
                        break;
                    case "next_f":
                        stpd.Next_f = Convert.ToInt32(value);
                        // next_f is the last line of an ordinary step, so the step is stored and a
                        // fresh one begins.
                        fcd.Step.Add(stpd);
                        stpd = CreateStepData(isForDocmentMaker);
                        stpd.Param = new List<TypeBase>();
                        break;
                    default:
                        // 変数データの処理
                        TypeBase tmpData = new TypeBase();
                        if (name == "kind")
                        {
                            int kind = 0;
                            //参照型の場合、kind=回数のような文字列が出力されるので、int変換がうまくいかないときがあるので回避
                            int.TryParse(value, out kind);
                            tmpData.DataKind = (byte)kind;

                            // After a kind line, the following line supplies the parameter's name
                            // and value.
                            if (!GetValue(ref name, ref value)) return false;// Nameの行の読み出し
                        }
                        tmpData.DataName = name;
                        tmpData.DataVal = value;
                        stpd.Param.Add(tmpData);
                        break;
                }

            }
            // Reached only at end of stream; an empty stream still adds one empty task.
            retlist.Add(fcd);
            fcd = CreateFlowTaskData(isForDocmentMaker);
            return true;
        }

        private NX_Fit_Lib.Data.FlowTaskData CreateFlowTaskData(bool isForDocmentMaker)
        {
            if (isForDocmentMaker)
            {
                return new Doc.FlowTaskDataWithImage();
            }
            else
            {
                return new NX_Fit_Lib.Data.FlowTaskData();
            }
        }

        private NX_Fit_Lib.Data.StepData CreateStepData(bool isForDocmentMaker)
        {
            if (isForDocmentMaker)
            {
                return new NX_Fit_Lib.Data.StepDatawithImage();
            }
            else
            {
                return new StepData();
            }

        }

        public bool ReadFlowchartData(ref List<NX_Fit_Lib.Data.FlowTaskData> retlist)
        {
            // Uses the plain FlowTaskData and StepData types.
            return ReadFlowchartData(ref retlist, false);
        }
    }
}
