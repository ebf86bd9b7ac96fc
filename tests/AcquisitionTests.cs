/*
 * Drives Form1 from start to stop against a pseudo-terminal linked under a serial port name. The
 * tests send meter frames into it and pump messages until the form's timer has read and shown
 * them. They check four things: that Start opens the chosen port at the chosen baud rate, how one
 * frame fills the labels, bar, grid and chart, how the X window trims the plotted points, and how
 * Stop and the port watch put the toolbar back. The Pty must exist before the Ui, because Load
 * builds the port list once.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Xunit;
using static MS8236DataView.Tests.Frames;

namespace MS8236DataView.Tests
{
    /// <summary>Start, live readings, X window, Stop and the port watch, through a pseudo-terminal.</summary>
    public class AcquisitionTests
    {
        /// <summary>
        /// Pty links this name, and the port box lists it wrapped as "Serial port (...)".
        /// </summary>
        const string Port = "/dev/ttyUSB7";

        /// <summary>
        /// The stopped state: port closed, timer off, Start on, Stop off, and both combo boxes
        /// editable again. Stop and the port watch must both leave the form this way.
        /// </summary>
        static void AssertStopped(Ui ui)
        {
            Assert.False(ui.Get<SerialPort>("MySerialPort").IsOpen);
            Assert.False(ui.Get<Timer>("timer1").Enabled);
            Assert.True(ui.Get<ToolStripButton>("toolStripButton5").Enabled);
            Assert.False(ui.Get<ToolStripButton>("toolStripButton6").Enabled);
            Assert.True(ui.Get<ToolStripComboBox>("toolStripComboBox1").Enabled);
            Assert.True(ui.Get<ToolStripComboBox>("toolStripComboBox2").Enabled);
        }

        [Fact]
        public void StartOpensTheChosenPortAtTheChosenBaudRate()
        {
            // The pseudo-terminal comes first so that Load finds the port when it fills the list.
            using (new Pty(Port))
            using (var ui = new Ui())
            {
                // 2400 differs from the default of 9600, so the assert on BaudRate shows that the
                // box was read.
                ui.Get<ToolStripComboBox>("toolStripComboBox2").SelectedItem = "2400";
                var ports = ui.Get<ToolStripComboBox>("toolStripComboBox1");
                ports.SelectedItem = "Serial port (" + Port + ")";
                ui.Click("startToolStripMenuItem");

                var port = ui.Get<SerialPort>("MySerialPort");
                Assert.True(port.IsOpen);
                Assert.Equal(Port, port.PortName);
                Assert.Equal(2400, port.BaudRate);
                Assert.True(ui.Get<Timer>("timer1").Enabled);
                Assert.Equal(22, ui.Get<Timer>("timer1").Interval);
                Assert.False(ui.Get<ToolStripButton>("toolStripButton5").Enabled);
                Assert.True(ui.Get<ToolStripButton>("toolStripButton6").Enabled);
                Assert.False(ports.Enabled);
                Assert.False(ui.Get<ToolStripComboBox>("toolStripComboBox2").Enabled);
            }
        }

        /// <summary>
        /// No Pty here and no entry chosen. Start must report an error in a message box and change
        /// nothing.
        /// </summary>
        [Fact]
        public void StartWithoutAPortShowsTheErrorAndStaysStopped()
        {
            using (var ui = new Ui())
            {
                ui.Get<ToolStripComboBox>("toolStripComboBox1").SelectedIndex = -1;
                // Answering presses OK on the single box shown and returns its text.
                var shown = Ui.Answering(() => ui.Click("toolStripButton5"), "OK");
                Assert.Single(shown);
                AssertStopped(ui);
            }
        }

        [Fact]
        public void FramesShowInTheDisplaySymbolsGridAndChart()
        {
            using (var pty = new Pty(Port))
            using (var ui = new Ui())
            {
                ui.StartOn(Port);
                // 1.234 V, DC, AUTO, with 12 bar segments
                byte[] frame = Volts1234();
                // By the rule that a byte counts its bits up to the first clear one, 0xFF adds 8
                // and 0x0F adds 4, giving a bar of 12.
                frame[11] = 0xFF;
                frame[12] = 0x0F;
                pty.Send(frame);
                var list = ui.Get<PointPairList>("list");
                // The frame reaches the form only when timer1 ticks on this thread, so messages
                // are pumped until the point appears.
                Assert.True(Ui.PumpUntil(() => list.Count == 1));

                Assert.Equal("1.234 ", ui.Get<Label>("label2").Text);
                Assert.True(ui.Get<Label>("Label_V").Visible && ui.Get<Label>("Label_DC").Visible && ui.Get<Label>("Label_AUTO").Visible);
                Assert.False(ui.Get<Label>("Label_AC").Visible || ui.Get<Label>("Label_A").Visible || ui.Get<Label>("Label_m").Visible);
                Assert.Equal(12, ui.Get<ProgressBar>("progressBar1").Value);
                var cells = ui.Grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray();
                // Columns are number, mode, value, unit, REL and MAX/MIN/PEAK. The time in cell 6
                // is skipped because it changes, and cell 7 holds the date.
                Assert.Equal(new[] { "0", Ui.Text("DcVoltage"), "1.234", Ui.Text("V"), null, null }, cells.Take(6));
                Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), cells[7]);
                Assert.Equal(0, list[0].X);
                Assert.Equal(1.234, list[0].Y, 5);
                GraphPane pane = ui.Get<GraphPane>("mPane");
                // With the point after the first of four digits, the volt range is ±10, as in
                // DecodeTests' table.
                Assert.Equal(10, pane.YAxis.Scale.Max);
                Assert.Equal(Ui.Text("V"), pane.YAxis.Title.Text);
                Assert.Equal(Ui.Text("DcVoltage") + " " + Ui.Text("Test"), pane.Title.Text);

                // An overload, 0L kOhm, is plotted at the top of its range
                pty.Send(Frame(Blank, Blank, Digit[0], L, 21, 0x40 | 0x20));
                // The overload adds a grid row with the kOhm unit. It is plotted at 6600, the top
                // of the range it sets.
                Assert.True(Ui.PumpUntil(() => list.Count == 2));
                Assert.Equal(Ui.Text("KOhm"), ui.Grid.Rows[1].Cells[3].Value);
                Assert.Equal(6600, pane.YAxis.Scale.Max);
                Assert.Equal(6600, list[1].Y);
            }
        }

        /// <summary>
        /// No port is needed: the buffers are filled by hand with times 0 to 349 and ValueIndex
        /// 350, and timer1_Tick is called directly.
        /// </summary>
        [Fact]
        public void XWindowPlotsTheLastPointsChosen()
        {
            using (var ui = new Ui())
            {
                var times = ui.Get<int[]>("TimeBuffer");
                for (int i = 0; i < 350; i++)
                    times[i] = i;
                ui.Set("ValueIndex", 350);
                var window = ui.Get<ComboBox>("selXaxisWindow");
                var list = ui.Get<PointPairList>("list");

                // Entry 1 is "100", so the last 100 points are kept: 350 - 100 = 250 is the first
                // X.
                window.SelectedIndex = 1;
                ui.Call("timer1_Tick", null, EventArgs.Empty);
                Assert.Equal(100, list.Count);
                Assert.Equal(250, list[0].X);

                window.SelectedIndex = 2;
                ui.Call("timer1_Tick", null, EventArgs.Empty);
                Assert.Equal(200, list.Count);

                // Entry 0, "All", plots every buffered point.
                window.SelectedIndex = 0;
                ui.Call("timer1_Tick", null, EventArgs.Empty);
                Assert.Equal(350, list.Count);
            }
        }

        [Fact]
        public void StopClosesThePortAndRestoresTheToolbar()
        {
            using (var pty = new Pty(Port))
            using (var ui = new Ui())
            {
                ui.StartOn(Port);
                // toolStripButton6 is Stop. The menu items must follow the toolbar.
                ui.Click("toolStripButton6");
                AssertStopped(ui);
                Assert.True(ui.Get<ToolStripMenuItem>("startToolStripMenuItem").Enabled);
                Assert.False(ui.Get<ToolStripMenuItem>("stopToolStripMenuItem").Enabled);
                // A frame sent after Stop is never read, so 200 ms of pumping leaves the grid
                // empty.
                pty.Send(Volts1234());
                Ui.Pump(200);
                Assert.Equal(0, ui.Grid.Rows.Count);
            }
        }

        [Fact]
        public void PortWatchRefreshesTheListAndStopsAcquisition()
        {
            using (new Pty(Port))
            using (var ui = new Ui())
            {
                // Acquisition runs on ttyUSB7 while a second port appears and later disappears.
                ui.StartOn(Port);
                var ports = ui.Get<ToolStripComboBox>("toolStripComboBox1");
                int before = ports.Items.Count;
                using (new Pty("/dev/ttyUSB8"))
                {
                    // While the window's thread is busy, the watch waits for it
                    System.Threading.Thread.Sleep(2500);
                    // During the sleep the test thread pumps no messages, so the open port and the
                    // unchanged list show that nothing happened yet.
                    Assert.True(ui.Get<SerialPort>("MySerialPort").IsOpen);
                    Assert.Equal(before, ports.Items.Count);
                    // Once pumping resumes, the watch adds the new port within 4 s and stops the
                    // running acquisition.
                    Assert.True(Ui.PumpUntil(() => ports.Items.Count == before + 1, 4000));
                    Ui.Pump(100);
                    Assert.Contains("Serial port (/dev/ttyUSB8)", ports.Items.Cast<string>());
                    AssertStopped(ui);
                    // Reading now from ttyUSB8, whose Pty is disposed when this block ends.
                    ui.StartOn("/dev/ttyUSB8");
                }
                // The meter being read is unplugged
                ui.Call("timer1_Tick", null, EventArgs.Empty);
                // The list shrinks back, and the acquisition on the vanished port is stopped.
                Assert.True(Ui.PumpUntil(() => ports.Items.Count == before, 4000));
                Ui.Pump(100);
                AssertStopped(ui);
            }
        }
    }
}
