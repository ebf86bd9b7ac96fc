/*
 * Checks what Form1's Load sets up. The port list must match SerialPortFindHelper with its last
 * entry chosen. The baud rates are 2400 and 9600, with 9600 shown, and the X window choices start
 * at All. The port watch thread must be running. The same is then checked with Ui loading the form
 * as an unprivileged user whose fonts are not yet installed.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MS8236DataView.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadFillsThePortBaudAndXWindowLists()
        {
            // The Pty exists before the form, so Load lists its port.
            using (new Pty("/dev/ttyUSB7"))
            using (var ui = new Ui())
            {
                var ports = ui.Get<ToolStripComboBox>("toolStripComboBox1");
                Assert.Equal(SerialPortFindHelper.GetSerialPort(), ports.Items.Cast<string>());
                Assert.Contains("Serial port (/dev/ttyUSB7)", ports.Items.Cast<string>());
                // The newest entry, the last one, is chosen by default.
                Assert.Equal(ports.Items.Count - 1, ports.SelectedIndex);
                var bauds = ui.Get<ToolStripComboBox>("toolStripComboBox2");
                Assert.Equal(new[] { "2400", "9600" }, bauds.Items.Cast<string>());
                Assert.Equal("9600", bauds.Text);
                var window = ui.Get<ComboBox>("selXaxisWindow");
                Assert.Equal(new[] { "All", "100", "200", "400", "800", "1000", "2000", "4000", "8000" }, window.Items.Cast<string>());
                Assert.Equal(0, window.SelectedIndex);
                Assert.True(ui.Get<System.Threading.Thread>("ComCheckThread").IsAlive);
            }
            // A user who may not install the fonts: Load goes on to its end
            using (var ui = new Ui(asUser: true))
            {
                // The watch thread running shows that Load went on past the font step.
                Assert.True(ui.Get<System.Threading.Thread>("ComCheckThread").IsAlive);
            }
        }
    }
}
