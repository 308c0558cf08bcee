/*
 * Runs the built program as a separate mono process with the -test argument on a new project
 * holding one main flow. It then checks that the process ends within a minute and that task, step
 * and binary data files appear in the project. Each test instance works in its own temporary
 * directory, which Dispose removes.
 */
using System;
using System.Diagnostics;
using System.IO;
using NX2K_Project_Navigator;
using Xunit;

namespace Tests
{
    public class CompileOnlyTests : IDisposable
    {
        // start -> dwell 100 -> end
        private const string MainFlow =
            "taskID=00000001-0000-0000-0000-000000000001\ntaskKind=0\nstartState=1\nemgState=0\n" +
            "partsNo=0\nstepID=1\ncomment=\nnext_t=2\nnext_f=0\n" +
            "partsNo=114\nstepID=2\nkind=0\nname=\nkind=0\nvalue=100\ncomment=\nnext_t=3\nnext_f=0\n" +
            "partsNo=999\nstepID=3\ncomment=\n";

        /// <summary>
        /// The GUID in "N" format gives each test instance its own directory.
        /// </summary>
        private string m_dir = Path.Combine(Path.GetTempPath(), "cmpo_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // An IOException while deleting is ignored, so cleanup cannot fail the test.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        // "-test <x.nx2kprj>": the program compiles the project without its UI and ends by itself.
        [Fact]
        public void TestArgumentCompilesProjectAndEnds()
        {
            Directory.CreateDirectory(m_dir);
            new ProjectManager().NewProject("prj", m_dir, false, "");
            string prj = Path.Combine(m_dir, "prj");
            File.WriteAllText(Path.Combine(prj, "FlowChart", "main.output"), MainFlow);

            // the exe is copied beside the test assembly with the project it references
            string exe = Path.Combine(Path.GetDirectoryName(typeof(ProjectManager).Assembly.Location), "NX2K_Project_Navigator.exe");
            // Both paths are quoted so spaces in the temporary path do not split the arguments.
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + exe + "\" -test \"" + Path.Combine(prj, "prj.nx2kprj") + "\"");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Path.GetDirectoryName(exe);
            using (Process p = Process.Start(psi))
            {
                // WaitForExit returns false if the process is still running after 60000 ms, which
                // fails the test instead of blocking it.
                Assert.True(p.WaitForExit(60000));
            }

            // FileInfo.Length throws if the file is missing, so this line also checks that the
            // file exists.
            Assert.True(new FileInfo(Path.Combine(prj, "BinaryData", "TaskData.bin")).Length > 0);
            Assert.True(File.Exists(Path.Combine(prj, "FlowTaskData", "main.taskdata")));
            Assert.True(File.Exists(Path.Combine(prj, "FlowBinData", "main.bindata")));
        }
    }
}
