/*
 * Reads fixed 22-byte frames from a meter on a serial port, decodes its four-character display and
 * status flags, and logs each reading to a table and a chart. Form1_Load sets up the chart and the
 * port lists and starts ComCheckThread_Task, which watches the list of ports;
 * startToolStripMenuItem_Click opens the chosen port and runs timer1 every 22 ms. Each tick looks
 * for a frame that begins with a fixed four-byte header, passes it to DataTreat, and redraws the
 * chart from ValueBuffer and TimeBuffer, which DataTreat fills with one value and one table row
 * number per frame. RunStopStatus gates the file actions: new, open, save and export run only
 * while acquisition is stopped. Saved files hold one '$'-separated table row per line, and opening
 * one rebuilds both the table and the buffers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.IO.Ports;
using ZedGraph ;
using System.Management ;

namespace MS8236DataView
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Default settings of 8 data bits, no parity and one stop bit;
        /// startToolStripMenuItem_Click replaces the port name and baud rate from the two
        /// tool-strip boxes before each open, so COM1 and 9600 are only placeholders until then.
        /// </summary>
        private SerialPort MySerialPort = new SerialPort("COM1", 9600, Parity.None, 8, StopBits.One);
        /// <summary>
        /// One value per decoded frame, NaN where the display text was not a number. Entries 0 to
        /// ValueIndex-1 are valid; once all 10240 are used, DataTreat shifts every entry down by
        /// one and writes the newest at the end, so the oldest value is dropped.
        /// </summary>
        private double[] ValueBuffer = new double[10240];//数据缓冲区
        /// <summary>
        /// Kept in step with ValueBuffer: entry n is the table row number of ValueBuffer[n], and it
        /// becomes the X value of that point on the chart.
        /// </summary>
        private int[] TimeBuffer = new int[10240];
        /// <summary>
        /// Number of valid entries in both buffers. It grows by one per frame up to 10240 and then
        /// stays there while the buffers shift; newToolStripMenuItem_Click resets it to 0 and
        /// openToolStripMenuItem_Click sets it to the number of rows loaded.
        /// </summary>
        private int ValueIndex;//数据缓冲区当前下标
        /// <summary>
        /// Set by timer1_Tick after a frame has been decoded; Form1_FormClosing asks whether to
        /// save when it is true.
        /// </summary>
        private bool SaveDataFlag;//是否保护数据到文件
        /// <summary>
        /// True from a successful start until stop, a port-list change or closing. New, open, save
        /// and export show a message and do nothing while it is true.
        /// </summary>
        private bool RunStopStatus;
        //fields
        private PointPairList list;
        /// <summary>
        /// The pane that holds the single curve built on list; timer1_Tick and
        /// openToolStripMenuItem_Click refill list from the buffers and then redraw.
        /// </summary>
        private GraphPane mPane;
        /// <summary>
        /// Thirteen codes that DataTreat matches each display byte's low 7 bits against; filled in
        /// Form1_Load, where the index of each entry decides which character it decodes to.
        /// </summary>
        private int[] SEGCODE = new int[13];//LED码表 

        /// <summary>
        /// Polls the port list once a second for the life of the window; started at the end of
        /// Form1_Load and aborted in Form1_FormClosing.
        /// </summary>
        private System.Threading.Thread ComCheckThread;

        public Form1()
        {
            InitializeComponent();
           
            // float.TryParse parses the display text with the current culture. Fixing the
            // culture to English keeps '.' as the decimal separator whatever the system locale is.
            // The UI culture also decides which resource strings ResourceManager returns.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");

            // A placeholder interval; startToolStripMenuItem_Click sets 22 ms before the timer
            // first runs.
            this.timer1.Interval = 1000;
            // Starting X range for an empty chart; the start handler turns on MaxAuto, so the
            // upper limit then follows the data.
            this.zedGraphControl1.GraphPane.XAxis.Scale.Min = 1;
            this.zedGraphControl1.GraphPane.XAxis.Scale.Max = 10;
            this.zedGraphControl1.GraphPane.XAxis.Scale.MajorStepAuto = true;
            this.zedGraphControl1.GraphPane.XAxis.Scale.MinorStep = 1;
            this.zedGraphControl1.GraphPane.XAxis.Scale.IsUseTenPower = false;
            // Index 0 falls to the last branch in timer1_Tick and plots every buffered value;
            // indexes 1 to 8 limit the chart to the latest 100 up to 8000 values.
            this.selXaxisWindow.SelectedIndex = 0;
        }
        //窗体关闭事件
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping comes before the save question, because saveToolStripMenuItem_Click refuses
            // to run while RunStopStatus is true.
            if (RunStopStatus == true)
            {
                RunStopStatus = false;
                if (MySerialPort.IsOpen)
                {
                    MySerialPort.Close();
                }
                if (ComCheckThread.IsAlive)
                {
                    // Ends the port watcher so it cannot call Invoke on a window that is closing.
                    ComCheckThread.Abort();
                }
                // Stops ticks that would otherwise still try to read the closed port and redraw.
                timer1.Stop();
            }
            //如果检测到数据，则执行询问是否保存数据
            if (SaveDataFlag == true)
            {
              
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string message = rm.GetString("SaveMeassage");

                // Yes runs the same handler as the Save menu, so the user gets the usual file
                // dialog; No closes without saving.
                if (MessageBox.Show(message,"", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Yes)
                {
                    saveToolStripMenuItem_Click(sender, e);
                }
            }
        }
        //窗体加载事件
        private void Form1_Load(object sender, EventArgs e)
        {
            // Fonts shipped in the startup folder are copied into the system font folder only when
            // missing. For arial.ttf, both capitalisations of the file name are checked. A user
            // without the right to write the system font folder goes on without the copies.
            string fontSource = Application.StartupPath + "\\Let's go Digital Regular.ttf";
            try
            {
                if (!File.Exists(@"C:\Windows\Fonts\Let's go Digital Regular.ttf"))
                {
                    System.IO.File.Copy(fontSource, @"C:\Windows\Fonts\Let's go Digital Regular.ttf", true);
                }
                fontSource = Application.StartupPath + "\\arial.ttf";
                if (!File.Exists(@"C:\Windows\Fonts\arial.ttf") && !File.Exists(@"C:\Windows\Fonts\Arial.ttf"))
                {
                    System.IO.File.Copy(fontSource, @"C:\Windows\Fonts\arial.ttf", true);
                }
            }
            catch (UnauthorizedAccessException)
            {
            }

            // Kept in mPane so DataTreat can set the titles without going through the control each
            // time.
            mPane = this.zedGraphControl1.GraphPane;     // 获取GraphPane 对象

            // With LinearAsOrdinal, points are spaced by their order in list and labelled with
            // their X values, which are table row numbers.
            mPane.XAxis.Type = AxisType.LinearAsOrdinal;
            list = new PointPairList();
            zedGraphControl1.GraphPane.XAxis.CrossAuto = true;
            
            this.zedGraphControl1.GraphPane.XAxis.MajorGrid.IsVisible = true;
            this.zedGraphControl1.GraphPane.YAxis.MajorGrid.IsVisible = true;
			// Initial Y range until the first frame; DataTreat replaces both limits once a mode it
			// knows is shown.
			this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 6000;
			this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -6000;
			
            // The one curve on the pane; it shares list, so clearing and refilling list changes
            // what is drawn after the next AxisChange and Refresh.
            LineItem myCurve = mPane.AddCurve("", list, Color.Blue, SymbolType.Diamond);
            myCurve.Line.IsSmooth = true;
            this.zedGraphControl1.AxisChange();
            
            // DataTreat scans this table from index 0 and takes the first match, so the entries
            // must stay distinct and in this order: indexes 0 to 9 become digits and 10 to 12
            // become the Space, NegSign and DisplayL strings.
            SEGCODE[0] = 0x5F;
            SEGCODE[1] = 0x06;
            SEGCODE[2] = 0x6B;
            SEGCODE[3] = 0x2F;
            SEGCODE[4] = 0x36;
            SEGCODE[5] = 0x3D;
            SEGCODE[6] = 0x7D;
            SEGCODE[7] = 0x07;
            SEGCODE[8] = 0x7F;
            SEGCODE[9] = 0x3F;
            SEGCODE[10] = 0x00; //技术部要求修改数据显示，开路和短路不显示“_"和“””

            SEGCODE[11] = 0x20;

            SEGCODE[12] = 0x58;


            this.toolStripComboBox1.Items.Clear();
            // The port box is filled once here and after that only by ComCheckThread_Task, which
            // compares its item count with a fresh list each second.
            string[] port = SerialPortFindHelper.GetSerialPort();
            for (int k = 0; k < port.Length; k++)
            {
                this.toolStripComboBox1.Items.Add(port[k]);
            }
            if (port.Length > 0)
            {
                // Selects the last port in the list; with no ports the box stays empty and nothing
                // is selected.
                this.toolStripComboBox1.SelectedIndex = port.Length - 1;
                //设置默认波特率
                this.toolStripComboBox2.Items.Add("2400");
                // Baud rates are added only when at least one port was found here;
                // ComCheckThread_Task refills the port box but never this one.
                this.toolStripComboBox2.Items.Add("9600");
                // Index 1 selects 9600, the second item added.
                this.toolStripComboBox2.SelectedIndex = 1;
            }

            // Start enabled and stop disabled; ComCheckThread_Task and the stop handler return the
            // buttons to this state, and the start handler reverses it.
            toolStripButton5.Enabled = true;
            toolStripButton6.Enabled = false;
            startToolStripMenuItem.Enabled = true;
            stopToolStripMenuItem.Enabled = false;
            
            // ComCheckThread_Task reads the port box from its own thread. This turns off the
            // check that would otherwise throw on such access.
            Form1.CheckForIllegalCrossThreadCalls = false;
            
            // Created last, once the port box holds its first list, so its first count comparison
            // is against the same set of ports.
            ComCheckThread = new System.Threading.Thread(ComCheckThread_Task);
            // A background thread, so that the process ends when the window closes.
            ComCheckThread.IsBackground = true;
            ComCheckThread.Start();
        }

        /// <summary>
        /// Runs on its own thread for as long as the process lives; the loop has no exit and ends
        /// only by abort or process end.
        /// </summary>
        private void ComCheckThread_Task()
        {
            while (true)
            {
                // One check per second; SerialPortFindHelper.GetSerialPort is called here on each
                // pass.
                System.Threading.Thread.Sleep(1000);
                string[] port = SerialPortFindHelper.GetSerialPort();
                // An empty port list changes nothing, so the box keeps its last entries until at
                // least one port is present again.
                if (port .Length > 0)
                {
                    // Only the number of ports is compared, so replacing one port by another
                    // leaves the count and the box unchanged. Reading Items.Count here from this
                    // thread is what the CheckForIllegalCrossThreadCalls setting in Form1_Load
                    // allows.
                    if (port .Length != toolStripComboBox1.Items.Count )
                    {
                        // The change runs on the window's thread, between two ticks of timer1.
                        this.Invoke((MethodInvoker)delegate
                        {
                            // A disabled start button means acquisition is running, so the open
                            // port is closed before the list is replaced.
                            if (toolStripButton5.Enabled == false)
                            {
                            
                                try
                                {
                                    MySerialPort.Close();
                                }
                                catch (InvalidOperationException s)
                                {
                                    MessageBox.Show(this, s.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                }
                            }
                            // The box is rebuilt from the fresh list, and the last port is
                            // selected as in Form1_Load.
                            this.toolStripComboBox1.Items.Clear();
                            for (int k = 0; k < port.Length; k++)
                            {
                                this.toolStripComboBox1.Items.Add(port[k]);
                            }
                            this.toolStripComboBox1.SelectedIndex = this.toolStripComboBox1.Items.Count - 1;
                            toolStripButton5.Enabled = true;
                            toolStripButton6.Enabled = false;
                            startToolStripMenuItem.Enabled = true;
                            stopToolStripMenuItem.Enabled = false;
                            // Acquisition is stopped even when the port was not open, so the UI
                            // always returns to the stopped state after a change in the port list.
                            timer1.Stop();
                            RunStopStatus = false;

                            this.toolStripComboBox1.Enabled = true;
                            this.toolStripComboBox2.Enabled = true;
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Static and takes any grid; the menu handler passes dataGridView1 only while acquisition
        /// is stopped.
        /// </summary>
        public static void Excel(DataGridView dgv)
        {
            ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);

            string dialogExcelFilter = rm.GetString("ExeclFileFormat");
            string dialogTitle = rm.GetString("ExportExcelFile");
            string message = rm.GetString("DataExportSuccessfully");

            // Filter and title come from the resources read above. CreatePrompt asks before
            // creating a file that does not exist yet.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = dialogExcelFilter;
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = true;
            saveFileDialog.Title = dialogTitle;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // An empty name ends the export without writing anything.
                if (saveFileDialog.FileName == "")
                {
                    saveFileDialog.Dispose();
                    return;
                }
                Stream myStream;
                myStream = saveFileDialog.OpenFile();
                // Encoding.GetEncoding(0) picks the system default code page, so mode and unit
                // text is written in the local encoding.
                StreamWriter sw = new StreamWriter(myStream, Encoding.GetEncoding(0));
                string str = "";
                try
                {
                    //写标题
                    for (int i = 0; i < dgv.ColumnCount; i++)
                    {
                        // Fields are separated by tabs, with no tab before the first column; the
                        // header line uses the same layout as the rows below it.
                        if (i > 0)
                        {
                            str += "\t";
                        }
                        str += dgv.Columns[i].HeaderText.Trim();
                    }
                    sw.WriteLine(str);
                    //写内容
                    for (int j = 0; j < dgv.Rows.Count; j++)
                    {
                        string tempStr = "";
                        for (int k = 0; k < dgv.Columns.Count; k++)
                        {
                            if (k > 0)
                            {
                                tempStr += "\t";
                            }
                            // A cell that was never set is null, and string concatenation turns it
                            // into an empty field, so every row keeps all columns.
                            tempStr += dgv.Rows[j].Cells[k].Value;
                        }
                        sw.WriteLine(tempStr);
                    }
                    // Closed here so the file is complete before the success message; the finally
                    // block closes both again, which has no further effect.
                    sw.Close();
                    myStream.Close();
                    MessageBox.Show(message, "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                }
                catch (Exception e)
                {
                    // Any failure while writing shows the full exception text instead of the
                    // success message.
                    MessageBox.Show(e.ToString());
                }
                finally
                {
                    sw.Close();
                    myStream.Close();
                }
            }
        }

        /******************************************************************************
        * 函数名称：DataTreat
        * 函数参数：buf 数据帧
        * 返 回 值：无
        * 函数功能：解析数据帧并更新显示、表格和曲线
        ******************************************************************************/
        private void DataTreat(byte[] buf)
        {
            // Start time for the processing time shown in toolStripLabel1 at the end of this
            // method.
            long beginTime = DateTime.Now.Ticks;
            // Every string used for the display, mode and unit comes from these resources, and the
            // unit checks later on compare against the same strings.
            ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
            string NegSign = rm.GetString("NegSign");
            string DisplayL = rm.GetString("L");
            string Dp = rm.GetString("Dp");
            string Space = rm.GetString("Space");

            string str;
            string str1 = "";
            string mode = "";
            string unit = "";
            str = "";
            int SEGIndex, cmp;
            int iDp = 0;

            // Bytes 6 to 9 each carry one display character. The low 7 bits are matched against
            // SEGCODE, and the index of the match is the character: 0 to 9 are digits, 10 is
            // Space, 11 is NegSign and 12 is DisplayL. A byte that matches no entry leaves SEGIndex
            // at 13 and adds nothing, so the text has one character fewer.
            cmp = buf[6] & 0x7F;
            for (SEGIndex = 0; SEGIndex < SEGCODE.Length; SEGIndex++)
            {
                if (cmp == SEGCODE[SEGIndex])
                {
                    break;
                }
            }

            if (SEGIndex < 10)
            {
                str = SEGIndex.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en"));
            }
            else if (SEGIndex == 10)
            {
                str = Space;
            }
            else if (SEGIndex == 11)
            {
                str = NegSign;
            }
            else if (SEGIndex == 12)
            {
                str = DisplayL;
            }
            // The top bit of a display byte marks a decimal point. Dp goes in front of this byte's
            // character, so it sits to the left of that digit.
            if ((buf[6] & 0x80) != 0)
            {
                str = Dp + str;
            }

            // Each later byte is put in front of the text, so byte 9 ends up leftmost and byte 6
            // rightmost. For example, bytes 9 to 6 decoding to 1, 2, 3 and 4 with the point bit
            // set on byte 8 give 1, Dp, 2, 3, 4.
            cmp = buf[7] & 0x7F;
            for (SEGIndex = 0; SEGIndex < SEGCODE.Length; SEGIndex++)
            {
                if (cmp == SEGCODE[SEGIndex])
                {
                    break;
                }
            }
            if (SEGIndex < 10)
            {
                str = SEGIndex.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en")) + str;
            }
            else if (SEGIndex == 10)
            {
                str = Space + str;
            }
            else if (SEGIndex == 11)
            {
                str = NegSign + str;
            }
            else if (SEGIndex == 12)
            {
                str = DisplayL + str;
            }
            //小数点
            if ((buf[7] & 0x80) != 0)
            {
                str = Dp + str;
            }

            cmp = buf[8] & 0x7F;
            for (SEGIndex = 0; SEGIndex < SEGCODE.Length; SEGIndex++)
            {
                if (cmp == SEGCODE[SEGIndex])
                {
                    break;
                }
            }
            
            if (SEGIndex < 10)
            {
                str = SEGIndex.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en")) + str;
            }
            else if (SEGIndex == 10)
            {
                str = Space + str;
            }
            else if (SEGIndex == 11)
            {
                str = NegSign + str;
            }
            else if (SEGIndex == 12)
            {
                str = DisplayL + str;
            }
            //小数点
            if ((buf[8] & 0x80) != 0)
            {
                str = Dp + str;
            }

            cmp = buf[9] & 0x7F;
            for (SEGIndex = 0; SEGIndex < SEGCODE.Length; SEGIndex++)
            {
                if (cmp == SEGCODE[SEGIndex])
                {
                    break;
                }
            }
            
            if (SEGIndex < 10)
            {
                str = SEGIndex.ToString(System.Globalization.CultureInfo.CreateSpecificCulture("en")) + str;
            }
            else if (SEGIndex == 10)
            {
                str = Space + str;
            }
            else if (SEGIndex == 11)
            {
                str = NegSign + str;
            }
            else if (SEGIndex == 12)
            {
                str = DisplayL + str;
            }
            //小数点
            if ((buf[9] & 0x80) != 0)
            {
                str = Dp + str;
            }

            //负号
            if ((buf[10] & 0x08) != 0)
            {
                // The minus flag in byte 10 goes in front of the whole text, outside any Dp or
                // NegSign already added for a single character.
                str = NegSign + str;
            }

            // The large readout shows the decoded text with one Space after it; the table and
            // chart use str without it.
            label2.Text = str + Space;

            // iDp is one more than the number of display characters to the left of the point: a
            // point on byte 9 gives 1, on byte 6 gives 4, and no point gives 5. When several bits
            // are set, the later check, for the higher byte, wins. For example, 1.234 with the
            // point on byte 8 gives 2.
            iDp = 0;
            if (((buf[6] & 0x80) == 0) && ((buf[7] & 0x80) == 0) && ((buf[8] & 0x80) == 0) && ((buf[9] & 0x80) == 0))
            {
                iDp = 5;
            }
            if ((buf[6] & 0x80) != 0)
            {
                iDp = 4;
            }
            if ((buf[7] & 0x80) != 0)
            {
                iDp = 3;
            }
            if ((buf[8] & 0x80) != 0)
            {
                iDp = 2;
            }
            if ((buf[9] & 0x80) != 0)
            {
                iDp = 1;
            }

            int i;
            int size = 0;
            // For each of bytes 11 to 17, only the unbroken run of set bits from the lowest bit is
            // counted; the run stops at the first clear bit. For example, 0x07 adds 3 and 0x05
            // adds 1.
            for (i = 11; i < 18; i++)
            {
                long j = buf[i];
                while (j % 2 != 0)
                {
                    size++;
                    j /= 2;
                }
            }
            // The loop leaves i at 18, so only the low four bits of byte 18 add to size here. The
            // largest total is 7 × 8 + 4 = 60, the Maximum of progressBar1.
            long k1 = buf[i];
            k1 &= 0x0f;
            while (k1 % 2 != 0)
            {
                size++;
                k1 /= 2;
            }
            progressBar1.Value = size;


            // HOLD is hidden on every frame; no bit in the frame turns it on.
            Label_HOLD.Visible = false;
            // Each status label is shown or hidden from one bit of bytes 10 and 18 to 21. The mode
            // and unit logic below reads these labels rather than the bytes, so these assignments
            // must come first.
            if ((buf[10] & 0X01) != 0)
            {
                Label_Diode.Visible = true;
            }
            else
            {
                Label_Diode.Visible = false;
            }
            if ((buf[10] & 0X40) != 0)
            {
                Label_Beep.Visible = true;
            }
            else
            {
                Label_Beep.Visible = false;
            }
            if ((buf[18] & 0x20) != 0)
            {
                Label_AUTO.Visible = true;
            }
            else
            {
                Label_AUTO.Visible = false;
            }
            if ((buf[18] & 0x80) != 0)
            {
                Label_REL.Visible = true;
            }
            else
            {
                Label_REL.Visible = false;
            }
            if ((buf[19] & 0x40) != 0)
            {
                Label_hFE.Visible = true;
            }
            else
            {
                Label_hFE.Visible = false;
            }
            if ((buf[19] & 0x20) != 0)
            {
                Label_100.Visible = true;
            }
            else
            {
                Label_100.Visible = false;
            }
            if ((buf[19] & 0x02) != 0)
            {
                Label_MAX.Visible = true;
            }
            else
            {
                Label_MAX.Visible = false;
            }
            if ((buf[19] & 0x08) != 0)
            {
                Label_MIN.Visible = true;
            }
            else
            {
                Label_MIN.Visible = false;
            }
            if ((buf[19] & 0x04) != 0)
            {
                Label_s.Visible = true;
            }
            else
            {
                Label_s.Visible = false;
            }
            if ((buf[19] & 0X01) != 0)
            {
                Label_USB.Visible = true;
            }
            else
            {
                Label_USB.Visible = false;
            }
            if ((buf[20] & 0x80) != 0)
            {
                Label_CAP_F.Visible = true;
            }
            else
            {
                Label_CAP_F.Visible = false;
            }
            if ((buf[20] & 0x02) != 0)
            {
                Label_Temp_F.Visible = true;
            }
            else
            {
                Label_Temp_F.Visible = false;
            }
            if ((buf[20] & 0x01) != 0)
            {
                Label_Temp_C.Visible = true;
            }
            else
            {
                Label_Temp_C.Visible = false;
            }
            if ((buf[21] & 0x80) != 0)
            {
                Label_Hz.Visible = true;
            }
            else
            {
                Label_Hz.Visible = false;
            }
            if ((buf[21] & 0x40) != 0)
            {
                Label_O.Visible = true;
            }
            else
            {
                Label_O.Visible = false;
            }
            if ((buf[21] & 0x08) != 0)
            {
                Label_V.Visible = true;
            }
            else
            {
                Label_V.Visible = false;
            }
            if ((buf[21] & 0x04) != 0)
            {
                Label_A.Visible = true;
            }
            else
            {
                Label_A.Visible = false;
            }
            if ((buf[21] & 0x02) != 0)
            {
                Label_m.Visible = true;
            }
            else
            {
                Label_m.Visible = false;
            }
            if ((buf[21] & 0x01) != 0)
            {
                Label_u.Visible = true;
            }
            else
            {
                Label_u.Visible = false;
            }

            //其他显示
            string Duty = rm.GetString("Duty");//"负载比";
            string Percentage = rm.GetString("Percentage");
            string Transistor = rm.GetString("Transistor");
            string hFE = rm.GetString("hFE");
            string Temperature = rm.GetString("Temperature");//"温度";
            string Celsius = rm.GetString("Celsius");
            string Fahrenheit = rm.GetString("Fahrenheit");
            // Mode and unit are decided by blocks in a fixed order, and a later block overwrites
            // an earlier one: duty, transistor, temperature, capacitance, resistance or frequency,
            // then voltage or current.
            if (Label_100.Visible)
            {
                mode = Duty;
                unit = Percentage;

            }
            if (Label_hFE.Visible)
            {
                mode = Transistor;//"三极管放大倍数";
                unit = hFE;
            }
            if (Label_Temp_F.Visible || Label_Temp_C.Visible)
            {
                mode = Temperature;

                // When both temperature flags are set, the Fahrenheit check runs last and its unit
                // wins.
                if (Label_Temp_C.Visible)
                {
                    unit = Celsius;
                }
                if (Label_Temp_F.Visible)
                {
                    unit = Fahrenheit;
                }
            }
            string strCap;
            string mF;
            string uF;
            string nF;
            nF = rm.GetString("nF");
            uF = rm.GetString("uF");
            mF = rm.GetString("mF");
            strCap = rm.GetString("Capacitance");
            // With the capacitance flag off, the three prefix labels are hidden in the else
            // branch, so they never stay visible from an earlier capacitance frame.
            if (Label_CAP_F.Visible)//电容
            {


                // Bits 4 to 6 of byte 20 give the capacitance prefix. Any other pattern leaves the
                // three prefix labels and unit as they were.
                if ((buf[20] & 0x70) == 0x40)
                {
                    this.Label_CAP_m.Visible = false;
                    this.Label_CAP_u.Visible = false;
                    this.Label_CAP_n.Visible = true;
                    unit = nF;

                }
                if ((buf[20] & 0x70) == 0x20)
                {
                    this.Label_CAP_m.Visible = false;
                    this.Label_CAP_u.Visible = true;
                    this.Label_CAP_n.Visible = false;
                    unit = uF;
                }
                if ((buf[20] & 0x70) == 0x10)
                {
                    this.Label_CAP_m.Visible = true;
                    this.Label_CAP_u.Visible = false;
                    this.Label_CAP_n.Visible = false;
                    unit = mF;

                }
                // The mode is set even when no prefix pattern matched, in which case unit keeps
                // any value set by an earlier block of this frame.
                mode = strCap;
            }
            else
            {
                Label_CAP_m.Visible = false;
                Label_CAP_u.Visible = false;
                Label_CAP_n.Visible = false;
            }

            string MO;
            string MH;
            string KO;
            string KH;
            string O;
            string H;
            string strRes;
            string strFreq;
            MO = rm.GetString("MOhm");
            MH = rm.GetString("MHz");
            KO = rm.GetString("KOhm");
            KH = rm.GetString("KHz");
            O = rm.GetString("Ohm");
            H = rm.GetString("Hz");
            strRes = rm.GetString("Resistance");
            strFreq = rm.GetString("Frequency");


            // Bits 4 and 5 of byte 21 give the prefix: 0x10 selects M, 0x20 selects k and 0x00
            // none. The value 0x30 matches no branch and leaves both labels and the unit as they
            // were.
            if ((Label_Hz.Visible) || (Label_O.Visible))
            {
                // When both the Hz and Ohm labels are shown, the Hz checks run second, so the
                // frequency unit and mode win.
                if ((buf[21] & 0x30) == 0x10)
                {
                    this.Label_M1.Visible = true;
                    this.Label_k.Visible = false;
                    if (Label_O.Visible)
                    {

                        unit = MO;
                    }
                    if (Label_Hz.Visible)
                    {

                        unit = MH;
                    }
                }
                else if ((buf[21] & 0x30) == 0x20)
                {
                    this.Label_M1.Visible = false;
                    this.Label_k.Visible = true;
                    if (Label_O.Visible)
                    {

                        unit = KO;
                    }
                    if (Label_Hz.Visible)
                    {
                        unit = KH;

                    }
                }
                else if ((buf[21] & 0x30) == 0x00)
                {
                    this.Label_M1.Visible = false;
                    this.Label_k.Visible = false;
                    if (Label_O.Visible)
                    {
                        unit = O;
                    }
                    if (Label_Hz.Visible)
                    {
                        unit = H;
                    }
                }

                if (Label_O.Visible)
                {

                    mode = strRes;
                }
                if (Label_Hz.Visible)
                {

                    mode = strFreq;
                }
            }
            else
            {
                Label_M1.Visible = false;
                Label_k.Visible = false;
            }
            //"二极管电压值";
            string DiodeVoltage = rm.GetString("DiodeVoltage");
            string V = rm.GetString("V");
            string A = rm.GetString("A");
            string uV = rm.GetString("uV");
            string uA = rm.GetString("uA");
            string mV = rm.GetString("mV");
            string mA = rm.GetString("mA");

            string AcVoltage = rm.GetString("AcVoltage");//"交流电压";
            string DcVoltage = rm.GetString("DcVoltage");//"直流电压";
            string AcCurrent = rm.GetString("AcCurrent");//"交流电流";
            string DcCurrent = rm.GetString("DcCurrent");//"直流电流";
            if (Label_V.Visible || Label_A.Visible)//电压电流
            {
                // Label_Diode was set from this same bit, so in this branch the inner check always
                // holds and the unit is V.
                if ((buf[10] & 0x01) != 0)//二极管
                {
                    Label_AC.Visible = false;
                    Label_DC.Visible = false;
                    mode = DiodeVoltage;
                    if (Label_Diode.Visible)
                    {
                        unit = V;
                    }
                }
                else
                {
                    // Bit 1 of byte 10 picks AC over DC and decides which of the two labels is
                    // shown; the m and u prefixes are then applied to V or A.
                    if ((buf[10] & 0x02) != 0)
                    {
                        Label_AC.Visible = true;
                        Label_DC.Visible = false;
                        //交流
                        if (Label_V.Visible)
                        {
                            mode = AcVoltage;
                        }
                        else if (Label_A.Visible)
                        {
                            mode = AcCurrent;
                        }
                    }
                    else
                    {
                        Label_AC.Visible = false;
                        Label_DC.Visible = true;
                        //直流
                        if (Label_V.Visible)
                        {
                            mode = DcVoltage;
                        }
                        else if (Label_A.Visible)
                        {
                            mode = DcCurrent;
                        }
                    }
                    //电压
                    if (Label_V.Visible)
                    {
                        unit = V;
                    }
                    //电流
                    if (Label_A.Visible)
                    {
                        unit = A;
                    }
                    if (Label_m.Visible)
                    {
                        if (Label_V.Visible)
                        {
                            unit = mV;
                        }
                        //电流
                        if (Label_A.Visible)
                        {
                            unit = mA;
                        }
                    }
                    // Checked after the m prefix, so when both prefix labels are shown the u unit
                    // wins.
                    if (Label_u.Visible)
                    {
                        if (Label_V.Visible)
                        {
                            unit = uV;
                        }
                        //电流
                        if (Label_A.Visible)
                        {
                            unit = uA;
                        }
                    }
                }

            }
            else
            {
                Label_AC.Visible = false;
                Label_DC.Visible = false;
            }
            
           // Each block sets both limits, and when several match, the last one wins. The unit
           // checks below compare unit with the same resource strings it was assigned from above.
           if (Label_100.Visible)//负载比
            {
                this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 102;
            }
            
            if (Label_Temp_C.Visible)//℃
            {
                //开路和短路，设置在正常值范围内。
                this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -50;
                this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 1020;
            }
            
            if (Label_Temp_F.Visible)//℉
            {
                this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -100;
                this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 1900;
            }
            
            if (Label_hFE.Visible)//三极管
            {
                this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 1000;
            }
            
            // Capacitance and resistance ranges depend only on iDp, not on the prefix. For
            // example, a resistance reading with iDp 3 gives 0 to 66, and with no point gives 0 to
            // 6600.
            if (Label_CAP_F.Visible)//电容
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 2)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 12;
                }
                else if (iDp == 3)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 120;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 1100;
                }
            }
            
            if (Label_O.Visible)//电阻
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 2)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
                }
                else if (iDp == 3)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 66;
                }
                else if (iDp == 4)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 660;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 6600;
                }

            }

            // Only the plain Hz unit matches here. A kHz or MHz reading has no range block of its
            // own, so unless an earlier block of this frame set limits, the Y range stays as the
            // previous frame left it.
            if (unit == H)//频率
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 2)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 12;
                }
                else if (iDp == 3)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 120;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = 0;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 1200;
                }
            }

            // Each current and voltage range here is symmetric about zero and widens as the point
            // moves right. For example, a volt reading of 1.234, with iDp 2, gives -10 to 10.
            if (unit == uA)//微安电流
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 4)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -660;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 660;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -6600;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 6600;
                }

            }

            if (unit == mA)//毫安电流
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 3)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -70;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 70;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -660;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 660;
                }
            }

            if (unit == A)//安培电流
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 2)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -7;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 7;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -11;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 11;
                }
            }
            if (unit == mV)//毫伏电压
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 3)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -70;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 70;
                }
                else
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -660;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 660;
                }
            }
           
            // A volt reading with iDp 1, a point on the leftmost character, matches the first
            // branch and also gets -10 to 10.
            if (unit == V)//伏特电压
            {
                //开路和短路，设置在正常值范围内。
                if (iDp <= 2)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -10;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 10;
                }
                else if (iDp == 3)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -66;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 66;
                }
                else if (iDp == 4)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -660;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 660;
                }
                else if (iDp == 5)
                {
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Min = -1100;
                    this.zedGraphControl1.GraphPane.YAxis.Scale.Max = 1100;
                }
            }

            // GetUpperBound(0) is the number of lines minus one, so the box is cleared once it
            // holds more than 19 lines. The count is shown in toolStripLabel3 before the clear.
            int a = this.textBox1.Lines.GetUpperBound(0);
            this.toolStripLabel3.Text = a.ToString();
            if (a > 18)
            {
                this.textBox1.Clear();
            }

            string REL = rm.GetString("REL");
            string MIN = rm.GetString("MIN");
            string MAX = rm.GetString("MAX");
            string PEAK = rm.GetString("PEAK");
            // Rows.Add returns the new row's index, which is also written into column 0. After a
            // New it starts again at 0, and after an Open it continues from the count of loaded
            // rows.
            a = this.dataGridView1.Rows.Add();
            dataGridView1.Rows[a].Cells[0].Value = a.ToString();
            dataGridView1.Rows[a].Cells[1].Value = mode;
            dataGridView1.Rows[a].Cells[2].Value = str;
            dataGridView1.Rows[a].Cells[3].Value = unit;

            if (Label_REL.Visible)
            {
                dataGridView1.Rows[a].Cells[4].Value = REL;
            }
            // MAX, MIN and PEAK share column 5 and are written in this order, so PEAK beats MIN
            // and MIN beats MAX when several flags are set. Column 4 and column 5 stay null when
            // their flags are clear.
            if (Label_MAX.Visible)
            {
                dataGridView1.Rows[a].Cells[5].Value = MAX;
            }
            if (Label_MIN.Visible)
            {
                dataGridView1.Rows[a].Cells[5].Value = MIN;
            }
            if (Label_s.Visible)
            {
                dataGridView1.Rows[a].Cells[5].Value = PEAK;
            }
            // Time and date come from two separate calls to DateTime.Now, so a row written exactly
            // at midnight can pair a time from one day with the date of the next.
            dataGridView1.Rows[a].Cells[6].Value = System.DateTime.Now.ToString("HH:mm:ss");
            dataGridView1.Rows[a].Cells[7].Value = System.DateTime.Now.ToString("yyyy-MM-dd");

            // Moving the current cell to the new row scrolls the grid so that the latest reading
            // stays in view.
            dataGridView1.CurrentCell = dataGridView1.Rows[a].Cells[0];//自动滚

            // Removes the Space strings that mark blank characters so that float.TryParse sees
            // only digits, signs and the point.
            str1 = str.Replace(Space, "");
            string[] t;
            t = str1.Split('L');
            float y;
            // Text containing 'L' cannot be parsed, so the point is pinned to the Y-axis limit set
            // above for this frame: the minimum when a '-' is present, otherwise the maximum. The
            // range blocks must run before this step for that to hold. Any other non-numeric text,
            // such as the blank display of a mode change, gives NaN, which the chart leaves out.
            if (t.Length > 1)
            {
                t = str1.Split('-');
                if (t.Length > 1)
                {
                    //这里应该填整个y视窗的最小值
                    y = (float)zedGraphControl1.GraphPane.YAxis.Scale.Min;
                }
                else
                {
                    //这里应该填整个y视窗的最大值
                    y = (float)zedGraphControl1.GraphPane.YAxis.Scale.Max;
                }
            }
            else if (!float.TryParse(str1, out y))
            {
                y = float.NaN;
            }

            //fill buffer
            if (ValueIndex < ValueBuffer.Length)
            {
                // The X value stored is the new row's index, the same number as column 0 of that
                // row.
                TimeBuffer[ValueIndex] = this.dataGridView1.Rows.Count - 1;
                ValueBuffer[ValueIndex++] = y;
            }
            else
            {
                // Once full, every entry moves down one place; ValueIndex stays at the buffer
                // length, so the chart window in timer1_Tick keeps ending at the newest value.
                for (int i1 = 0; i1 < this.ValueBuffer.Length - 1; i1++)
                {
                    this.ValueBuffer[i1] = ValueBuffer[i1 + 1];
                    this.TimeBuffer[i1] = TimeBuffer[i1 + 1];
                }
                ValueBuffer[ValueBuffer.Length - 1] = y;
                TimeBuffer[ValueBuffer.Length - 1] = this.dataGridView1.Rows.Count - 1;
            }

            
            string Test=rm.GetString("Test");
            this.mPane.XAxis.Title.Text = "";
            // The Y title follows unit only when one of these mode labels is shown; for any other
            // frame it keeps the previous title.
            if (Label_V.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_A.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_Hz.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_O.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_CAP_F.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_Temp_F.Visible || Label_Temp_C.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_hFE.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            if (Label_100.Visible)
            {
                mPane.YAxis.Title.Text = unit;
            }
            // The chart title is the mode, a Space and the Test resource string; an unknown mode
            // leaves mode empty, so only the Space and Test remain.
            this.mPane.Title.Text = mode + Space + Test;

            long endTime = System.DateTime.Now.Ticks;
            // Ticks are 100 ns, so dividing by 10000 gives milliseconds; for example 150000 ticks
            // show as 15.
            toolStripLabel1.Text =( (endTime - beginTime) / 10000).ToString();

        }

        //时间显示事件
        private void timer1_Tick(object sender, EventArgs e)
        {
            byte[] buf;
            int i;

            // Runs only while the port is open; the chart below is redrawn on every tick either
            // way.
            if (MySerialPort.IsOpen)
            {
                // A meter unplugged while running makes the port throw until ComCheckThread_Task
                // sees the port list change and stops acquisition.
                try
                {
                    // More than one frame's worth waiting: everything is read at once, and at most
                    // one frame from that read is decoded. Bytes before the header and after the
                    // 22 bytes of the frame are dropped.
                    if (MySerialPort.BytesToRead > 22)
                    {
                        buf = new byte[MySerialPort.BytesToRead];
                        MySerialPort.Read(buf, 0, buf.Length);
                        // The search stops at buf.Length - 3 so that i + 3 stays inside the array.
                        // Without a header, i ends at buf.Length - 3, only three bytes remain, and
                        // the size check below skips decoding.
                        for (i = 0; i < buf.Length - 3; i++)
                        {
                            if ((buf[i] == 0xAA) && (buf[i + 1] == 0X55) && (buf[i + 2] == 0X52) && (buf[i + 3] == 0X24))
                            {
                                break;
                            }
                        }
                        // A header found with fewer than 22 bytes after it is dropped with the
                        // rest of the read. For example, 40 bytes with the header at 25 leave 15,
                        // so nothing is decoded.
                        if (buf.Length - i >= 22)
                        {
                            byte[] tempbuffer = new byte[22];
                            // The 22-byte copy is what DataTreat indexes, from byte 6 up to byte
                            // 21.
                            System.Array.Copy(buf, i, tempbuffer, 0, 22);
                            if ((tempbuffer[0] == 0xAA) && (tempbuffer[1] == 0X55) && (tempbuffer[2] == 0X52) && (tempbuffer[3] == 0X24))
                            {
                                DataTreat(tempbuffer);
                                SaveDataFlag = true;
                            }
                            else
                            {
                                buf = new byte[MySerialPort.BytesToRead];
                                MySerialPort.Read(buf, 0, buf.Length);
                            }
                            // Shows how many bytes came in during the read and are left for the
                            // next tick.
                            toolStripLabel2.Text = MySerialPort.BytesToRead.ToString();
                        }

                    }
                    else if (MySerialPort.BytesToRead == 22)
                    {
                        // Exactly one frame's worth: read straight into a 22-byte array with no
                        // search, so the frame must start at the first byte.
                        byte[] tempbuffer = new byte[22];
                        MySerialPort.Read(tempbuffer, 0, 22);
                        if ((tempbuffer[0] == 0xAA) && (tempbuffer[1] == 0X55) && (tempbuffer[2] == 0X52) && (tempbuffer[3] == 0X24))
                        {
                            DataTreat(tempbuffer);
                            SaveDataFlag = true;
                        }
                        else
                        {
                            ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                            rm.GetString("number1");
                            // When the header does not match, whatever has arrived since is read
                            // and thrown away, so the next tick starts on new bytes.
                            buf = new byte[MySerialPort.BytesToRead];
                            MySerialPort.Read(buf, 0, buf.Length);
                        }
                        toolStripLabel2.Text = MySerialPort.BytesToRead.ToString();
                    }
                }
                catch (IOException)
                {
                }
            }

            //X轴窗口
            int planX0 = 0;
            // Each index keeps only the newest N values, with N being 100, 200, 400, 800, 1000,
            // 2000, 4000 or 8000. For example, index 2 with ValueIndex 350 gives planX0 150 and
            // plots entries 150 to 349.
            if (selXaxisWindow.SelectedIndex == 1)
            {
                if (ValueIndex > 100)
                {
                    planX0 = ValueIndex-100;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 2)
            {
                if (ValueIndex > 200)
                {
                    planX0 = ValueIndex-200;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 3)
            {
                if (ValueIndex > 400)
                {
                    planX0 = ValueIndex-400;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 4)
            {
                if (ValueIndex > 800)
                {
                    planX0 = ValueIndex-800;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 5)
            {
                if (ValueIndex > 1000)
                {
                    planX0 = ValueIndex-1000;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 6)
            {
                if (ValueIndex > 2000)
                {
                    planX0 = ValueIndex-2000;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 7)
            {
                if (ValueIndex > 4000)
                {
                    planX0 = ValueIndex-4000;
                }
            }
            else if (selXaxisWindow.SelectedIndex == 8)
            {
                if (ValueIndex > 8000)
                {
                    planX0 = ValueIndex-8000;
                }
            }
            else
            {
                planX0 = 0;
            }
            // The point list is rebuilt from scratch every tick, so it always matches the buffers
            // and the chosen window.
            list.Clear();
            

            //draw image

            for (i = planX0; i < ValueIndex; i++)
            {
                list.Add(TimeBuffer[i], ValueBuffer[i]);
            }
            
            // AxisChange recalculates the axes, including the automatic X maximum, before Refresh
            // repaints the control with the new points.
            this.zedGraphControl1.AxisChange();
            
            this.zedGraphControl1.Refresh();
        }

        //开始
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            try
            {
                // Opening is skipped when the port is already open, and the UI is then only set to
                // the running state below.
                if (!MySerialPort.IsOpen)
                {
                    // From now on, the X upper limit follows the data instead of the fixed 10 set
                    // in the constructor.
                    zedGraphControl1.GraphPane.XAxis.Scale.MaxAuto = true;
                    string portName = this.toolStripComboBox1.Text;
                    // The port name is taken from between the first '(' and the next ')'; for
                    // example, "Serial device (COM3)" gives COM3.
                    string[] Name1 = portName.Split('(');
                    if (Name1.Length >0)
                    {
                        string portName1 = Name1[1];
                        string[] Name2 = portName1.Split(')');
                        MySerialPort.PortName = Name2[0];
                        // The baud rate comes from the text of the second box, 2400 or 9600.
                        MySerialPort.BaudRate = System.Convert.ToInt32(this.toolStripComboBox2.Text);
                        MySerialPort.Open();
                    }
                }
                // The running state is set only when the port really opened; a failure goes to the
                // catch and leaves the UI stopped.
                if (MySerialPort.IsOpen)
                {
                    this.toolStripComboBox1.Enabled = false;
                    this.toolStripComboBox2.Enabled = false;
                    this.toolStripButton5.Enabled = false;
                    this.toolStripButton6.Enabled = true;
                    startToolStripMenuItem.Enabled = false;
                    stopToolStripMenuItem.Enabled = true;

                    // 22 ms between reads; each tick decodes at most one frame.
                    timer1.Interval = 22;
                    timer1.Enabled = true;
                    timer1.Start();
                    // From here on, new, open, save and export refuse to run until stop, a
                    // port-list change or closing clears this flag.
                    RunStopStatus = true;
                }
            }
            catch (Exception f)
            {
                // Any failure while opening, such as a port that is busy or a name that cannot be
                // parsed, shows only its message.
                MessageBox.Show(f.Message);
            }
        }

        //停止
        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Does nothing when the port is already closed, for example after ComCheckThread_Task
            // has stopped acquisition.
            if (MySerialPort.IsOpen)
            {
                MySerialPort.Close();
                this.toolStripComboBox1.Enabled = true;
                this.toolStripComboBox2.Enabled = true;
                this.toolStripButton5.Enabled = true;
                this.toolStripButton6.Enabled = false;
                startToolStripMenuItem.Enabled = true;
                stopToolStripMenuItem.Enabled = false;
                timer1.Stop();
                RunStopStatus = false;
            }
        }
        //导出
        private void exPortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
            string message = rm.GetString("PleaseStopBeforeOperating");
           
            // Export runs only while stopped, so the grid cannot gain rows during the write.
            if (RunStopStatus == false)
                Excel(dataGridView1);
            else
                MessageBox.Show(message);//"请先停止再进行此操作！");
        }
        //保存
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving while running is refused, so no rows are added while the file is written.
            if (RunStopStatus == false)
            {
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string dialogDataFilter = rm.GetString("DataFileFormatMDT");
                string dialogSaveTitle = rm.GetString("FileSave");
                string NewDataFile = rm.GetString("NewDataFile");
                string message=rm.GetString("DataSavedSuccessfully");
                
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                try
                {
                    saveFileDialog1.Filter = dialogDataFilter;
                    saveFileDialog1.Title= dialogSaveTitle ;
                    saveFileDialog1.FileName = NewDataFile;

                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (saveFileDialog1.FileName != "")
                        {
                            // StreamWriter creates or overwrites the chosen file.
                            StreamWriter mf = new StreamWriter(saveFileDialog1.FileName);

                            try
                            {
                                for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                                {
                                    // All eight columns, in grid order, joined with '$'. Null
                                    // cells become empty fields, so every line has eight fields
                                    // and seven separators.
                                    string dataString = this.dataGridView1.Rows[i].Cells[0].Value + "$" + this.dataGridView1.Rows[i].Cells[1].Value + "$" + this.dataGridView1.Rows[i].Cells[2].Value + "$" + this.dataGridView1.Rows[i].Cells[3].Value + "$" + this.dataGridView1.Rows[i].Cells[4].Value + "$" + this.dataGridView1.Rows[i].Cells[5].Value + "$" + this.dataGridView1.Rows[i].Cells[6].Value + "$" + this.dataGridView1.Rows[i].Cells[7].Value;
                                    mf.WriteLine(dataString);
                                }
                                mf.Close();
                                MessageBox.Show(message);
                            }
                            finally
                            {
                                // Dispose after Close is harmless and makes sure the file is
                                // released if writing fails.
                                mf.Dispose();
                            }
                        }
                    }
                }
                finally
                {
                    saveFileDialog1.Dispose();
                }

            }
            else
            {
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string message=rm.GetString("PleaseStopBeforeOperating");
                MessageBox.Show(message);
            }
        }
        //打开
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opening replaces both the grid and the buffers, so it is refused while acquisition
            // could add rows.
            if (RunStopStatus == false)
            {
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string dialogDataFilter = rm.GetString("DataFileFormatMDT");
                string dialogOpenTitle = rm.GetString("FileOpen");
                string NewDataFile = rm.GetString("NewDataFile");

                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = dialogDataFilter;
                openFileDialog.Title = dialogOpenTitle;
                openFileDialog.FileName = NewDataFile;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog.FileName != "")
                    {
                        // The grid is cleared only after the file opens, so a file that cannot be
                        // opened leaves the current data in place.
                        StreamReader dataStream = new StreamReader(openFileDialog.FileName);
                        try
                        {
                            string str;
                            string[] fields;
                            //清除所有行
                            this.dataGridView1.Rows.Clear();
                            while (dataStream.EndOfStream == false)
                            {
                                str = dataStream.ReadLine();
                                // Each line is split on '$', and field i goes into column i, so a
                                // line in the save format restores all eight columns.
                                fields = str.Split('$');
                                int a1 = dataGridView1.Rows.Add();
                                for (int i = 0; i < fields.Length; i++)
                                {
                                    dataGridView1.Rows[a1].Cells[i].Value = fields[i];
                                }
                            }
                            //自动滚到最后一行
                            if (dataGridView1.Rows.Count > 0)
                            {
                                dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0];
                            }

                            // d is the number of leading rows that do not fit into the buffers.
                            // For example, 12000 rows give d = 1760, and rows 1760 to 11999 go
                            // into entries 0 to 10239.
                            int d= dataGridView1.Rows.Count -ValueBuffer.Length;
                            // With no more rows than the buffers hold, d is set to 0 and every row
                            // is loaded.
                            if (d < 0)
                            {
                                //第一次从0开始
                                d = 0;
                                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                                {
                                    // Column 2 holds the display text written by DataTreat. A line
                                    // that was empty or cut short can leave this cell null.
                                    string str1 = dataGridView1.Rows[i + d].Cells[2].Value.ToString();
                                    str1 = str1.Replace(" ", "");
                                    string[] t;
                                    t = str1.Split('L');
                                    float y;
                                    // The same rule DataTreat uses, but with the Y limits left by
                                    // the last frame or by Form1_Load rather than those of the
                                    // saved mode. Plain spaces are removed here, where DataTreat
                                    // removes the Space string.
                                    if (t.Length > 1)
                                    {
                                        t = str1.Split('-');
                                        if (t.Length > 1)
                                        {
                                            //这里应该填整个y视窗的最小值
                                            y =(float)zedGraphControl1.GraphPane.YAxis.Scale.Min;
                                        }
                                        else
                                        {
                                            //这里应该填整个y视窗的最大值
                                            y = (float)zedGraphControl1.GraphPane.YAxis.Scale.Max;
                                        }
                                    }
                                    else if (!float.TryParse(str1, out y))
                                    {
                                        y = float.NaN;
                                    }
                                    this.ValueBuffer[i] = y;
                                    // The X value is read back from column 0, the row number saved
                                    // with the reading, so a load that was cut keeps the original
                                    // numbering.
                                    this.TimeBuffer[i] = System.Convert.ToInt32(dataGridView1.Rows[i + d].Cells[0].Value.ToString());
                                }
                            }
                            else
                            {
                                //第一次从dataGridView1.Rows.Count - ValueBuffer.Length
                                for (int i = 0; i < ValueBuffer.Length; i++)
                                {
                                    // The same conversion as the branch above, starting from row d
                                    // so that only the newest rows go into the buffers.
                                    string str1 = dataGridView1.Rows[i + d].Cells[2].Value.ToString();
                                    str1 = str1.Replace(" ", "");
                                    string[] t;
                                    t = str1.Split('L');
                                    float y;
                                    if (t.Length > 1)
                                    {
                                        t = str1.Split('-');
                                        if (t.Length > 1)
                                        {
                                            //这里应该填整个y视窗的最小值
                                            y =(float) zedGraphControl1.GraphPane.YAxis.Scale.Min;
                                        }
                                        else
                                        {
                                            //这里应该填整个y视窗的最大值
                                            y = (float)zedGraphControl1.GraphPane.YAxis.Scale.Max;
                                        }
                                    }
                                    else if (!float.TryParse(str1, out y))
                                    {
                                        y = float.NaN;
                                    }
                                    this.ValueBuffer[i] = y;
                                    this.TimeBuffer[i] = System.Convert.ToInt32(dataGridView1.Rows[i + d].Cells[0].Value.ToString());
                                }
                            }
                            // The rows read fill the first entries of the buffers.
                            ValueIndex = dataGridView1.Rows.Count - d;
                            //draw image

                            list.Clear();
                            // The chart is drawn once here from every loaded entry; later ticks
                            // only redraw it while acquisition is running.
                            for (int i = 0; i < ValueIndex; i++)
                            {
                                list.Add(TimeBuffer[i], ValueBuffer[i]);
                            }

                            this.zedGraphControl1.AxisChange();
                            this.zedGraphControl1.Refresh();

                            // Closed before the finally block's Dispose; the second call has no
                            // further effect.
                            dataStream.Close();
                        }
                        finally
                        {
                            dataStream.Dispose();
                        }

                    }
                }


            }
            else
            {
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string message=rm.GetString("PleaseStopBeforeOperating");

                MessageBox.Show(message);
            }
        }
        //新建
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing is refused while running, so it cannot race with the rows DataTreat adds.
            if (RunStopStatus == false)
            {
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string message=rm.GetString("NewFileCreat");
                
                if (MessageBox.Show(message, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.dataGridView1.Rows.Clear();
                    this.list.Clear();
                    // The old values stay in the buffers but are ignored, since only entries below
                    // ValueIndex are plotted or shifted.
                    this.ValueIndex = 0;
                    this.zedGraphControl1.AxisChange();
                    this.zedGraphControl1.Refresh();
                }
            }
            else
            {
                ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
                string message = rm.GetString("PleaseStopBeforeOperating");
                MessageBox.Show(message);
            }
        }

        //退出系统
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
            string message = rm.GetString("ExitMeassage");
           
            // On Yes the port and timer are stopped here. Close then raises Form1_FormClosing,
            // which still sees RunStopStatus set and clears it before asking about saving.
            if (MessageBox.Show(message, "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (MySerialPort.IsOpen)
                {
                    MySerialPort.Close();
                    timer1.Stop();
                }
                // Goes through Form1_FormClosing, so the save question can still appear after this
                // exit question.
                Close();
            }

        }

        //关于系统
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Title and text both come from the resource strings.
            ResourceManager rm = new ResourceManager("MS8236DataView.Properties.Resources", typeof(MS8236DataView.Properties.Resources).Assembly);
            string message = rm.GetString("Ver");
            string title = rm.GetString("DMMDataLogger");
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            
        }
    }
}
