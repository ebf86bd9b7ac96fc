/*
 * Tests the file jobs and the close prompt. Each job is run through Ui.Click, with Answering
 * replying to message boxes and file dialogs in the order they open and returning the texts they
 * showed. Readings are mostly added by calling DataTreat directly; a Pty is used only where a
 * running acquisition matters. The saved .mdt format is one grid row per line with cells joined by
 * '$', and Open rebuilds both the grid and the plotted points from it.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using Xunit;
using static MS8236DataView.Tests.Frames;

namespace MS8236DataView.Tests
{
    /// <summary>New, Save, Open, Export, Exit, About and the close prompt.</summary>
    public class LogTests
    {
        /// <summary>
        /// A fresh name in the temp folder for each test, so files from other tests are never read.
        /// </summary>
        static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>1.234 V, -0.56 mA and 0L kOhm, as timer1_Tick hands them to DataTreat.</summary>
        static void AddReadings(Ui ui)
        {
            // Three modes in a row: DC volts, a negative current in mA, and a kOhm overload.
            ui.Call("DataTreat", Volts1234());
            ui.Call("DataTreat", Frame(Blank, Digit[0], Digit[5] | Dp, Digit[6], 10, 0x08, 21, 0x04 | 0x02));
            ui.Call("DataTreat", Frame(Blank, Blank, Digit[0], L, 21, 0x40 | 0x20));
        }

        static string[][] Rows(Ui ui)
        {
            // Empty cells become "", so rows compare directly with saved and exported fields.
            return ui.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (c.Value ?? "").ToString()).ToArray()).ToArray();
        }

        [Fact]
        public void SaveThenOpenGivesBackTheRowsAndPoints()
        {
            using (var ui = new Ui())
            {
                AddReadings(ui);
                // and a blank display
                ui.Call("DataTreat", Frame(Blank, Blank, Blank, Blank));
                string[][] rows = Rows(ui);
                string path = TempFile(".mdt");
                // The answers go to the save dialog (the path) and then to the success box (OK).
                // The dialog's title and the message are both recorded.
                var shown = Ui.Answering(() => ui.Click("toolStripButton3"), path, "OK");
                Assert.Equal(new[] { Ui.Text("FileSave"), Ui.Text("DataSavedSuccessfully") }, shown);
                // Each file line is one grid row, with its cells joined by '$'.
                Assert.Equal(rows.Select(r => string.Join("$", r)), File.ReadAllLines(path));

                // toolStripButton1, answered Yes, empties the grid, so the rows compared next can
                // only come from the file.
                Ui.Answering(() => ui.Click("toolStripButton1"), "Yes");
                shown = Ui.Answering(() => ui.Click("openToolStripMenuItem"), path);
                Assert.Equal(new[] { Ui.Text("FileOpen") }, shown);
                Assert.Equal(rows, Rows(ui));
                // After Open the current cell is on the last row.
                Assert.Equal(3, ui.Grid.CurrentCell.RowIndex);
                var list = ui.Get<PointPairList>("list");
                Assert.Equal(new double[] { 0, 1, 2, 3 }, list.Select(p => p.X));
                // Points are rebuilt with X 0 to 3. The 0L kOhm reading is again plotted at 6600,
                // and the blank display at NaN.
                Assert.Equal(new[] { 1.234, -0.56, 6600, double.NaN }, list.Select(p => Math.Round(p.Y, 5)));
            }
        }

        [Fact]
        public void ExportWritesTheHeaderAndTabSeparatedRows()
        {
            using (var ui = new Ui())
            {
                AddReadings(ui);
                string path = TempFile(".txt");
                // After the file dialog two boxes open and both get OK. The success message is the
                // last.
                var shown = Ui.Answering(() => ui.Click("toolStripButton4"), path, "OK", "OK");
                Assert.Equal(Ui.Text("DataExportSuccessfully"), shown.Last());
                string[] lines = File.ReadAllLines(path);
                Assert.Equal("No.\tMode\tValue\tUnit\tREL\tMAX/MIN/PEAK\tTime\tDate", lines[0]);
                Assert.Equal(Rows(ui).Select(r => string.Join("\t", r)), lines.Skip(1));
                // The empty REL and MAX/MIN/PEAK cells show up as empty tab fields.
                Assert.StartsWith("0\t" + Ui.Text("DcVoltage") + "\t1.234\tV\t\t\t", lines[1]);
            }
        }

        [Fact]
        public void NewClearsTheGridTheChartAndTheBufferIndex()
        {
            using (var ui = new Ui())
            {
                AddReadings(ui);
                // timer1_Tick builds the plotted list from the buffers: one point per reading,
                // three here.
                ui.Call("timer1_Tick", null, EventArgs.Empty);
                var list = ui.Get<PointPairList>("list");
                Assert.Equal(3, list.Count);
                var shown = Ui.Answering(() => ui.Click("newToolStripMenuItem"), "Yes");
                Assert.Equal(new[] { Ui.Text("NewFileCreat") }, shown);
                Assert.Empty(ui.Grid.Rows);
                Assert.Empty(list);
                // With ValueIndex at 0, the next reading fills the first slot again.
                Assert.Equal(0, ui.Get<int>("ValueIndex"));
            }
        }

        [Fact]
        public void FileJobsRefuseWhileAcquisitionRuns()
        {
            using (var pty = new Pty("/dev/ttyUSB7"))
            using (var ui = new Ui())
            {
                ui.StartOn(pty.Port);
                AddReadings(ui);
                // While running, each of the four toolbar jobs only shows the same warning. The
                // grid keeps its 3 rows, so nothing was cleared or loaded.
                foreach (string job in new[] { "toolStripButton1", "toolStripButton2", "toolStripButton3", "toolStripButton4" })
                {
                    var shown = Ui.Answering(() => ui.Click(job), "OK");
                    Assert.Equal(new[] { Ui.Text("PleaseStopBeforeOperating") }, shown);
                }
                Assert.Equal(3, ui.Grid.Rows.Count);
            }
        }

        [Fact]
        public void ExitClosesThePortAndTheWindowAndLeavesNoThreadRunning()
        {
            using (var pty = new Pty("/dev/ttyUSB7"))
            using (var ui = new Ui())
            {
                ui.StartOn(pty.Port);
                var shown = Ui.Answering(() => ui.Click("exitToolStripMenuItem"), "Yes");
                Assert.Equal(new[] { Ui.Text("ExitMeassage") }, shown);
                Assert.False(ui.Get<SerialPort>("MySerialPort").IsOpen);
                Assert.True(ui.Form.IsDisposed);
            }
            // Stopped, the port watch goes on; it must not keep the process alive
            using (var ui = new Ui())
            {
                // The thread is taken before Exit, because the form is disposed afterwards.
                var watch = ui.Get<Thread>("ComCheckThread");
                Ui.Answering(() => ui.Click("exitToolStripMenuItem"), "Yes");
                Assert.True(ui.Form.IsDisposed);
                // Either the watch has ended, or it is a background thread that cannot hold the
                // process open.
                Assert.True(watch.IsBackground || !watch.IsAlive);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (var ui = new Ui())
            {
                Assert.Equal(new[] { Ui.Text("Ver") }, Ui.Answering(() => ui.Click("aboutToolStripMenuItem"), "OK"));
            }
        }

        [Fact]
        public void OpenBuffersTheLast10240RowsAndPinsOverloadsToTheRangeLimits()
        {
            using (var ui = new Ui())
            {
                string path = TempFile(".mdt");
                // 10300 rows in V, each with value i + 0.5, except rows 10298 ("- 0L") and 10299
                // ("  0L").
                File.WriteAllLines(path, Enumerable.Range(0, 10300).Select(i =>
                    i + "$$" + (i == 10298 ? "- 0L" : i == 10299 ? "  0L" : i + ".5") + "$V$$$00:00:00$2026-01-01"));
                Ui.Answering(() => ui.Click("toolStripButton2"), path);

                Assert.Equal(10300, ui.Grid.Rows.Count);
                var list = ui.Get<PointPairList>("list");
                // The grid keeps all rows, but only the last 10240 are buffered and plotted. 10300
                // - 10240 = 60, so the first point is row 60, with value 60.5.
                Assert.Equal(10240, list.Count);
                Assert.Equal(10240, ui.Get<int>("ValueIndex"));
                Assert.Equal(60, list[0].X);
                Assert.Equal(60.5, list[0].Y);
                Assert.Equal(10299, list[10239].X);
                // The two overloads are pinned to -6000 and 6000.
                Assert.Equal(-6000, list[10238].Y);
                Assert.Equal(6000, list[10239].Y);
            }
        }

        [Fact]
        public void ClosingAsksToSaveOnlyAfterReadingsArrived()
        {
            using (var ui = new Ui())
            {
                AddReadings(ui);
                // Readings put in by DataTreat alone do not make closing ask, and no box appears.
                Assert.Empty(Ui.Answering(() => ui.Form.Close()));
            }
            using (var pty = new Pty("/dev/ttyUSB7"))
            using (var ui = new Ui())
            {
                ui.StartOn(pty.Port);
                pty.Send(Volts1234());
                // A reading that came over the port does make closing ask.
                Assert.True(Ui.PumpUntil(() => ui.Grid.Rows.Count == 1));
                string path = TempFile(".mdt");
                // The answers are Yes to save, then the path, then OK. The file holds the single
                // row received.
                var shown = Ui.Answering(() => ui.Form.Close(), "Yes", path, "OK");
                Assert.Equal(new[] { Ui.Text("SaveMeassage"), Ui.Text("FileSave"), Ui.Text("DataSavedSuccessfully") }, shown);
                Assert.Single(File.ReadAllLines(path));
            }
        }
    }
}
