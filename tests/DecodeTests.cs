/*
 * Checks how Form1 turns a 22-byte frame into a value, a grid row, labels, a bar and a Y range.
 * Most tests call the private DataTreat directly with frames from Frames, as timer1_Tick would, so
 * no port is needed. The last test goes through a Pty to check how the tick finds the header
 * inside a batch of bytes. Frame bits are named by the mode and unit each case expects, not
 * explained further.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Xunit;
using static MS8236DataView.Tests.Frames;

namespace MS8236DataView.Tests
{
    /// <summary>The rules DataTreat and timer1_Tick decode frames by.</summary>
    public class DecodeTests
    {
        /// <summary>Decodes a frame as timer1_Tick hands it on; returns its grid row and buffered value.</summary>
        static string[] Decode(Ui ui, byte[] frame, out double value)
        {
            // DataTreat adds a grid row and stores the value. The test reads slot ValueIndex - 1,
            // so it expects the index to move past the slot just filled.
            ui.Call("DataTreat", frame);
            value = ui.Get<double[]>("ValueBuffer")[ui.Get<int>("ValueIndex") - 1];
            return ui.Grid.Rows[ui.Grid.Rows.Count - 1].Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray();
        }

        [Fact]
        public void DecimalPointPlaceSetsTheValueAndTheVoltRange()
        {
            using (var ui = new Ui())
            {
                // One scale serves every case. Each case checks the range set by its own frame,
                // since a later decode replaces it.
                var scale = ui.Get<GraphPane>("mPane").YAxis.Scale;
                // (bit 7 on bytes 9, 8, 7, 6), value, range
                var cases = new[]
                {
                    Tuple.Create(new[] { Dp, 0, 0, 0 }, 0.1234, 10.0),
                    Tuple.Create(new[] { 0, Dp, 0, 0 }, 1.234, 10.0),
                    Tuple.Create(new[] { 0, 0, Dp, 0 }, 12.34, 66.0),
                    Tuple.Create(new[] { 0, 0, 0, Dp }, 123.4, 660.0),
                    Tuple.Create(new[] { 0, 0, 0, 0 }, 1234.0, 1100.0),
                };
                // Traced: with the point on byte 9 the digits 1 2 3 4 read 0.1234, in range ±10.
                // With no point they read 1234, in range ±1100. Byte 21 bit 0x08 makes each case
                // DC volts.
                foreach (var c in cases)
                {
                    double value;
                    Decode(ui, Frame(Digit[1] | c.Item1[0], Digit[2] | c.Item1[1], Digit[3] | c.Item1[2], Digit[4] | c.Item1[3], 21, 0x08), out value);
                    Assert.Equal(c.Item2, value, 4);
                    Assert.Equal(c.Item3, scale.Max);
                    Assert.Equal(-c.Item3, scale.Min);
                }
            }
        }

        [Fact]
        public void MinusSignNegatesAndPinsAnOverloadToTheRangeMinimum()
        {
            using (var ui = new Ui())
            {
                double value;
                // Byte 10 bit 0x08 is the minus sign. The blank leftmost character is dropped, so
                // the display reads "- 0.56" and the value is -0.56. The range of this current
                // mode reaches -70.
                string[] row = Decode(ui, Frame(Blank, Digit[0], Digit[5] | Dp, Digit[6], 10, 0x08, 21, 0x04 | 0x02), out value);
                Assert.Equal("- 0.56 ", ui.Get<Label>("label2").Text);
                Assert.Equal("- 0.56", row[2]);
                Assert.Equal(-0.56, value, 5);
                Assert.Equal(-70, ui.Get<GraphPane>("mPane").YAxis.Scale.Min);

                // A negative overload, "- 0L" in DC volts, is pinned to -1100, the bottom of the
                // widest volt range.
                Decode(ui, Frame(Blank, Blank, Digit[0], L, 10, 0x08, 21, 0x08), out value);
                Assert.Equal(-1100, value);
            }
        }

        [Fact]
        public void ADisplayWithoutANumberAddsItsRowButNoPoint()
        {
            using (var ui = new Ui())
            {
                // dashes, as during a mode change
                double value;
                // Four dashes still give a grid row with text "----" and unit V. The buffered
                // value is NaN.
                string[] row = Decode(ui, Frame(Minus, Minus, Minus, Minus, 21, 0x08), out value);
                Assert.Equal(new[] { "----", Ui.Text("V") }, row.Skip(2).Take(2));
                Assert.True(double.IsNaN(value));
                ui.Call("timer1_Tick", null, EventArgs.Empty);
                // The tick turns the NaN into an invalid point, so nothing is drawn for it.
                Assert.All(ui.Get<PointPairList>("list"), p => Assert.True(p.IsInvalid));
            }
        }

        [Fact]
        public void SymbolBitsChooseTheModeAndTheUnit()
        {
            using (var ui = new Ui())
            {
                // frame bytes (index, value), mode, unit
                var cases = new[]
                {
                    Tuple.Create(new[] { 21, 0x40 | 0x20 }, "Resistance", "KOhm"),
                    Tuple.Create(new[] { 21, 0x40 | 0x10 }, "Resistance", "MOhm"),
                    Tuple.Create(new[] { 21, 0x80 }, "Frequency", "Hz"),
                    Tuple.Create(new[] { 21, 0x80 | 0x20 }, "Frequency", "KHz"),
                    Tuple.Create(new[] { 20, 0x80 | 0x40 }, "Capacitance", "nF"),
                    Tuple.Create(new[] { 20, 0x80 | 0x20 }, "Capacitance", "uF"),
                    Tuple.Create(new[] { 20, 0x80 | 0x10 }, "Capacitance", "mF"),
                    Tuple.Create(new[] { 20, 0x01 }, "Temperature", "Celsius"),
                    Tuple.Create(new[] { 20, 0x02 }, "Temperature", "Fahrenheit"),
                    Tuple.Create(new[] { 19, 0x20 }, "Duty", "Percentage"),
                    Tuple.Create(new[] { 19, 0x40 }, "Transistor", "hFE"),
                    Tuple.Create(new[] { 21, 0x08 | 0x02 }, "DcVoltage", "mV"),
                    Tuple.Create(new[] { 21, 0x08 | 0x01 }, "DcVoltage", "uV"),
                    Tuple.Create(new[] { 21, 0x04 | 0x01 }, "DcCurrent", "uA"),
                    Tuple.Create(new[] { 21, 0x04, 10, 0x02 }, "AcCurrent", "A"),
                    Tuple.Create(new[] { 21, 0x08 | 0x02, 10, 0x01 | 0x02 }, "DiodeVoltage", "V"),
                };
                // Each case decodes 1.2 34 plus its symbol bits. Skip(1).Take(3) gives mode, value
                // and unit, and the Where drops the value.
                foreach (var c in cases)
                {
                    double value;
                    string[] row = Decode(ui, Frame(Digit[1], Digit[2] | Dp, Digit[3], Digit[4], c.Item1), out value);
                    Assert.Equal(new[] { Ui.Text(c.Item2), Ui.Text(c.Item3) }, row.Skip(1).Take(3).Where((s, i) => i != 1));
                }
                // The last case sets byte 10 bits 0x01 and 0x02. The diode label shows and the AC
                // label does not, although 0x02 alone on byte 10 gives AC in the case before.
                Assert.False(ui.Get<Label>("Label_AC").Visible);
                Assert.True(ui.Get<Label>("Label_Diode").Visible);
            }
        }

        [Fact]
        public void RelAndTheLastOfMaxMinPeakFillTheirColumns()
        {
            using (var ui = new Ui())
            {
                double value;
                // Byte 18 bit 0x80 fills REL, and byte 19 bits 0x02 | 0x08 give MIN.
                string[] row = Decode(ui, Frame(Digit[1], Digit[2], Digit[3], Digit[4], 21, 0x08, 18, 0x80, 19, 0x02 | 0x08), out value);
                Assert.Equal(new[] { Ui.Text("REL"), Ui.Text("MIN") }, row.Skip(4).Take(2));
                // With 0x04 also set, only PEAK fills the column. With no byte 18 bit 0x80, REL
                // stays empty.
                row = Decode(ui, Frame(Digit[1], Digit[2], Digit[3], Digit[4], 21, 0x08, 19, 0x02 | 0x08 | 0x04), out value);
                Assert.Equal(new[] { null, Ui.Text("PEAK") }, row.Skip(4).Take(2));
            }
        }

        [Fact]
        public void BarCountsEachByteUpToItsFirstClearBit()
        {
            using (var ui = new Ui())
            {
                double value;
                // 8 + 3 + 1 + 0 + 8, then only the low four bits of byte 18: 2
                Decode(ui, Frame(Digit[1], Digit[2], Digit[3], Digit[4], 21, 0x08, 11, 0xFF, 12, 0x07, 13, 0x05, 15, 0xFF, 18, 0xF3), out value);
                // Bytes 14, 16 and 17 are zero and add nothing. The high bits of byte 18 hold
                // symbols such as AUTO (0x20) and REL (0x80), which is why only its low four bits
                // count.
                Assert.Equal(22, ui.Get<ProgressBar>("progressBar1").Value);
            }
        }

        [Fact]
        public void BatchesAreSearchedForTheHeaderAndWrongHeadersDropped()
        {
            using (var pty = new Pty("/dev/ttyUSB7"))
            using (var ui = new Ui())
            {
                ui.StartOn(pty.Port);
                // junk, a frame, and the start of the next one, all in one batch of 34 bytes
                pty.Send(new byte[] { 1, 2, 0xAA, 0x55, 0x52 }.Concat(Volts1234()).Concat(Volts1234().Take(7)).ToArray());
                // The junk holds 0xAA 0x55 0x52, followed by 0xAA rather than the fourth header
                // byte, so the search passes it. The 7 trailing bytes do not make a frame, and
                // exactly one row appears.
                Assert.True(Ui.PumpUntil(() => ui.Grid.Rows.Count == 1));
                Assert.Equal("1.234", ui.Grid.Rows[0].Cells[2].Value);

                // 9999 V behind a wrong header. Mono's SerialPort.Read of the 0 bytes left waits
                // for the next bytes, so frames keep coming as from the meter.
                byte[] wrong = Frame(Digit[9], Digit[9], Digit[9], Digit[9], 21, 0x08);
                // Only the fourth header byte differs, from 0x24 to 0x25, and that is enough for
                // the frame to be dropped.
                wrong[3] = 0x25;
                pty.Send(wrong);
                // Good frames every 100 ms keep the reads going until a second row appears. Errors
                // are ignored in case the Pty is already gone.
                var meter = new System.Threading.Timer(_ => { try { pty.Send(Volts1234()); } catch (Exception) { } }, null, 100, 100);
                Assert.True(Ui.PumpUntil(() => ui.Grid.Rows.Count == 2));
                meter.Dispose();
                // The 9999 frame behind the wrong header never reached the grid.
                Assert.DoesNotContain("9999", ui.Grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
            }
        }
    }
}
