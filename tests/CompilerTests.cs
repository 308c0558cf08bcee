using System;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX_Fit_Lib.Data;
using Xunit;

namespace Tests
{
    public class CompilerTests : IDisposable
    {
        // start -> bit output "lamp" = 1 -> dwell 100 -> cnt = cnt*2+1 -> UM set -> end
        private const string MainFlow =
            "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
            "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
            "partsNo=1\nstepID=2\nkind=1\nbitName=lamp\nkind=0\noutPut=1\ncomment=\nnext_t=3\nnext_f=0\n" +
            "partsNo=114\nstepID=3\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=4\nnext_f=0\n" +
            "partsNo=94\nstepID=4\nkind=1\numName=cnt\nkind=0\nvalue=cnt*2+1\ncomment=\nnext_t=5\nnext_f=0\n" +
            "partsNo=102\nstepID=5\ncomment=\nnext_t=6\nnext_f=0\n" +
            "partsNo=999\nstepID=6\ncomment=\n";

        // a subroutine flow that calls the subroutine named callee
        private static string SubFlow(string id, string callee)
        {
            return "taskID=00000001-0000-0000-0000-00000000000" + id + "\ntaskKind=2\nstartState=0\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=106\nstepID=2\nkind=0\nflowName=" + callee + "\ncomment=\nnext_t=3\nnext_f=0\n" +
                "partsNo=999\nstepID=3\ncomment=\n";
        }

        // start -> one part with the given parameter lines -> end
        private static string OnePartFlow(int partsNo, string param)
        {
            return "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=" + partsNo + "\nstepID=2\n" + param + "comment=\nnext_t=3\nnext_f=3\n" +
                "partsNo=999\nstepID=3\ncomment=\n";
        }

        private string m_errText;
        private string m_dir = Path.Combine(Path.GetTempPath(), "cmpl_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        // A project as the program makes it: unit 1 with an IO board (output bit 0 "lamp"), a P1 board (axis "ax1"),
        // a DA board (channel "da1") and user memory "cnt".
        private ProjectManager NewProject(out string prjPath)
        {
            Directory.CreateDirectory(m_dir);
            ProjectManager pm = new ProjectManager();
            pm.NewProject("prj", m_dir, false, "");
            pm.AddBoard("", 1, "IO", 1);
            pm.GetHandleBoard(1, 1).SetProperty("out_bit00Name", "lamp");
            pm.AddBoard("", 1, "P1", 2);
            pm.GetHandleBoard(1, 2).SetProperty("ch1Name", "ax1");
            pm.AddBoard("", 1, "DA", 3);
            pm.GetHandleBoard(1, 3).SetProperty("ch1Name", "da1");
            UserMemory um = new UserMemory();
            um.FitAddress = 1;
            um.Name = "cnt";
            pm.GetHandleUsearMemory().AddUserMemory(um);
            pm.SaveUnitData();
            pm.OutputBoardInfoForCompiler();
            prjPath = Path.Combine(m_dir, "prj");
            return pm;
        }

        private CompileErrorInfo.COMPILE_ERROR Compile(ProjectManager pm, string prjPath, params string[] flows)
        {
            for (int i = 0; i < flows.Length; i += 2)
            {
                File.WriteAllText(Path.Combine(prjPath, "FlowChart", flows[i] + ".output"), flows[i + 1]);
            }
            pm.Evh_CompileErr = delegate (string msg) { m_errText = msg; };
            pm.StartCompile();
            DateTime limit = DateTime.Now.AddSeconds(30);
            do
            {
                pm.Step();
                Thread.Sleep(20);
            } while (pm.CompilerState != Compiler.STATE.STANDBY && DateTime.Now < limit);
            return pm.CompileErr.CompileError;
        }

        [Fact]
        public void CompilesProjectToControllerData()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, Compile(pm, prj, "main", MainFlow));

