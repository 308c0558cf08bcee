/*
 * Tests that unit, board, memory and flow data survive being written out and read back. Each test
 * builds state through UnitManager or ProjectManager and writes it to unit XML, the editor name
 * list, the compiler init file, an exported board file or flow output files. It then reads the
 * data back through the matching reader and checks that names and codes survive. Name validation
 * is checked through the expression parser and through UnitManager's board and string-memory
 * checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using ExpressionConverter.INEpression;
using NX2K_Project_Navigator;
using NX2K_Project_Navigator.BoardInformation;
using NX2K_Project_Navigator.Search;
using Xunit;

namespace Tests
{
    // Init settings as DW_InitSetting/DW_Board_*/DW_User* drive them: UnitManager, the boards, Validator and Searcher.
    public class BoardTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own GUID-named folder,
        /// and only the tests that need it create it.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "brd_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // For tests that never create the folder, Delete throws DirectoryNotFoundException,
            // which derives from IOException and is ignored here.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        /// <summary>
        /// Slot numbers follow this array: the kind at index i goes into board slot i + 1, so SCI
        /// lands in slot 8, which the casts below rely on.
        /// </summary>
        private static readonly string[] Kinds = { "IO", "AD", "AD2", "DA", "P1", "P4", "CNT", "SCI" };

        [Fact]
        public void EveryBoardKindAndMemorySurvivesUnitDataXml()
        {
            UnitManager um = new UnitManager();
            Unit unit = um.GetHandleUnit(1);
            for (int i = 0; i < Kinds.Length; i++)
            {
                Assert.True(unit.AddBoard(Kinds[i], i + 1));
                ExtensionBoard brd = unit.GetHandleBoard(i + 1);
                // IO boards name their port and every other kind names its first channel; "N" plus
                // the kind makes each name distinct, for example "NAD2".
                brd.SetProperty(Kinds[i] == "IO" ? "portName" : "ch1Name", "N" + Kinds[i]);
            }
            ((SCIBoard)unit.GetHandleBoard(8)).SetStartCode(new List<string> { "\\s" }, 1);
            ((SCIBoard)unit.GetHandleBoard(8)).SetEndCode(new List<string> { "\\e", "\\r" }, 1);
            TouchPanel tp = unit.GetHandleTouchPanel(1);
            tp.Name = "GOT1";
            unit.SetTouchPanel(1, tp);
            // FitAddress 11 is the key that the reloaded user memory is indexed by in the checks
            // below.
            um.GetHandleUserMemory().AddUserMemory(new UserMemory { FitAddress = 11, Name = "SPEED", InitialValue = 100 });

            XmlDocument doc = new XmlDocument();
            um.Save(doc);
            // The second manager starts empty, so everything checked below must come from the
            // saved XML.
            UnitManager back = new UnitManager();
            back.Load(doc);

            Unit u = back.GetHandleUnit(1);
            for (int i = 0; i < Kinds.Length; i++)
            {
                ExtensionBoard brd = u.GetHandleBoard(i + 1);
                // Comparing runtime types shows that Load rebuilt the same board subclass for each
                // kind.
                Assert.Equal(unit.GetHandleBoard(i + 1).GetType(), brd.GetType());
                Assert.Equal("N" + Kinds[i], brd.GetProperty(Kinds[i] == "IO" ? "portName" : "ch1Name"));
            }
            Assert.Equal(new[] { "\\e", "\\r" }, ((SCIBoard)u.GetHandleBoard(8)).GetEndCode(1));
            // Besides keeping the stored text codes, the end code must convert to characters:
            // "\\e" to (char)3 and "\\r" to a carriage return.
            Assert.Equal(new[] { (char)3, '\r' }, ((SCIBoard)u.GetHandleBoard(8)).GetEndCodeAsciiList(1));
            Assert.Equal("GOT1", u.GetHandleTouchPanel(1).Name);
            Assert.Equal("SPEED", back.GetHandleUserMemory()[11].Name);
            Assert.Equal(100.0, back.GetHandleUserMemory()[11].InitialValue);

            // The flowchart editor's name lists (FlowChart\input.txt) cover every board, AD2 included.
            Directory.CreateDirectory(m_dir);
            string input = Path.Combine(m_dir, "input.txt");
            // The list is written from the reloaded manager, so finding the AD2 and SCI names
            // shows they passed through both the XML round trip and the editor output.
            Assert.True(back.OutputBoardInfoForEditor(input));
            string text = File.ReadAllText(input);
            Assert.Contains("ch1Name=NAD2", text);
            Assert.Contains("ch1Name=NSCI", text);
        }

        // FlowChart\output_compiler.txt as UnitManager writes it and InitBinaryReader reads it back for the compiler.
        [Fact]
        public void SerialStartAndEndCodesAreReadBackIntoTheirOwnFields()
        {
            // FolderPath is the FlowChart subfolder, while the reader below is given m_dir itself.
            UnitManager um = new UnitManager { FolderPath = Path.Combine(m_dir, "FlowChart") };
            Directory.CreateDirectory(um.FolderPath);
            um.GetHandleUnit(1).AddBoard("SCI", 1);
            ((SCIBoard)um.GetHandleUnit(1).GetHandleBoard(1)).SetStartCode(new List<string> { "\\s" }, 1);
            ((SCIBoard)um.GetHandleUnit(1).GetHandleBoard(1)).SetEndCode(new List<string> { "\\r" }, 1);
            Assert.True(um.OutputBoardInfoForCompiler());

            CompileInitData init = new CompileInitData();
            Assert.Equal(NX2K_Project_Navigator.FileIO.InitBinaryReader.SUCCESS, new NX2K_Project_Navigator.FileIO.InitBinaryReader(ref init).ReadInitDataFile(m_dir));
            // UnitData[0] and ExtBoard[0] hold unit 1 and the SCI board in slot 1, and ChData[0]
            // is its channel 1.
            SCIChData ch1 = ((SCIBoardData)init.UnitData[0].ExtBoard[0]).ChData[0];
            // Start and end codes are checked separately, so if the two fields were swapped the
            // test would fail.
            Assert.Equal(new[] { "\\s" }, ch1.StartCode);
            Assert.Equal(new[] { "\\r" }, ch1.EndCode);
        }

        // The board window's エクスポート/インポート buttons.
        [Fact]
        public void ExportedBoardImportsIntoAnotherSlot()
        {
            Directory.CreateDirectory(m_dir);
            UnitManager um = new UnitManager();
            um.GetHandleUnit(1).AddBoard("CNT", 7);
            um.GetHandleUnit(1).GetHandleBoard(7).SetProperty("ch1Name", "ENC1");
            string file = Path.Combine(m_dir, "cnt.nx2kbrd");
            // An empty string from Export and Import means success; any other text is an error
            // message.
            Assert.Equal(string.Empty, um.Export(file, 1, 7));

            // The target is a fresh CounterBoard, so the name can only come from the file.
            ExtensionBoard target = new CounterBoard();
            Assert.Equal(string.Empty, um.Import(file, ref target));
            Assert.Equal("ENC1", target.GetProperty("ch1Name"));
        }

        // DW_Search: a name used in two flow steps is found in both, with the step it jumps to.
        [Fact]
        public void SearcherFindsNameInEveryFlowStep()
        {
            Directory.CreateDirectory(m_dir);
            ProjectManager pm = new ProjectManager();
            pm.NewProject("prj", m_dir, false, "");
            string flowDir = Path.Combine(m_dir, "prj", "FlowChart");
            // Main holds SPEED at step 2 and POSX at step 3, and Sub holds SPEED at step 5, so
            // only steps 2 and 5 should match.
            File.WriteAllText(Path.Combine(flowDir, "Main.output"),
                "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\n" +
                "partsNo=94\nstepID=2\nkind=1\numName=[0000011]SPEED\nkind=0\nvalue=1\ncomment=\nnext_t=3\nnext_f=0\n" +
                "partsNo=94\nstepID=3\nkind=1\numName=[0000012]POSX\nkind=0\nvalue=2\ncomment=\nnext_t=4\nnext_f=0\n");
            File.WriteAllText(Path.Combine(flowDir, "Sub.output"),
                "taskID=00000001-0000-0000-0000-000000000002\ntaskKind=2\n" +
                "partsNo=94\nstepID=5\nkind=1\numName=[0000011]SPEED\nkind=0\nvalue=0\ncomment=\nnext_t=6\nnext_f=0\n");

            List<SearchItem> found = new Searcher(pm).Search("SPEED", -1, flowDir,
                new List<Searcher.SearchTarget> { Searcher.SearchTarget.UM });

            // SearchContent[2] supplies the flow name, and sorting keeps the check independent of
            // the order in which files are found.
            Assert.Equal(new[] { "Main:2", "Sub:5" },
                found.Select(f => f.SearchContent[2] + ":" + f.StepID).OrderBy(s => s).ToArray());
        }

        // Name rules: 001's parser as DW_UserMemory.checkUMName calls it; Validator's blank/length rules and duplicates via UnitManager.
        [Fact]
        public void WrongNamesAreRefused()
        {
            // A new Parser is created for each call, so no state carries over between names.
            Func<string, bool> parses = s => { Parser p = new Parser(); p.Parse(s); return p.IsParserSucceed; };
            Assert.True(parses("SPEED"));
            // A name that starts with a digit and the word sin must both fail to parse.
            Assert.False(parses("1BAD"));
            Assert.False(parses("sin"));

            UnitManager um = new UnitManager();
            um.GetHandleUnit(1).AddBoard("IO", 1);
            ExtensionBoard io = um.GetHandleUnit(1).GetHandleBoard(1);
            io.SetProperty("in_bit00Name", "SW");
            io.SetProperty("in_bit01Name", "SW");
            // When the same name is on two input bits, the result must mention that name.
            Assert.Contains("SW", um.ValidateNewBoard(io));
            io.SetProperty("in_bit01Name", "   ");
            Assert.Contains("空白のみ", um.ValidateNewBoard(io));
            // Sixty-five characters is one more than the limit the message names.
            io.SetProperty("in_bit01Name", new string('X', 65));
            Assert.Contains("最大64文字", um.ValidateNewBoard(io));
            io.SetProperty("in_bit01Name", "SW2");
            // An empty string means the board passes every check.
            Assert.Equal(string.Empty, um.ValidateNewBoard(io));

            List<PrimaryElement> names = new List<PrimaryElement> { new PrimaryElement("USM", "MSG"), new PrimaryElement("USM", "MSG") };
            // Two string memories with the same kind and name must produce a message.
            Assert.NotEqual(string.Empty, um.ValidateNewUserStringMemory(names));
        }
    }
}
