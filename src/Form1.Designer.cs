namespace MS8236DataView
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exPortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.Label_s = new System.Windows.Forms.Label();
            this.Label_MIN = new System.Windows.Forms.Label();
            this.Label_MAX = new System.Windows.Forms.Label();
            this.Label_REL = new System.Windows.Forms.Label();
            this.Label_USB = new System.Windows.Forms.Label();
            this.Label_HOLD = new System.Windows.Forms.Label();
            this.Label_AUTO = new System.Windows.Forms.Label();
            this.Label_Beep = new System.Windows.Forms.Label();
            this.Label_Diode = new System.Windows.Forms.Label();
            this.Label_Temp_F = new System.Windows.Forms.Label();
            this.Label_Temp_C = new System.Windows.Forms.Label();
            this.Label_hFE = new System.Windows.Forms.Label();
            this.Label_CAP_F = new System.Windows.Forms.Label();
            this.Label_CAP_n = new System.Windows.Forms.Label();
            this.Label_CAP_u = new System.Windows.Forms.Label();
            this.Label_CAP_m = new System.Windows.Forms.Label();
            this.Label_100 = new System.Windows.Forms.Label();
            this.Label_Hz = new System.Windows.Forms.Label();
            this.Label_O = new System.Windows.Forms.Label();
            this.Label_k = new System.Windows.Forms.Label();
            this.Label_M1 = new System.Windows.Forms.Label();
            this.Label_AC = new System.Windows.Forms.Label();
            this.Label_DC = new System.Windows.Forms.Label();
            this.Label_V = new System.Windows.Forms.Label();
            this.Label_A = new System.Windows.Forms.Label();
            this.Label_m = new System.Windows.Forms.Label();
            this.Label_u = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.selXaxisWindow = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exPortToolStripMenuItem,
            this.toolStripSeparator10,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // newToolStripMenuItem
            // 
            resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exPortToolStripMenuItem
            // 
            resources.ApplyResources(this.exPortToolStripMenuItem, "exPortToolStripMenuItem");
            this.exPortToolStripMenuItem.Name = "exPortToolStripMenuItem";
            this.exPortToolStripMenuItem.Click += new System.EventHandler(this.exPortToolStripMenuItem_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            // 
            // startToolStripMenuItem
            // 
            resources.ApplyResources(this.startToolStripMenuItem, "startToolStripMenuItem");
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            resources.ApplyResources(this.stopToolStripMenuItem, "stopToolStripMenuItem");
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator12,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator4,
            this.toolStripButton4,
            this.toolStripSeparator9,
            this.toolStripComboBox1,
            this.toolStripComboBox2,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator2,
            this.toolStripSeparator8,
            this.toolStripLabel3,
            this.toolStripSeparator5,
            this.toolStripLabel1,
            this.toolStripSeparator3,
            this.toolStripLabel2,
            this.toolStripButton7});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripButton3
            // 
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton4
            // 
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.exPortToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            resources.ApplyResources(this.toolStripComboBox1, "toolStripComboBox1");
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            resources.ApplyResources(this.toolStripComboBox2, "toolStripComboBox2");
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // toolStripButton6
            // 
            resources.ApplyResources(this.toolStripButton6, "toolStripButton6");
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(this.toolStripLabel3, "toolStripLabel3");
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Name = "toolStripButton7";
            resources.ApplyResources(this.toolStripButton7, "toolStripButton7");
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7});
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            // 
            // zedGraphControl1
            // 
            this.zedGraphControl1.IsEnableWheelZoom = false;
            resources.ApplyResources(this.zedGraphControl1, "zedGraphControl1");
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            // 
            // Label_s
            // 
            resources.ApplyResources(this.Label_s, "Label_s");
            this.Label_s.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_s.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_s.Name = "Label_s";
            // 
            // Label_MIN
            // 
            resources.ApplyResources(this.Label_MIN, "Label_MIN");
            this.Label_MIN.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_MIN.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_MIN.Name = "Label_MIN";
            // 
            // Label_MAX
            // 
            resources.ApplyResources(this.Label_MAX, "Label_MAX");
            this.Label_MAX.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_MAX.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_MAX.Name = "Label_MAX";
            // 
            // Label_REL
            // 
            resources.ApplyResources(this.Label_REL, "Label_REL");
            this.Label_REL.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_REL.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_REL.Name = "Label_REL";
            // 
            // Label_USB
            // 
            resources.ApplyResources(this.Label_USB, "Label_USB");
            this.Label_USB.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_USB.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_USB.Name = "Label_USB";
            // 
            // Label_HOLD
            // 
            resources.ApplyResources(this.Label_HOLD, "Label_HOLD");
            this.Label_HOLD.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_HOLD.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_HOLD.Name = "Label_HOLD";
            // 
            // Label_AUTO
            // 
            resources.ApplyResources(this.Label_AUTO, "Label_AUTO");
            this.Label_AUTO.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Label_AUTO.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Label_AUTO.Name = "Label_AUTO";
            // 
            // Label_Beep
            // 
            resources.ApplyResources(this.Label_Beep, "Label_Beep");
            this.Label_Beep.Name = "Label_Beep";
            // 
            // Label_Diode
            // 
            resources.ApplyResources(this.Label_Diode, "Label_Diode");
            this.Label_Diode.Name = "Label_Diode";
            // 
            // Label_Temp_F
            // 
            resources.ApplyResources(this.Label_Temp_F, "Label_Temp_F");
            this.Label_Temp_F.Name = "Label_Temp_F";
            // 
            // Label_Temp_C
            // 
            resources.ApplyResources(this.Label_Temp_C, "Label_Temp_C");
            this.Label_Temp_C.Name = "Label_Temp_C";
            // 
            // Label_hFE
            // 
            resources.ApplyResources(this.Label_hFE, "Label_hFE");
            this.Label_hFE.Name = "Label_hFE";
            // 
            // Label_CAP_F
            // 
            resources.ApplyResources(this.Label_CAP_F, "Label_CAP_F");
            this.Label_CAP_F.Name = "Label_CAP_F";
            // 
            // Label_CAP_n
            // 
            resources.ApplyResources(this.Label_CAP_n, "Label_CAP_n");
            this.Label_CAP_n.Name = "Label_CAP_n";
            // 
            // Label_CAP_u
            // 
            resources.ApplyResources(this.Label_CAP_u, "Label_CAP_u");
            this.Label_CAP_u.Name = "Label_CAP_u";
            // 
            // Label_CAP_m
            // 
            resources.ApplyResources(this.Label_CAP_m, "Label_CAP_m");
            this.Label_CAP_m.Name = "Label_CAP_m";
            // 
            // Label_100
            // 
            resources.ApplyResources(this.Label_100, "Label_100");
            this.Label_100.Name = "Label_100";
            // 
            // Label_Hz
            // 
            resources.ApplyResources(this.Label_Hz, "Label_Hz");
            this.Label_Hz.Name = "Label_Hz";
            // 
            // Label_O
            // 
            resources.ApplyResources(this.Label_O, "Label_O");
            this.Label_O.Name = "Label_O";
            // 
            // Label_k
            // 
            resources.ApplyResources(this.Label_k, "Label_k");
            this.Label_k.Name = "Label_k";
            // 
            // Label_M1
            // 
            resources.ApplyResources(this.Label_M1, "Label_M1");
            this.Label_M1.Name = "Label_M1";
            // 
            // Label_AC
            // 
            resources.ApplyResources(this.Label_AC, "Label_AC");
            this.Label_AC.Name = "Label_AC";
            // 
            // Label_DC
            // 
            resources.ApplyResources(this.Label_DC, "Label_DC");
            this.Label_DC.Name = "Label_DC";
            // 
            // Label_V
            // 
            resources.ApplyResources(this.Label_V, "Label_V");
            this.Label_V.Name = "Label_V";
            // 
            // Label_A
            // 
            resources.ApplyResources(this.Label_A, "Label_A");
            this.Label_A.Name = "Label_A";
            // 
            // Label_m
            // 
            resources.ApplyResources(this.Label_m, "Label_m");
            this.Label_m.Name = "Label_m";
            // 
            // Label_u
            // 
            resources.ApplyResources(this.Label_u, "Label_u");
            this.Label_u.Name = "Label_u";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.MarqueeAnimationSpeed = 50;
            this.progressBar1.Maximum = 60;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // selXaxisWindow
            // 
            this.selXaxisWindow.FormattingEnabled = true;
            this.selXaxisWindow.Items.AddRange(new object[] {
            resources.GetString("selXaxisWindow.Items"),
            resources.GetString("selXaxisWindow.Items1"),
            resources.GetString("selXaxisWindow.Items2"),
            resources.GetString("selXaxisWindow.Items3"),
            resources.GetString("selXaxisWindow.Items4"),
            resources.GetString("selXaxisWindow.Items5"),
            resources.GetString("selXaxisWindow.Items6"),
            resources.GetString("selXaxisWindow.Items7"),
            resources.GetString("selXaxisWindow.Items8")});
            resources.ApplyResources(this.selXaxisWindow, "selXaxisWindow");
            this.selXaxisWindow.Name = "selXaxisWindow";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Column8
            // 
            resources.ApplyResources(this.Column8, "Column8");
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            resources.ApplyResources(this.Column5, "Column5");
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            resources.ApplyResources(this.Column6, "Column6");
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            resources.ApplyResources(this.Column7, "Column7");
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.selXaxisWindow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.Label_s);
            this.Controls.Add(this.Label_MIN);
            this.Controls.Add(this.Label_MAX);
            this.Controls.Add(this.Label_REL);
            this.Controls.Add(this.Label_USB);
            this.Controls.Add(this.Label_HOLD);
            this.Controls.Add(this.Label_AUTO);
            this.Controls.Add(this.Label_Beep);
            this.Controls.Add(this.Label_Diode);
            this.Controls.Add(this.Label_Temp_F);
            this.Controls.Add(this.Label_Temp_C);
            this.Controls.Add(this.Label_hFE);
            this.Controls.Add(this.Label_CAP_F);
            this.Controls.Add(this.Label_CAP_n);
            this.Controls.Add(this.Label_CAP_u);
            this.Controls.Add(this.Label_CAP_m);
            this.Controls.Add(this.Label_100);
            this.Controls.Add(this.Label_Hz);
            this.Controls.Add(this.Label_O);
            this.Controls.Add(this.Label_k);
            this.Controls.Add(this.Label_M1);
            this.Controls.Add(this.Label_AC);
            this.Controls.Add(this.Label_DC);
            this.Controls.Add(this.Label_V);
            this.Controls.Add(this.Label_A);
            this.Controls.Add(this.Label_m);
            this.Controls.Add(this.Label_u);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exPortToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.DataGridView dataGridView1;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private System.Windows.Forms.Label Label_s;
        private System.Windows.Forms.Label Label_MIN;
        private System.Windows.Forms.Label Label_MAX;
        private System.Windows.Forms.Label Label_REL;
        private System.Windows.Forms.Label Label_USB;
        private System.Windows.Forms.Label Label_HOLD;
        private System.Windows.Forms.Label Label_AUTO;
        private System.Windows.Forms.Label Label_Beep;
        private System.Windows.Forms.Label Label_Diode;
        private System.Windows.Forms.Label Label_Temp_F;
        private System.Windows.Forms.Label Label_Temp_C;
        private System.Windows.Forms.Label Label_hFE;
        private System.Windows.Forms.Label Label_CAP_F;
        private System.Windows.Forms.Label Label_CAP_n;
        private System.Windows.Forms.Label Label_CAP_u;
        private System.Windows.Forms.Label Label_CAP_m;
        private System.Windows.Forms.Label Label_100;
        private System.Windows.Forms.Label Label_Hz;
        private System.Windows.Forms.Label Label_O;
        private System.Windows.Forms.Label Label_k;
        private System.Windows.Forms.Label Label_M1;
        private System.Windows.Forms.Label Label_AC;
        private System.Windows.Forms.Label Label_DC;
        private System.Windows.Forms.Label Label_V;
        private System.Windows.Forms.Label Label_A;
        private System.Windows.Forms.Label Label_m;
        private System.Windows.Forms.Label Label_u;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ComboBox selXaxisWindow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
    }
}
