using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MS8236DataView.Tests
{
    /// <summary>
    /// Form1 shown and pumped on the test thread, as Program runs it; its private members are
    /// reached by name, and its modal dialogs are answered while a handler runs.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly Form1 Form;

        [DllImport("libc")] static extern int seteuid(int euid);

        /// <param name="asUser">
        /// Loads the form as a user who may not write the font folder, before the fonts are there.
        /// </param>
        public Ui(bool asUser = false)
        {
            // The fonts are installed already, so Load does not copy them from the test host's
            // folder: without MONO_IOMAP they stand in the working folder under the names that
            // Load looks for.
            System.IO.File.WriteAllBytes(@"C:\Windows\Fonts\Let's go Digital Regular.ttf", new byte[0]);
            System.IO.File.WriteAllBytes(@"C:\Windows\Fonts\arial.ttf", new byte[0]);
            Form = new Form1();
            if (asUser)
            {
                // the fonts to copy, under the names that Load reads them from
                foreach (string font in new[] { "Let's go Digital Regular.ttf", "arial.ttf" })
                {
                    System.IO.File.WriteAllBytes(Application.StartupPath + "\\" + font, new byte[0]);
                    System.IO.File.Delete(@"C:\Windows\Fonts\" + font);
                }
                Assert.Equal(0, seteuid(65534)); // nobody
            }
            try
            {
                Form.Show();
            }
            finally
            {
                seteuid(0);
            }
            Pump(100);
        }

        public static string Text(string name)
        {
            return new ResourceManager("MS8236DataView.Properties.Resources", typeof(Form1).Assembly).GetString(name);
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public void Call(string method, params object[] args)
        {
            typeof(Form1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
        }

        public DataGridView Grid { get { return Get<DataGridView>("dataGridView1"); } }

        /// <summary>Chooses the port box entry that names this port, then presses Start.</summary>
        public void StartOn(string port)
        {
            var ports = Get<ToolStripComboBox>("toolStripComboBox1");
            ports.SelectedIndex = ports.Items.IndexOf("Serial port (" + port + ")");
            Click("toolStripButton5");
        }

        public static void Pump(int ms)
        {
            PumpUntil(() => false, ms);
        }

        public static bool PumpUntil(Func<bool> done, int ms = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done())
            {
                if (DateTime.Now > end)
                    return false;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        /// <summary>
        /// Runs act and answers each dialog it opens, in turn: a message box with the button of
        /// that text, a file dialog with that file name. Returns the texts the dialogs showed.
        /// </summary>
        public static List<string> Answering(Action act, params string[] answers)
        {
            var shown = new List<string>();
            var queue = new Queue<string>(answers);
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var forms = new ArrayList(Application.OpenForms);
                forms.Reverse(); // the newest first: a message box over its file dialog
                foreach (Form f in forms)
                {
                    FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    bool fileDialog = f.GetType().Name == "DialogForm";
                    if (message == null && !fileDialog)
                        continue;
                    shown.Add(message != null ? (string)message.GetValue(f) : f.Text);
                    if (queue.Count == 0)
                    {
                        shown.Add("unanswered");
                        f.Close();
                        return;
                    }
                    string answer = queue.Dequeue();
                    foreach (Control c in f.Controls)
                    {
                        if (fileDialog && c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox))
                            c.Text = answer;
                    }
                    foreach (Control c in f.Controls)
                    {
                        if (c is Button && (fileDialog ? c.Text == "Save" || c.Text == "Open" : c.Text == answer))
                        {
                            // clicked after this tick, so that a dialog it opens is answered too
                            f.BeginInvoke((Action)((Button)c).PerformClick);
                            return;
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        public void Dispose()
        {
            Get<Thread>("ComCheckThread")?.Abort();
            if (!Form.IsDisposed)
            {
                Set("SaveDataFlag", false);
                Get<System.Windows.Forms.Timer>("timer1").Stop();
                Get<SerialPort>("MySerialPort").Close();
                Form.Dispose();
            }
        }
    }

    /// <summary>A pseudo-terminal linked under a serial port name, as the meter's USB port.</summary>
    sealed class Pty : IDisposable
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int symlink(string target, string link);
        [DllImport("libc")] static extern int unlink(string path);

        readonly int master;
        public readonly string Port;

        public Pty(string port)
        {
            master = posix_openpt(2 | 0x100); // O_RDWR | O_NOCTTY
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            Port = port;
            unlink(port);
            Assert.Equal(0, symlink(Marshal.PtrToStringAnsi(ptsname(master)), port));
        }

        public void Send(params byte[] bytes)
        {
            Assert.Equal(bytes.Length, (int)write(master, bytes, (IntPtr)bytes.Length));
        }

        public void Dispose()
        {
            unlink(Port);
            close(master);
        }
    }

    /// <summary>Frames laid out as Form1.DataTreat reads them.</summary>
    static class Frames
    {
        // Display character codes, as in Form1's SEGCODE table; Dp is bit 7
        public static readonly byte[] Digit = { 0x5F, 0x06, 0x6B, 0x2F, 0x36, 0x3D, 0x7D, 0x07, 0x7F, 0x3F };
        public const byte Blank = 0x00, Minus = 0x20, L = 0x58, Dp = 0x80;

        /// <summary>Display characters in bytes 9 (leftmost) to 6, then (index, value) pairs.</summary>
        public static byte[] Frame(int c9, int c8, int c7, int c6, params int[] indexValue)
        {
            var frame = new byte[22];
            frame[0] = 0xAA; frame[1] = 0x55; frame[2] = 0x52; frame[3] = 0x24;
            frame[9] = (byte)c9; frame[8] = (byte)c8; frame[7] = (byte)c7; frame[6] = (byte)c6;
            for (int i = 0; i < indexValue.Length; i += 2)
                frame[indexValue[i]] |= (byte)indexValue[i + 1];
            return frame;
        }

        /// <summary>1.234 V, DC, with AUTO</summary>
        public static byte[] Volts1234()
        {
            return Frame(Digit[1], Digit[2] | Dp, Digit[3], Digit[4], 21, 0x08, 18, 0x20);
        }
    }
}