            Assert.True(File.Exists(Path.Combine(prj, "FlowTaskData", "main.taskdata")));
            Assert.True(File.Exists(Path.Combine(prj, "USM_INFO.xml")));
            Assert.True(File.Exists(Path.Combine(prj, "UT_INFO.xml")));
            Assert.Contains("<UMName>cnt</UMName>", File.ReadAllText(Path.Combine(prj, "UM_INFO.xml")));
            Assert.True(new FileInfo(Path.Combine(prj, "BinaryData", "TaskData.bin")).Length > 0);

            FlowBinData bin;
            using (StreamReader r = new StreamReader(Path.Combine(prj, "FlowBinData", "main.bindata")))
            {
                bin = (FlowBinData)new XmlSerializer(typeof(FlowBinData)).Deserialize(r);
            }
            // (the start step is not part of the step data) the bit output resolved to unit 1,
            // IO board 1, and jumps on to step 3
            StepSt bitOut = bin.StepSt[0];
            Assert.Equal(1, bitOut.unionCmd.typebaseIdx[0].unitID);
            Assert.Equal(1, bitOut.unionCmd.typebaseIdx[0].boardID);
            Assert.Equal(3, bitOut.endAct[0].stepID);
            // the expression step: target, RPN tokens cnt 2 * 1 +, closing token
            Assert.Equal(7, bin.StepSt[2].unionCmd.typebaseIdx.Length);
        }

        [Theory]
        [InlineData("outPut=1", "outPut=5", CompileErrorInfo.COMPILE_ERROR.IO_PBITOUT_OUTPUT_STATE, 2, "ビット出力")]
        [InlineData("value=cnt*2+1", "value=cnt+zz", CompileErrorInfo.COMPILE_ERROR.CALC_EXP_VAL, 4, "\"zz\"")]
        [InlineData("value=cnt*2+1", "value=cnt+*2", CompileErrorInfo.COMPILE_ERROR.CALC_EXP_VAL, 4, "式の解析に失敗")]
        [InlineData("taskKind=0", "taskKind=3", CompileErrorInfo.COMPILE_ERROR.TASK_KIND, 0, "main のタスク種別設定が異常です")]
        public void WrongParameterEndsInItsError(string from, string to, CompileErrorInfo.COMPILE_ERROR expected, int stepID, string text)
        {
            string prj;
            ProjectManager pm = NewProject(out prj);

            Assert.Equal(expected, Compile(pm, prj, "main", MainFlow.Replace(from, to)));
            Assert.Equal(stepID, pm.CompileErr.StepID);
            Assert.Contains(text, m_errText);
            Assert.False(Directory.Exists(Path.Combine(prj, "FlowBinData")));
        }

        // Parts that had no setter, a setter without a record, or constants sent as variables:
        // each compiles, or a name nothing has ends in UNIT_ASSIGN (before, the compile thread died).
        [Theory]
        [InlineData(76, "kind=1\numName=cnt\nkind=0\nvalue=2\n", CompileErrorInfo.COMPILE_ERROR.OK)]
        [InlineData(89, "kind=1\numName=cnt\nkind=0\nvalue=2\n", CompileErrorInfo.COMPILE_ERROR.OK)]
        [InlineData(91, "", CompileErrorInfo.COMPILE_ERROR.OK)]
        [InlineData(14, "kind=1\naxisName=ax1\n", CompileErrorInfo.COMPILE_ERROR.OK)]
        [InlineData(10, "kind=1\naxisName=ax1\nkind=0\ninitSpeed=100\nkind=0\nspeed=200\nkind=0\naccelMode=0\n" +
            "kind=0\naccelSetMode=0\nkind=0\naccelRate=100\nkind=0\ndir=1\n", CompileErrorInfo.COMPILE_ERROR.OK)]
        [InlineData(50, "kind=1\nchName=da1\nkind=0\nvalue=1\n", CompileErrorInfo.COMPILE_ERROR.OK)]
        [InlineData(8, "kind=1\nbitName=none\nkind=0\nstatus=1\n", CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN)]
        [InlineData(135, "kind=2\nmmName=none\nkind=0\njudge=0\nkind=0\nstring=abc\n", CompileErrorInfo.COMPILE_ERROR.UNIT_ASSIGN)]
        public void PartKindCompilesOrEndsInItsError(int partsNo, string param, CompileErrorInfo.COMPILE_ERROR expected)
        {
            string prj;
            ProjectManager pm = NewProject(out prj);

            Assert.Equal(expected, Compile(pm, prj, "main", OnePartFlow(partsNo, param)));
        }

        // An axis move with speed 0 ends in its error and writes no step data.
        [Fact]
        public void AxisMoveWithWrongSpeedEndsInItsError()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.AXIS_PAXISMOVE_SPEED, Compile(pm, prj, "main", OnePartFlow(10,
                "kind=1\naxisName=ax1\nkind=0\ninitSpeed=100\nkind=0\nspeed=0\nkind=0\naccelMode=0\n" +
                "kind=0\naccelSetMode=0\nkind=0\naccelRate=100\nkind=0\ndir=1\n")));
            Assert.False(Directory.Exists(Path.Combine(prj, "FlowBinData")));
        }

        // A named string memory and UM operands read or stored by DA, string and emergency parts compile with
        // the global codes (string get 18, set 1, get 2), not as UNIT_ASSIGN or NONE; a UM copy in the editor's
        // parameter order compiles with its constant count and reads its source with get 2; a string copy
        // between named string memories stores with string set 17, reads with copy get 21 and its UM count with 2.
        [Fact]
        public void NamedMemoriesCompileWithGlobalCodes()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);
            pm.GetHandleUsearStringMemory().AddUserStringMemory(new UserStringMemory { Address = 3, Name = "s1" });
            pm.OutputBoardInfoForCompiler();
            string flow = "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
                "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
                "partsNo=135\nstepID=2\nkind=1\nmmName=s1\nkind=0\njudge=0\nkind=0\nstring=abc\ncomment=\nnext_t=3\nnext_f=3\n" +
                "partsNo=53\nstepID=3\nkind=1\nchName=da1\nkind=0\nbit=0\nkind=1\numName=cnt\ncomment=\nnext_t=4\nnext_f=4\n" +
                "partsNo=101\nstepID=4\n" + string.Concat(Core.FlowDocument.ParamNames(101).ConvertAll(n => n == "num" ? "kind=0\nnum=5\n" : "kind=1\n" + n + "=cnt\n")) +
                "comment=\nnext_t=5\nnext_f=0\n" +
                "partsNo=134\nstepID=5\nkind=1\numName=cnt\nkind=1\nstring=s1\ncomment=\nnext_t=6\nnext_f=0\n" +
                "partsNo=107\nstepID=6\nkind=1\numName=cnt\ncomment=\nnext_t=7\nnext_f=0\n" +
                "partsNo=137\nstepID=7\nkind=1\nmmName1=s1\nkind=1\nmmName2=s1\nkind=1\nvalue=cnt\ncomment=\nnext_t=8\nnext_f=0\n" +
                "partsNo=999\nstepID=8\ncomment=\n";

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, Compile(pm, prj, "main", flow));
            FlowBinData bin;
            using (StreamReader r = new StreamReader(Path.Combine(prj, "FlowBinData", "main.bindata")))
            {
                bin = (FlowBinData)new XmlSerializer(typeof(FlowBinData)).Deserialize(r);
            }
            Assert.Equal("18,2,2,1,18,1,17,21,2", string.Join(",", bin.StepSt[0].unionCmd.typebaseIdx[0].datatype_l,
                bin.StepSt[1].unionCmd.typebaseIdx[1].datatype_l, bin.StepSt[2].unionCmd.typebaseIdx[2].datatype_l,
                bin.StepSt[3].unionCmd.typebaseIdx[0].datatype_l, bin.StepSt[3].unionCmd.typebaseIdx[1].datatype_l,
                bin.StepSt[4].unionCmd.typebaseIdx[0].datatype_l, bin.StepSt[5].unionCmd.typebaseIdx[0].datatype_l,
                bin.StepSt[5].unionCmd.typebaseIdx[1].datatype_l, bin.StepSt[5].unionCmd.typebaseIdx[2].datatype_l));
        }

        // A timer read only into unit 2's user memory is placed on unit 2 as its timer 0: UTNo 100 (unit 2 * 100 + 0),
        // the step's timer operand on unit 2 with the unit's own timer data number (before, unit 1).
        [Fact]
        public void TimerUsedOnUnit2IsPlacedOnUnit2()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);
            pm.AddUnit();
            pm.GetHandleUsearMemory().AddUserMemory(new UserMemory { FitAddress = 40001, Name = "cnt2" });
            pm.GetHandleUserTimer().AddUserTimer("timer000", new UserTimer { ID = "timer000", Name = "t1" });
            pm.SaveUnitData();
            pm.OutputBoardInfoForCompiler();

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, Compile(pm, prj, "main", OnePartFlow(115, "kind=1\numName=cnt2\nkind=2\ntimerName=t1\n")));
            Assert.Contains("<UTNo>100</UTNo>", File.ReadAllText(Path.Combine(prj, "UT_INFO.xml")));
            FlowBinData bin;
            using (StreamReader r = new StreamReader(Path.Combine(prj, "FlowBinData", "main.bindata")))
            {
                bin = (FlowBinData)new XmlSerializer(typeof(FlowBinData)).Deserialize(r);
            }
            Assert.Equal(2, bin.StepSt[0].unionCmd.typebaseIdx[1].unitID);
            Assert.Equal(ParamIDAllocateMap.DataIDAllocation["MAIN:ユーザタイマ"], bin.StepSt[0].unionCmd.typebaseIdx[1].data);
        }

        // A non-volatile user memory of unit 2 (1010001) is set on unit 2, at its address 40001.
        [Fact]
        public void NonVolatileMemoryOfUnit2IsSetOnUnit2()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);
            pm.AddUnit();
            pm.GetHandleUsearMemory().AddUserMemory(new UserMemory { FitAddress = 1010001, Name = "nv2" });
            pm.SaveUnitData();
            pm.OutputBoardInfoForCompiler();

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, Compile(pm, prj, "main", OnePartFlow(76, "kind=1\numName=nv2\nkind=0\nvalue=2\n")));
            FlowBinData bin;
            using (StreamReader r = new StreamReader(Path.Combine(prj, "FlowBinData", "main.bindata")))
            {
                bin = (FlowBinData)new XmlSerializer(typeof(FlowBinData)).Deserialize(r);
            }
            Assert.Equal(2, bin.StepSt[0].unitID);
            Assert.Equal(2, bin.StepSt[0].unionCmd.typebaseIdx[0].unitID);
        }

        [Fact]
        public void SubroutinesCallingEachOtherAreRejected()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.CIRCULAR_REFERENCE_OCCURS,
                Compile(pm, prj, "a", SubFlow("a", "b"), "b", SubFlow("b", "a")));
        }

        // A flow drawn in the editor whose start part was dropped after the others (the compiler takes the first record as the start).
        [Fact]
        public void EditorFlowWithStartPlacedLastCompiles()
        {
            string prj;
            ProjectManager pm = NewProject(out prj);
            Core.FlowDocument doc = new Core.FlowDocument { Name = "main" };
            Core.FlowStep bit = doc.AddStep((int)StepData.PARTS_NO.P_BIT_OUT, 20, 100);
            Core.FlowStep end = doc.AddStep((int)StepData.PARTS_NO.END, 20, 180);
            doc.AddStep((int)StepData.PARTS_NO.START, 20, 20).NextT = bit.StepID;
            bit.NextT = end.StepID;
            bit.Params[0].Kind = 1;
            bit.Params[0].Value = "lamp";
            doc.Save(Path.Combine(prj, "FlowChart"));

            Assert.Equal(CompileErrorInfo.COMPILE_ERROR.OK, Compile(pm, prj));
        }
    }
}
