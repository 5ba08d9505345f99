namespace VTCM_Manager
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.lbl_Status2 = new System.Windows.Forms.Label();
            this.lbl_TickerDisplay = new System.Windows.Forms.Label();
            this.lbl_SettingsWarning = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_VTCM_Terminal = new System.Windows.Forms.TabPage();
            this.tab_VTCM_Monitor = new System.Windows.Forms.TabPage();
            this.tab_VTCM_Graph = new System.Windows.Forms.TabPage();
            this.tab_VTCM_Sniffer = new System.Windows.Forms.TabPage();
            this.tab_SettingsChart = new System.Windows.Forms.TabPage();
            this.tab_Testing = new System.Windows.Forms.TabPage();
            this.tbData = new System.Windows.Forms.TextBox();
            this.panelMonitorBar0 = new DoubleBufferPanel();
            this.panelMonitorBar1 = new DoubleBufferPanel();
            this.panelMonitorBar2 = new DoubleBufferPanel();
            this.panelMonitorBar3 = new DoubleBufferPanel();
            this.panelMonitorBar4 = new DoubleBufferPanel();
            this.panelMonitorBar5 = new DoubleBufferPanel();
            this.lbl_MonitorStatus = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_TCC1 = new System.Windows.Forms.Label();
            this.panelMonitorBar6_RPM = new DoubleBufferPanel();
            this.lbl_MonotorRPM = new System.Windows.Forms.Label();
            this.panelMonitorBar7_GAS = new DoubleBufferPanel();
            this.lbl_MonotorGAS = new System.Windows.Forms.Label();
            this.panelMonitor_MPH = new DoubleBufferPanel();
            this.lbl_panelMonitor_MPH = new System.Windows.Forms.Label();
            this.panelVtcmGraph = new DoubleBufferPanel();
            this.panelVtcmGraph1 = new DoubleBufferPanel();
            this.tb_GraphScaleW = new System.Windows.Forms.TrackBar();
            this.lbl_GraphRPM = new System.Windows.Forms.Label();
            this.lbl_GraphMPH = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ReadLogSpeed = new System.Windows.Forms.TrackBar();
            this.cbAutoRate = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.listBoxMsgs = new System.Windows.Forms.ListBox();
            this.cmd_SetCanFilters = new System.Windows.Forms.Button();
            this.cmd_ClearCanFilters = new System.Windows.Forms.Button();
            this.lbl_CanMessageSelectios = new System.Windows.Forms.Label();
            this.panelCanMsgs_01 = new DoubleBufferPanel();
            this.panelCanMsgs_02 = new DoubleBufferPanel();
            this.panelCanMsgs_03 = new DoubleBufferPanel();
            this.panelCanMsgs_04 = new DoubleBufferPanel();
            this.panelCanMsgs_05 = new DoubleBufferPanel();
            this.panelCanMsgs_06 = new DoubleBufferPanel();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tab_OthSettings = new System.Windows.Forms.TabPage();
            this.vScrollSet1 = new System.Windows.Forms.VScrollBar();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbF1 = new System.Windows.Forms.RadioButton();
            this.rbF2 = new System.Windows.Forms.RadioButton();
            this.rbF3 = new System.Windows.Forms.RadioButton();
            this.rbF4 = new System.Windows.Forms.RadioButton();
            this.rbF_Ramp = new System.Windows.Forms.RadioButton();
            this.cmd_RefreshChart_Firm = new System.Windows.Forms.Button();
            this.cb_mbedTest = new System.Windows.Forms.CheckBox();
            this.lblCoords = new System.Windows.Forms.Label();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button1 = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tabVehSettings = new System.Windows.Forms.TabPage();
            this.tabModeSettings = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.nud_MaxRPM = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nud_MinRPM = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.nud_MaxMPH = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nud_RearGR = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nud_TireDia = new System.Windows.Forms.NumericUpDown();
            this.linkTireDia = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lbl_1GR = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.lbl_2GR = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbl_3GR = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.lbl_4GR = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.lbl_5GR = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.cb_ShiftEngage = new System.Windows.Forms.CheckBox();
            this.cb_AutoEngage = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cb_FirmEngage = new System.Windows.Forms.CheckBox();
            this.cb_FirmInDrive = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.nud_AeFirmness = new System.Windows.Forms.NumericUpDown();
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.tabShiftSettings = new System.Windows.Forms.TabPage();
            this.tabMonOpStatus = new System.Windows.Forms.TabPage();
            this.gbSetType = new System.Windows.Forms.GroupBox();
            this.rbSetS_MPH = new System.Windows.Forms.RadioButton();
            this.rbSetS_DS_PCT = new System.Windows.Forms.RadioButton();
            this.rbSetS_DS_PCT_BRK = new System.Windows.Forms.RadioButton();
            this.rbSetS_KD_PCT = new System.Windows.Forms.RadioButton();
            this.rbSetS_Rise = new System.Windows.Forms.RadioButton();
            this.rbSetS_FLOAT = new System.Windows.Forms.RadioButton();
            this.lbl_S1 = new System.Windows.Forms.Label();
            this.nud_S1 = new System.Windows.Forms.NumericUpDown();
            this.tb_S1 = new System.Windows.Forms.TrackBar();
            this.lbl_S2 = new System.Windows.Forms.Label();
            this.nud_S2 = new System.Windows.Forms.NumericUpDown();
            this.tb_S2 = new System.Windows.Forms.TrackBar();
            this.lbl_S3 = new System.Windows.Forms.Label();
            this.nud_S3 = new System.Windows.Forms.NumericUpDown();
            this.tb_S3 = new System.Windows.Forms.TrackBar();
            this.lbl_S4 = new System.Windows.Forms.Label();
            this.nud_S4 = new System.Windows.Forms.NumericUpDown();
            this.tb_S4 = new System.Windows.Forms.TrackBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.nud_RAMP_START = new System.Windows.Forms.NumericUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.nud_RAMP_END = new System.Windows.Forms.NumericUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.nud_RAMP_BIAS = new System.Windows.Forms.NumericUpDown();
            this.lblLedColors = new System.Windows.Forms.Label();
            this.cmdColorMode = new System.Windows.Forms.Button();
            this.cmdColorShift = new System.Windows.Forms.Button();
            this.cmdColorPause = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_GSP = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Gas = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_SP = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbl_MP = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_SFE = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lbl_SFV = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lbl_MFV = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lbl_SFC = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbl_SFTX = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_SFRX = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbl_TXC = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl_Test = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuSerialPortRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSerialPortConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSerialPortAutoConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSerialPortDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModesRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMode0 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMode1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMode2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModeColors = new System.Windows.Forms.ToolStripMenuItem();
            this.menuModeSim = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTerminalRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTerminalClear = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTerminalMsgs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuTerminalMsgsTestRPM = new System.Windows.Forms.ToolStripMenuItem();
            this.cAN1MsgsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cAN2MsgsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommandsFlush = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommandsConfigReload = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCommandsConfigReport = new System.Windows.Forms.ToolStripMenuItem();
            this.rebootResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendRoot = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSendTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.menuSendTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.menuLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogsWriteOut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogsReadIn = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLogsReadIn_Again = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSizePlus = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSizeMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSizeCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAppSizeCustomVal = new System.Windows.Forms.ToolStripTextBox();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.ssLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssSpacer1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.ssLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerMainLoop = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshGraphs = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshModeData = new System.Windows.Forms.Timer(this.components);
            this.timerLogTicker = new System.Windows.Forms.Timer(this.components);
            this.vTCMPropertiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.openFD = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_VTCM_Terminal.SuspendLayout();
            this.tab_VTCM_Monitor.SuspendLayout();
            this.tab_VTCM_Graph.SuspendLayout();
            this.tab_VTCM_Sniffer.SuspendLayout();
            this.tab_SettingsChart.SuspendLayout();
            this.tab_Testing.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_OthSettings.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabVehSettings.SuspendLayout();
            this.tabModeSettings.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabShiftSettings.SuspendLayout();
            this.tabMonOpStatus.SuspendLayout();
            this.gbSetType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_GraphScaleW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ReadLogSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MaxRPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MinRPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MaxMPH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RearGR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TireDia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AeFirmness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RAMP_START)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RAMP_END)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RAMP_BIAS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vTCMPropertiesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Status2
            // 
            this.lbl_Status2.AutoSize = true;
            this.lbl_Status2.Location = new System.Drawing.Point(700, 684);
            this.lbl_Status2.Name = "lbl_Status2";
            this.lbl_Status2.Text = "";
            // 
            // lbl_TickerDisplay
            // 
            this.lbl_TickerDisplay.AutoSize = true;
            this.lbl_TickerDisplay.Location = new System.Drawing.Point(900, 684);
            this.lbl_TickerDisplay.Name = "lbl_TickerDisplay";
            this.lbl_TickerDisplay.Text = "";
            // 
            // lbl_SettingsWarning
            // 
            this.lbl_SettingsWarning.AutoSize = true;
            this.lbl_SettingsWarning.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbl_SettingsWarning.ForeColor = System.Drawing.Color.Red;
            this.lbl_SettingsWarning.Location = new System.Drawing.Point(1050, 31);
            this.lbl_SettingsWarning.Name = "lbl_SettingsWarning";
            this.lbl_SettingsWarning.Text = "";
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabVehSettings);
            this.tabControl2.Controls.Add(this.tabModeSettings);
            this.tabControl2.Location = new System.Drawing.Point(832, 28);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 1;
            this.tabControl2.Size = new System.Drawing.Size(440, 640);
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabMonSubTabs_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_VTCM_Terminal);
            this.tabControl1.Controls.Add(this.tab_VTCM_Monitor);
            this.tabControl1.Controls.Add(this.tab_VTCM_Graph);
            this.tabControl1.Controls.Add(this.tab_VTCM_Sniffer);
            this.tabControl1.Controls.Add(this.tab_SettingsChart);
            this.tabControl1.Controls.Add(this.tab_Testing);
            this.tabControl1.Location = new System.Drawing.Point(6, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(820, 640);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_VTCM_Terminal
            // 
            this.tab_VTCM_Terminal.Controls.Add(this.tbData);
            this.tab_VTCM_Terminal.Name = "tab_VTCM_Terminal";
            this.tab_VTCM_Terminal.Text = "Terminal";
            // 
            // tab_VTCM_Monitor
            // 
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar0);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar1);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar2);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar3);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar4);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar5);
            this.tab_VTCM_Monitor.Controls.Add(this.lbl_MonitorStatus);
            this.tab_VTCM_Monitor.Controls.Add(this.label23);
            this.tab_VTCM_Monitor.Controls.Add(this.lbl_TCC1);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar6_RPM);
            this.tab_VTCM_Monitor.Controls.Add(this.lbl_MonotorRPM);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitorBar7_GAS);
            this.tab_VTCM_Monitor.Controls.Add(this.lbl_MonotorGAS);
            this.tab_VTCM_Monitor.Controls.Add(this.panelMonitor_MPH);
            this.tab_VTCM_Monitor.Controls.Add(this.lbl_panelMonitor_MPH);
            this.tab_VTCM_Monitor.BackColor = System.Drawing.Color.Black;
            this.tab_VTCM_Monitor.Name = "tab_VTCM_Monitor";
            this.tab_VTCM_Monitor.Text = "Monitor";
            this.tab_VTCM_Monitor.DoubleClick += new System.EventHandler(this.tab_VTCM_Monitor_DoubleClick);
            // 
            // tab_VTCM_Graph
            // 
            this.tab_VTCM_Graph.Controls.Add(this.panelVtcmGraph);
            this.tab_VTCM_Graph.Controls.Add(this.panelVtcmGraph1);
            this.tab_VTCM_Graph.Controls.Add(this.tb_GraphScaleW);
            this.tab_VTCM_Graph.Controls.Add(this.lbl_GraphRPM);
            this.tab_VTCM_Graph.Controls.Add(this.lbl_GraphMPH);
            this.tab_VTCM_Graph.Controls.Add(this.label17);
            this.tab_VTCM_Graph.Controls.Add(this.tb_ReadLogSpeed);
            this.tab_VTCM_Graph.Controls.Add(this.cbAutoRate);
            this.tab_VTCM_Graph.BackColor = System.Drawing.Color.Black;
            this.tab_VTCM_Graph.Name = "tab_VTCM_Graph";
            this.tab_VTCM_Graph.Text = "Graph";
            this.tab_VTCM_Graph.DoubleClick += new System.EventHandler(this.tab_VTCM_Graph_DoubleClick);
            // 
            // tab_VTCM_Sniffer
            // 
            this.tab_VTCM_Sniffer.Controls.Add(this.label6);
            this.tab_VTCM_Sniffer.Controls.Add(this.listBoxMsgs);
            this.tab_VTCM_Sniffer.Controls.Add(this.cmd_SetCanFilters);
            this.tab_VTCM_Sniffer.Controls.Add(this.cmd_ClearCanFilters);
            this.tab_VTCM_Sniffer.Controls.Add(this.lbl_CanMessageSelectios);
            this.tab_VTCM_Sniffer.Controls.Add(this.panelCanMsgs_01);
            this.tab_VTCM_Sniffer.Controls.Add(this.panelCanMsgs_02);
            this.tab_VTCM_Sniffer.Controls.Add(this.panelCanMsgs_03);
            this.tab_VTCM_Sniffer.Controls.Add(this.panelCanMsgs_04);
            this.tab_VTCM_Sniffer.Controls.Add(this.panelCanMsgs_05);
            this.tab_VTCM_Sniffer.Controls.Add(this.panelCanMsgs_06);
            this.tab_VTCM_Sniffer.Name = "tab_VTCM_Sniffer";
            this.tab_VTCM_Sniffer.Text = "CAN Sniffer";
            // 
            // tab_SettingsChart
            // 
            this.tab_SettingsChart.Controls.Add(this.tabControl3);
            this.tab_SettingsChart.Name = "tab_SettingsChart";
            this.tab_SettingsChart.Tag = "SFC";
            this.tab_SettingsChart.Text = "Firmness";
            // 
            // tab_Testing
            // 
            this.tab_Testing.Controls.Add(this.button1);
            this.tab_Testing.Controls.Add(this.trackBar1);
            this.tab_Testing.Controls.Add(this.numericUpDown1);
            this.tab_Testing.Controls.Add(this.textBox1);
            this.tab_Testing.Name = "tab_Testing";
            this.tab_Testing.Text = "Testing";
            // 
            // tbData
            // 
            this.tbData.BackColor = System.Drawing.Color.Black;
            this.tbData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbData.Font = new System.Drawing.Font("Courier New", 9F);
            this.tbData.ForeColor = System.Drawing.Color.Lime;
            this.tbData.Multiline = true;
            this.tbData.Name = "tbData";
            this.tbData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbData.DoubleClick += new System.EventHandler(this.tbData_DoubleClick);
            // 
            // panelMonitorBar0
            // 
            this.panelMonitorBar0.Location = new System.Drawing.Point(10, 10);
            this.panelMonitorBar0.Name = "panelMonitorBar0";
            this.panelMonitorBar0.Size = new System.Drawing.Size(100, 380);
            this.panelMonitorBar0.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar0_Paint);
            // 
            // panelMonitorBar1
            // 
            this.panelMonitorBar1.Location = new System.Drawing.Point(114, 10);
            this.panelMonitorBar1.Name = "panelMonitorBar1";
            this.panelMonitorBar1.Size = new System.Drawing.Size(80, 380);
            this.panelMonitorBar1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar1_Paint);
            // 
            // panelMonitorBar2
            // 
            this.panelMonitorBar2.Location = new System.Drawing.Point(198, 10);
            this.panelMonitorBar2.Name = "panelMonitorBar2";
            this.panelMonitorBar2.Size = new System.Drawing.Size(80, 380);
            this.panelMonitorBar2.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar2_Paint);
            this.panelMonitorBar2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelMonitorBar2_MouseUp);
            // 
            // panelMonitorBar3
            // 
            this.panelMonitorBar3.Location = new System.Drawing.Point(282, 10);
            this.panelMonitorBar3.Name = "panelMonitorBar3";
            this.panelMonitorBar3.Size = new System.Drawing.Size(80, 380);
            this.panelMonitorBar3.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar3_Paint);
            // 
            // panelMonitorBar4
            // 
            this.panelMonitorBar4.Location = new System.Drawing.Point(366, 10);
            this.panelMonitorBar4.Name = "panelMonitorBar4";
            this.panelMonitorBar4.Size = new System.Drawing.Size(80, 380);
            this.panelMonitorBar4.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar4_Paint);
            // 
            // panelMonitorBar5
            // 
            this.panelMonitorBar5.Location = new System.Drawing.Point(450, 10);
            this.panelMonitorBar5.Name = "panelMonitorBar5";
            this.panelMonitorBar5.Size = new System.Drawing.Size(80, 380);
            this.panelMonitorBar5.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar5_Paint);
            // 
            // lbl_MonitorStatus
            // 
            this.lbl_MonitorStatus.AutoSize = true;
            this.lbl_MonitorStatus.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.lbl_MonitorStatus.ForeColor = System.Drawing.Color.White;
            this.lbl_MonitorStatus.Location = new System.Drawing.Point(540, 10);
            this.lbl_MonitorStatus.Name = "lbl_MonitorStatus";
            this.lbl_MonitorStatus.Text = "Disabled:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ForeColor = System.Drawing.Color.Orange;
            this.label23.Location = new System.Drawing.Point(540, 50);
            this.label23.Name = "label23";
            this.label23.Text = "Actual gear";
            // 
            // lbl_TCC1
            // 
            this.lbl_TCC1.AutoSize = true;
            this.lbl_TCC1.ForeColor = System.Drawing.Color.Yellow;
            this.lbl_TCC1.Location = new System.Drawing.Point(540, 70);
            this.lbl_TCC1.Name = "lbl_TCC1";
            this.lbl_TCC1.Text = "Target gear";
            // 
            // panelMonitorBar6_RPM
            // 
            this.panelMonitorBar6_RPM.Location = new System.Drawing.Point(10, 400);
            this.panelMonitorBar6_RPM.Name = "panelMonitorBar6_RPM";
            this.panelMonitorBar6_RPM.Size = new System.Drawing.Size(426, 50);
            this.panelMonitorBar6_RPM.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar6_RPM_Paint);
            // 
            // lbl_MonotorRPM
            // 
            this.lbl_MonotorRPM.AutoSize = true;
            this.lbl_MonotorRPM.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lbl_MonotorRPM.ForeColor = System.Drawing.Color.White;
            this.lbl_MonotorRPM.Location = new System.Drawing.Point(450, 405);
            this.lbl_MonotorRPM.Name = "lbl_MonotorRPM";
            this.lbl_MonotorRPM.Text = "0";
            // 
            // panelMonitorBar7_GAS
            // 
            this.panelMonitorBar7_GAS.Location = new System.Drawing.Point(10, 460);
            this.panelMonitorBar7_GAS.Name = "panelMonitorBar7_GAS";
            this.panelMonitorBar7_GAS.Size = new System.Drawing.Size(426, 50);
            this.panelMonitorBar7_GAS.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitorBar7_GAS_Paint);
            // 
            // lbl_MonotorGAS
            // 
            this.lbl_MonotorGAS.AutoSize = true;
            this.lbl_MonotorGAS.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lbl_MonotorGAS.ForeColor = System.Drawing.Color.White;
            this.lbl_MonotorGAS.Location = new System.Drawing.Point(450, 465);
            this.lbl_MonotorGAS.Name = "lbl_MonotorGAS";
            this.lbl_MonotorGAS.Text = "0%";
            // 
            // panelMonitor_MPH
            // 
            this.panelMonitor_MPH.Location = new System.Drawing.Point(10, 520);
            this.panelMonitor_MPH.Name = "panelMonitor_MPH";
            this.panelMonitor_MPH.Size = new System.Drawing.Size(426, 50);
            this.panelMonitor_MPH.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMonitor_MPH_Paint);
            this.panelMonitor_MPH.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelMonitor_MPH_MouseDoubleClick);
            // 
            // lbl_panelMonitor_MPH
            // 
            this.lbl_panelMonitor_MPH.AutoSize = true;
            this.lbl_panelMonitor_MPH.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this.lbl_panelMonitor_MPH.ForeColor = System.Drawing.Color.White;
            this.lbl_panelMonitor_MPH.Location = new System.Drawing.Point(450, 525);
            this.lbl_panelMonitor_MPH.Name = "lbl_panelMonitor_MPH";
            this.lbl_panelMonitor_MPH.Text = "0";
            this.lbl_panelMonitor_MPH.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbl_panelMonitor_MPH_MouseDoubleClick);
            // 
            // panelVtcmGraph
            // 
            this.panelVtcmGraph.Location = new System.Drawing.Point(6, 6);
            this.panelVtcmGraph.Name = "panelVtcmGraph";
            this.panelVtcmGraph.Size = new System.Drawing.Size(800, 255);
            this.panelVtcmGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVtcmGraph_Paint);
            this.panelVtcmGraph.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelVtcmGraph_MouseDoubleClick);
            // 
            // panelVtcmGraph1
            // 
            this.panelVtcmGraph1.Location = new System.Drawing.Point(6, 266);
            this.panelVtcmGraph1.Name = "panelVtcmGraph1";
            this.panelVtcmGraph1.Size = new System.Drawing.Size(800, 255);
            this.panelVtcmGraph1.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVtcmGraph1_Paint);
            this.panelVtcmGraph1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelVtcmGraph1_MouseDoubleClick);
            // 
            // tb_GraphScaleW
            // 
            this.tb_GraphScaleW.Location = new System.Drawing.Point(6, 530);
            this.tb_GraphScaleW.Maximum = 800;
            this.tb_GraphScaleW.Minimum = 50;
            this.tb_GraphScaleW.Name = "tb_GraphScaleW";
            this.tb_GraphScaleW.Size = new System.Drawing.Size(250, 45);
            this.tb_GraphScaleW.TickFrequency = 50;
            this.tb_GraphScaleW.Value = 400;
            this.tb_GraphScaleW.Scroll += new System.EventHandler(this.tb_GraphScale_Scroll);
            // 
            // lbl_GraphRPM
            // 
            this.lbl_GraphRPM.AutoSize = true;
            this.lbl_GraphRPM.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_GraphRPM.ForeColor = System.Drawing.Color.Aqua;
            this.lbl_GraphRPM.Location = new System.Drawing.Point(270, 535);
            this.lbl_GraphRPM.Name = "lbl_GraphRPM";
            this.lbl_GraphRPM.Text = "0";
            // 
            // lbl_GraphMPH
            // 
            this.lbl_GraphMPH.AutoSize = true;
            this.lbl_GraphMPH.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lbl_GraphMPH.ForeColor = System.Drawing.Color.AntiqueWhite;
            this.lbl_GraphMPH.Location = new System.Drawing.Point(350, 535);
            this.lbl_GraphMPH.Name = "lbl_GraphMPH";
            this.lbl_GraphMPH.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(440, 538);
            this.label17.Name = "label17";
            this.label17.Text = "Log Read Speed";
            // 
            // tb_ReadLogSpeed
            // 
            this.tb_ReadLogSpeed.Location = new System.Drawing.Point(540, 530);
            this.tb_ReadLogSpeed.Maximum = 1000;
            this.tb_ReadLogSpeed.Minimum = 1;
            this.tb_ReadLogSpeed.Name = "tb_ReadLogSpeed";
            this.tb_ReadLogSpeed.Size = new System.Drawing.Size(170, 45);
            this.tb_ReadLogSpeed.TickFrequency = 100;
            this.tb_ReadLogSpeed.Value = 25;
            // 
            // cbAutoRate
            // 
            this.cbAutoRate.AutoSize = true;
            this.cbAutoRate.ForeColor = System.Drawing.Color.White;
            this.cbAutoRate.Location = new System.Drawing.Point(720, 536);
            this.cbAutoRate.Name = "cbAutoRate";
            this.cbAutoRate.Text = "Auto Rate";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Text = "CAN IDs";
            // 
            // listBoxMsgs
            // 
            this.listBoxMsgs.Location = new System.Drawing.Point(6, 30);
            this.listBoxMsgs.Name = "listBoxMsgs";
            this.listBoxMsgs.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMsgs.Size = new System.Drawing.Size(150, 550);
            this.listBoxMsgs.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxMsgs_MouseDoubleClick);
            this.listBoxMsgs.SelectedIndexChanged += new System.EventHandler(this.listBoxMsgs_SelectedIndexChanged);
            // 
            // cmd_SetCanFilters
            // 
            this.cmd_SetCanFilters.Location = new System.Drawing.Point(170, 4);
            this.cmd_SetCanFilters.Name = "cmd_SetCanFilters";
            this.cmd_SetCanFilters.Size = new System.Drawing.Size(100, 24);
            this.cmd_SetCanFilters.Text = "Set Filters";
            this.cmd_SetCanFilters.Click += new System.EventHandler(this.cmd_SetCanFilters_Click);
            // 
            // cmd_ClearCanFilters
            // 
            this.cmd_ClearCanFilters.Location = new System.Drawing.Point(280, 4);
            this.cmd_ClearCanFilters.Name = "cmd_ClearCanFilters";
            this.cmd_ClearCanFilters.Size = new System.Drawing.Size(100, 24);
            this.cmd_ClearCanFilters.Text = "Clear Filters";
            this.cmd_ClearCanFilters.Click += new System.EventHandler(this.cmd_ClearCanFilters_Click);
            // 
            // lbl_CanMessageSelectios
            // 
            this.lbl_CanMessageSelectios.AutoSize = true;
            this.lbl_CanMessageSelectios.Location = new System.Drawing.Point(390, 9);
            this.lbl_CanMessageSelectios.Name = "lbl_CanMessageSelectios";
            this.lbl_CanMessageSelectios.Text = "";
            // 
            // panelCanMsgs_01
            // 
            this.panelCanMsgs_01.Location = new System.Drawing.Point(170, 36);
            this.panelCanMsgs_01.Name = "panelCanMsgs_01";
            this.panelCanMsgs_01.Size = new System.Drawing.Size(310, 180);
            this.panelCanMsgs_01.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1CanMsgs_Paint);
            this.panelCanMsgs_01.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelCanMsgs_01_MouseDoubleClick);
            // 
            // panelCanMsgs_02
            // 
            this.panelCanMsgs_02.Location = new System.Drawing.Point(490, 36);
            this.panelCanMsgs_02.Name = "panelCanMsgs_02";
            this.panelCanMsgs_02.Size = new System.Drawing.Size(310, 180);
            this.panelCanMsgs_02.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2CanMsgs_Paint);
            // 
            // panelCanMsgs_03
            // 
            this.panelCanMsgs_03.Location = new System.Drawing.Point(170, 222);
            this.panelCanMsgs_03.Name = "panelCanMsgs_03";
            this.panelCanMsgs_03.Size = new System.Drawing.Size(310, 180);
            this.panelCanMsgs_03.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3CanMsgs_Paint);
            // 
            // panelCanMsgs_04
            // 
            this.panelCanMsgs_04.Location = new System.Drawing.Point(490, 222);
            this.panelCanMsgs_04.Name = "panelCanMsgs_04";
            this.panelCanMsgs_04.Size = new System.Drawing.Size(310, 180);
            this.panelCanMsgs_04.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4CanMsgs_Paint);
            // 
            // panelCanMsgs_05
            // 
            this.panelCanMsgs_05.Location = new System.Drawing.Point(170, 408);
            this.panelCanMsgs_05.Name = "panelCanMsgs_05";
            this.panelCanMsgs_05.Size = new System.Drawing.Size(310, 180);
            this.panelCanMsgs_05.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5CanMsgs_Paint);
            // 
            // panelCanMsgs_06
            // 
            this.panelCanMsgs_06.Location = new System.Drawing.Point(490, 408);
            this.panelCanMsgs_06.Name = "panelCanMsgs_06";
            this.panelCanMsgs_06.Size = new System.Drawing.Size(310, 180);
            this.panelCanMsgs_06.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6CanMsgs_Paint);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage1);
            this.tabControl3.Controls.Add(this.tab_OthSettings);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Name = "tabControl3";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.vScrollSet1);
            this.tabPage1.Controls.Add(this.chart1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.cmd_RefreshChart_Firm);
            this.tabPage1.Controls.Add(this.cb_mbedTest);
            this.tabPage1.Controls.Add(this.lblCoords);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Firmness Curves";
            this.tabPage1.DoubleClick += new System.EventHandler(this.tabPage1_DoubleClick);
            // 
            // tab_OthSettings
            // 
            this.tab_OthSettings.Controls.Add(this.chart2);
            this.tab_OthSettings.Name = "tab_OthSettings";
            this.tab_OthSettings.Text = "Other Settings";
            // 
            // vScrollSet1
            // 
            this.vScrollSet1.Location = new System.Drawing.Point(0, 0);
            this.vScrollSet1.Maximum = 300;
            this.vScrollSet1.Minimum = -300;
            this.vScrollSet1.Name = "vScrollSet1";
            this.vScrollSet1.Size = new System.Drawing.Size(17, 150);
            this.vScrollSet1.Visible = false;
            this.vScrollSet1.ValueChanged += new System.EventHandler(this.vScrollSet1_ValueChanged);
            this.vScrollSet1.VisibleChanged += new System.EventHandler(this.vScrollSet1_VisibleChanged);
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.BackColor = System.Drawing.Color.DimGray;
            this.chart1.ForeColor = System.Drawing.Color.White;
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(640, 585);
            this.chart1.DoubleClick += new System.EventHandler(this.chart1_DoubleClick);
            this.chart1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseDown);
            this.chart1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseMove);
            this.chart1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseUp);
            this.chart1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseWheel);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbF1);
            this.groupBox2.Controls.Add(this.rbF2);
            this.groupBox2.Controls.Add(this.rbF3);
            this.groupBox2.Controls.Add(this.rbF4);
            this.groupBox2.Controls.Add(this.rbF_Ramp);
            this.groupBox2.Location = new System.Drawing.Point(650, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 155);
            this.groupBox2.Text = "Gear";
            // 
            // rbF1
            // 
            this.rbF1.AutoSize = true;
            this.rbF1.Checked = true;
            this.rbF1.Location = new System.Drawing.Point(10, 20);
            this.rbF1.Name = "rbF1";
            this.rbF1.Text = "1st";
            this.rbF1.Click += new System.EventHandler(this.rbFClick);
            // 
            // rbF2
            // 
            this.rbF2.AutoSize = true;
            this.rbF2.Location = new System.Drawing.Point(10, 46);
            this.rbF2.Name = "rbF2";
            this.rbF2.Text = "2nd";
            this.rbF2.Click += new System.EventHandler(this.rbFClick);
            // 
            // rbF3
            // 
            this.rbF3.AutoSize = true;
            this.rbF3.Location = new System.Drawing.Point(10, 72);
            this.rbF3.Name = "rbF3";
            this.rbF3.Text = "3rd";
            this.rbF3.Click += new System.EventHandler(this.rbFClick);
            // 
            // rbF4
            // 
            this.rbF4.AutoSize = true;
            this.rbF4.Location = new System.Drawing.Point(10, 98);
            this.rbF4.Name = "rbF4";
            this.rbF4.Text = "4th-5th";
            this.rbF4.Click += new System.EventHandler(this.rbFClick);
            // 
            // rbF_Ramp
            // 
            this.rbF_Ramp.AutoSize = true;
            this.rbF_Ramp.Location = new System.Drawing.Point(10, 124);
            this.rbF_Ramp.Name = "rbF_Ramp";
            this.rbF_Ramp.Text = "Ramp";
            this.rbF_Ramp.Click += new System.EventHandler(this.rbFClick);
            // 
            // cmd_RefreshChart_Firm
            // 
            this.cmd_RefreshChart_Firm.Location = new System.Drawing.Point(650, 170);
            this.cmd_RefreshChart_Firm.Name = "cmd_RefreshChart_Firm";
            this.cmd_RefreshChart_Firm.Size = new System.Drawing.Size(150, 28);
            this.cmd_RefreshChart_Firm.Text = "Refresh Chart";
            this.cmd_RefreshChart_Firm.Click += new System.EventHandler(this.cmd_RefreshChart_Firm_Click);
            // 
            // cb_mbedTest
            // 
            this.cb_mbedTest.AutoSize = true;
            this.cb_mbedTest.Location = new System.Drawing.Point(650, 208);
            this.cb_mbedTest.Name = "cb_mbedTest";
            this.cb_mbedTest.Text = "Module Curve";
            // 
            // lblCoords
            // 
            this.lblCoords.AutoSize = true;
            this.lblCoords.Location = new System.Drawing.Point(650, 236);
            this.lblCoords.Name = "lblCoords";
            this.lblCoords.Text = "";
            // 
            // chart2
            // 
            chartArea2.Name = "ChartArea2";
            this.chart2.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend2";
            this.chart2.Legends.Add(legend2);
            this.chart2.BackColor = System.Drawing.Color.DimGray;
            this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart2.ForeColor = System.Drawing.Color.White;
            this.chart2.Name = "chart2";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.Text = "User Name";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(10, 50);
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(200, 45);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(10, 100);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(80, 20);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 130);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(200, 20);
            // 
            // tabVehSettings
            // 
            this.tabVehSettings.Controls.Add(this.label3);
            this.tabVehSettings.Controls.Add(this.nud_MaxRPM);
            this.tabVehSettings.Controls.Add(this.label13);
            this.tabVehSettings.Controls.Add(this.nud_MinRPM);
            this.tabVehSettings.Controls.Add(this.label4);
            this.tabVehSettings.Controls.Add(this.nud_MaxMPH);
            this.tabVehSettings.Controls.Add(this.label5);
            this.tabVehSettings.Controls.Add(this.nud_RearGR);
            this.tabVehSettings.Controls.Add(this.label7);
            this.tabVehSettings.Controls.Add(this.nud_TireDia);
            this.tabVehSettings.Controls.Add(this.linkTireDia);
            this.tabVehSettings.Controls.Add(this.label8);
            this.tabVehSettings.Controls.Add(this.label31);
            this.tabVehSettings.Controls.Add(this.lbl_1GR);
            this.tabVehSettings.Controls.Add(this.label32);
            this.tabVehSettings.Controls.Add(this.lbl_2GR);
            this.tabVehSettings.Controls.Add(this.label33);
            this.tabVehSettings.Controls.Add(this.lbl_3GR);
            this.tabVehSettings.Controls.Add(this.label34);
            this.tabVehSettings.Controls.Add(this.lbl_4GR);
            this.tabVehSettings.Controls.Add(this.label36);
            this.tabVehSettings.Controls.Add(this.lbl_5GR);
            this.tabVehSettings.Controls.Add(this.panel3);
            this.tabVehSettings.Name = "tabVehSettings";
            this.tabVehSettings.Tag = "COM_SET";
            this.tabVehSettings.Text = "Vehicle";
            // 
            // tabModeSettings
            // 
            this.tabModeSettings.Controls.Add(this.tabSettings);
            this.tabModeSettings.Name = "tabModeSettings";
            this.tabModeSettings.Tag = "MODE_SET";
            this.tabModeSettings.Text = "Mode Settings";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 14);
            this.label3.Name = "label3";
            this.label3.Text = "Max RPM";
            // 
            // nud_MaxRPM
            // 
            this.nud_MaxRPM.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_MaxRPM.Location = new System.Drawing.Point(120, 10);
            this.nud_MaxRPM.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nud_MaxRPM.Minimum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nud_MaxRPM.Name = "nud_MaxRPM";
            this.nud_MaxRPM.Size = new System.Drawing.Size(80, 20);
            this.nud_MaxRPM.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nud_MaxRPM.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 44);
            this.label13.Name = "label13";
            this.label13.Text = "Min RPM";
            // 
            // nud_MinRPM
            // 
            this.nud_MinRPM.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_MinRPM.Location = new System.Drawing.Point(120, 40);
            this.nud_MinRPM.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.nud_MinRPM.Name = "nud_MinRPM";
            this.nud_MinRPM.Size = new System.Drawing.Size(80, 20);
            this.nud_MinRPM.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 74);
            this.label4.Name = "label4";
            this.label4.Text = "Max MPH";
            // 
            // nud_MaxMPH
            // 
            this.nud_MaxMPH.Location = new System.Drawing.Point(120, 70);
            this.nud_MaxMPH.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.nud_MaxMPH.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nud_MaxMPH.Name = "nud_MaxMPH";
            this.nud_MaxMPH.Size = new System.Drawing.Size(80, 20);
            this.nud_MaxMPH.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.nud_MaxMPH.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 104);
            this.label5.Name = "label5";
            this.label5.Text = "Rear Gear";
            // 
            // nud_RearGR
            // 
            this.nud_RearGR.DecimalPlaces = 2;
            this.nud_RearGR.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nud_RearGR.Location = new System.Drawing.Point(120, 100);
            this.nud_RearGR.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            this.nud_RearGR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_RearGR.Name = "nud_RearGR";
            this.nud_RearGR.Size = new System.Drawing.Size(80, 20);
            this.nud_RearGR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_RearGR.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 134);
            this.label7.Name = "label7";
            this.label7.Text = "Tire Dia.";
            // 
            // nud_TireDia
            // 
            this.nud_TireDia.DecimalPlaces = 1;
            this.nud_TireDia.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nud_TireDia.Location = new System.Drawing.Point(120, 130);
            this.nud_TireDia.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            this.nud_TireDia.Minimum = new decimal(new int[] { 15, 0, 0, 0 });
            this.nud_TireDia.Name = "nud_TireDia";
            this.nud_TireDia.Size = new System.Drawing.Size(80, 20);
            this.nud_TireDia.Value = new decimal(new int[] { 15, 0, 0, 0 });
            this.nud_TireDia.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // linkTireDia
            // 
            this.linkTireDia.AutoSize = true;
            this.linkTireDia.Location = new System.Drawing.Point(210, 134);
            this.linkTireDia.Name = "linkTireDia";
            this.linkTireDia.Text = "Tire Size";
            this.linkTireDia.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTireDia_LinkClicked);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(10, 170);
            this.label8.Name = "label8";
            this.label8.Text = "Gear Ratios";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 195);
            this.label31.Name = "label31";
            this.label31.Text = "1st";
            // 
            // lbl_1GR
            // 
            this.lbl_1GR.AutoSize = true;
            this.lbl_1GR.Location = new System.Drawing.Point(60, 195);
            this.lbl_1GR.Name = "lbl_1GR";
            this.lbl_1GR.Text = "";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 220);
            this.label32.Name = "label32";
            this.label32.Text = "2nd";
            // 
            // lbl_2GR
            // 
            this.lbl_2GR.AutoSize = true;
            this.lbl_2GR.Location = new System.Drawing.Point(60, 220);
            this.lbl_2GR.Name = "lbl_2GR";
            this.lbl_2GR.Text = "";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 245);
            this.label33.Name = "label33";
            this.label33.Text = "3rd";
            // 
            // lbl_3GR
            // 
            this.lbl_3GR.AutoSize = true;
            this.lbl_3GR.Location = new System.Drawing.Point(60, 245);
            this.lbl_3GR.Name = "lbl_3GR";
            this.lbl_3GR.Text = "";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 270);
            this.label34.Name = "label34";
            this.label34.Text = "4th";
            // 
            // lbl_4GR
            // 
            this.lbl_4GR.AutoSize = true;
            this.lbl_4GR.Location = new System.Drawing.Point(60, 270);
            this.lbl_4GR.Name = "lbl_4GR";
            this.lbl_4GR.Text = "";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(10, 295);
            this.label36.Name = "label36";
            this.label36.Text = "5th";
            // 
            // lbl_5GR
            // 
            this.lbl_5GR.AutoSize = true;
            this.lbl_5GR.Location = new System.Drawing.Point(60, 295);
            this.lbl_5GR.Name = "lbl_5GR";
            this.lbl_5GR.Text = "";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.cb_ShiftEngage);
            this.panel3.Controls.Add(this.cb_AutoEngage);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.cb_FirmEngage);
            this.panel3.Controls.Add(this.cb_FirmInDrive);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.nud_AeFirmness);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(10, 330);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(410, 100);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 10);
            this.label25.Name = "label25";
            this.label25.Text = "Shift:";
            // 
            // cb_ShiftEngage
            // 
            this.cb_ShiftEngage.AutoSize = true;
            this.cb_ShiftEngage.Location = new System.Drawing.Point(60, 8);
            this.cb_ShiftEngage.Name = "cb_ShiftEngage";
            this.cb_ShiftEngage.Text = "Shift Engage";
            this.cb_ShiftEngage.CheckedChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // cb_AutoEngage
            // 
            this.cb_AutoEngage.AutoSize = true;
            this.cb_AutoEngage.Location = new System.Drawing.Point(200, 8);
            this.cb_AutoEngage.Name = "cb_AutoEngage";
            this.cb_AutoEngage.Text = "Auto Engage";
            this.cb_AutoEngage.CheckedChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 40);
            this.label18.Name = "label18";
            this.label18.Text = "Firm:";
            // 
            // cb_FirmEngage
            // 
            this.cb_FirmEngage.AutoSize = true;
            this.cb_FirmEngage.Location = new System.Drawing.Point(60, 38);
            this.cb_FirmEngage.Name = "cb_FirmEngage";
            this.cb_FirmEngage.Text = "Firm Engage";
            this.cb_FirmEngage.CheckedChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // cb_FirmInDrive
            // 
            this.cb_FirmInDrive.AutoSize = true;
            this.cb_FirmInDrive.Location = new System.Drawing.Point(200, 38);
            this.cb_FirmInDrive.Name = "cb_FirmInDrive";
            this.cb_FirmInDrive.Text = "Firm In Drive";
            this.cb_FirmInDrive.CheckedChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 70);
            this.label24.Name = "label24";
            this.label24.Text = "PRD Firmness";
            // 
            // nud_AeFirmness
            // 
            this.nud_AeFirmness.Location = new System.Drawing.Point(100, 66);
            this.nud_AeFirmness.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_AeFirmness.Name = "nud_AeFirmness";
            this.nud_AeFirmness.Size = new System.Drawing.Size(80, 20);
            this.nud_AeFirmness.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.tabShiftSettings);
            this.tabSettings.Controls.Add(this.tabMonOpStatus);
            this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSettings.Name = "tabSettings";
            // 
            // tabShiftSettings
            // 
            this.tabShiftSettings.Controls.Add(this.gbSetType);
            this.tabShiftSettings.Controls.Add(this.lbl_S1);
            this.tabShiftSettings.Controls.Add(this.nud_S1);
            this.tabShiftSettings.Controls.Add(this.tb_S1);
            this.tabShiftSettings.Controls.Add(this.lbl_S2);
            this.tabShiftSettings.Controls.Add(this.nud_S2);
            this.tabShiftSettings.Controls.Add(this.tb_S2);
            this.tabShiftSettings.Controls.Add(this.lbl_S3);
            this.tabShiftSettings.Controls.Add(this.nud_S3);
            this.tabShiftSettings.Controls.Add(this.tb_S3);
            this.tabShiftSettings.Controls.Add(this.lbl_S4);
            this.tabShiftSettings.Controls.Add(this.nud_S4);
            this.tabShiftSettings.Controls.Add(this.tb_S4);
            this.tabShiftSettings.Controls.Add(this.panel1);
            this.tabShiftSettings.Controls.Add(this.lblLedColors);
            this.tabShiftSettings.Controls.Add(this.cmdColorMode);
            this.tabShiftSettings.Controls.Add(this.cmdColorShift);
            this.tabShiftSettings.Controls.Add(this.cmdColorPause);
            this.tabShiftSettings.Name = "tabShiftSettings";
            this.tabShiftSettings.Tag = "MODE";
            this.tabShiftSettings.Text = "Shift Tables";
            // 
            // tabMonOpStatus
            // 
            this.tabMonOpStatus.Controls.Add(this.panel2);
            this.tabMonOpStatus.Name = "tabMonOpStatus";
            this.tabMonOpStatus.Text = "Op Status";
            // 
            // gbSetType
            // 
            this.gbSetType.Controls.Add(this.rbSetS_MPH);
            this.gbSetType.Controls.Add(this.rbSetS_DS_PCT);
            this.gbSetType.Controls.Add(this.rbSetS_DS_PCT_BRK);
            this.gbSetType.Controls.Add(this.rbSetS_KD_PCT);
            this.gbSetType.Controls.Add(this.rbSetS_Rise);
            this.gbSetType.Controls.Add(this.rbSetS_FLOAT);
            this.gbSetType.Location = new System.Drawing.Point(6, 6);
            this.gbSetType.Name = "gbSetType";
            this.gbSetType.Size = new System.Drawing.Size(410, 75);
            this.gbSetType.Text = "Table";
            // 
            // rbSetS_MPH
            // 
            this.rbSetS_MPH.AutoSize = true;
            this.rbSetS_MPH.Checked = true;
            this.rbSetS_MPH.Location = new System.Drawing.Point(10, 20);
            this.rbSetS_MPH.Name = "rbSetS_MPH";
            this.rbSetS_MPH.Text = "Shift MPH";
            this.rbSetS_MPH.Click += new System.EventHandler(this.rbSetType_Click);
            // 
            // rbSetS_DS_PCT
            // 
            this.rbSetS_DS_PCT.AutoSize = true;
            this.rbSetS_DS_PCT.Location = new System.Drawing.Point(140, 20);
            this.rbSetS_DS_PCT.Name = "rbSetS_DS_PCT";
            this.rbSetS_DS_PCT.Text = "DS Min %";
            this.rbSetS_DS_PCT.Click += new System.EventHandler(this.rbSetType_Click);
            // 
            // rbSetS_DS_PCT_BRK
            // 
            this.rbSetS_DS_PCT_BRK.AutoSize = true;
            this.rbSetS_DS_PCT_BRK.Location = new System.Drawing.Point(270, 20);
            this.rbSetS_DS_PCT_BRK.Name = "rbSetS_DS_PCT_BRK";
            this.rbSetS_DS_PCT_BRK.Text = "DS Brake %";
            this.rbSetS_DS_PCT_BRK.Click += new System.EventHandler(this.rbSetType_Click);
            // 
            // rbSetS_KD_PCT
            // 
            this.rbSetS_KD_PCT.AutoSize = true;
            this.rbSetS_KD_PCT.Location = new System.Drawing.Point(10, 45);
            this.rbSetS_KD_PCT.Name = "rbSetS_KD_PCT";
            this.rbSetS_KD_PCT.Text = "KD Max %";
            this.rbSetS_KD_PCT.Click += new System.EventHandler(this.rbSetType_Click);
            // 
            // rbSetS_Rise
            // 
            this.rbSetS_Rise.AutoSize = true;
            this.rbSetS_Rise.Location = new System.Drawing.Point(140, 45);
            this.rbSetS_Rise.Name = "rbSetS_Rise";
            this.rbSetS_Rise.Text = "Rise";
            this.rbSetS_Rise.Click += new System.EventHandler(this.rbSetType_Click);
            // 
            // rbSetS_FLOAT
            // 
            this.rbSetS_FLOAT.AutoSize = true;
            this.rbSetS_FLOAT.Location = new System.Drawing.Point(270, 45);
            this.rbSetS_FLOAT.Name = "rbSetS_FLOAT";
            this.rbSetS_FLOAT.Text = "Float";
            this.rbSetS_FLOAT.Click += new System.EventHandler(this.rbSetType_Click);
            // 
            // lbl_S1
            // 
            this.lbl_S1.AutoSize = true;
            this.lbl_S1.Location = new System.Drawing.Point(10, 100);
            this.lbl_S1.Name = "lbl_S1";
            this.lbl_S1.Text = "1-2";
            // 
            // nud_S1
            // 
            this.nud_S1.Location = new System.Drawing.Point(50, 96);
            this.nud_S1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_S1.Name = "nud_S1";
            this.nud_S1.Size = new System.Drawing.Size(80, 20);
            this.nud_S1.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // tb_S1
            // 
            this.tb_S1.Location = new System.Drawing.Point(140, 90);
            this.tb_S1.Maximum = 100;
            this.tb_S1.Name = "tb_S1";
            this.tb_S1.Size = new System.Drawing.Size(270, 45);
            this.tb_S1.TickFrequency = 5;
            this.tb_S1.Scroll += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // lbl_S2
            // 
            this.lbl_S2.AutoSize = true;
            this.lbl_S2.Location = new System.Drawing.Point(10, 150);
            this.lbl_S2.Name = "lbl_S2";
            this.lbl_S2.Text = "2-3";
            // 
            // nud_S2
            // 
            this.nud_S2.Location = new System.Drawing.Point(50, 146);
            this.nud_S2.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_S2.Name = "nud_S2";
            this.nud_S2.Size = new System.Drawing.Size(80, 20);
            this.nud_S2.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // tb_S2
            // 
            this.tb_S2.Location = new System.Drawing.Point(140, 140);
            this.tb_S2.Maximum = 100;
            this.tb_S2.Name = "tb_S2";
            this.tb_S2.Size = new System.Drawing.Size(270, 45);
            this.tb_S2.TickFrequency = 5;
            this.tb_S2.Scroll += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // lbl_S3
            // 
            this.lbl_S3.AutoSize = true;
            this.lbl_S3.Location = new System.Drawing.Point(10, 200);
            this.lbl_S3.Name = "lbl_S3";
            this.lbl_S3.Text = "3-4";
            // 
            // nud_S3
            // 
            this.nud_S3.Location = new System.Drawing.Point(50, 196);
            this.nud_S3.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_S3.Name = "nud_S3";
            this.nud_S3.Size = new System.Drawing.Size(80, 20);
            this.nud_S3.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // tb_S3
            // 
            this.tb_S3.Location = new System.Drawing.Point(140, 190);
            this.tb_S3.Maximum = 100;
            this.tb_S3.Name = "tb_S3";
            this.tb_S3.Size = new System.Drawing.Size(270, 45);
            this.tb_S3.TickFrequency = 5;
            this.tb_S3.Scroll += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // lbl_S4
            // 
            this.lbl_S4.AutoSize = true;
            this.lbl_S4.Location = new System.Drawing.Point(10, 250);
            this.lbl_S4.Name = "lbl_S4";
            this.lbl_S4.Text = "4-5";
            // 
            // nud_S4
            // 
            this.nud_S4.Location = new System.Drawing.Point(50, 246);
            this.nud_S4.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_S4.Name = "nud_S4";
            this.nud_S4.Size = new System.Drawing.Size(80, 20);
            this.nud_S4.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // tb_S4
            // 
            this.tb_S4.Location = new System.Drawing.Point(140, 240);
            this.tb_S4.Maximum = 100;
            this.tb_S4.Name = "tb_S4";
            this.tb_S4.Size = new System.Drawing.Size(270, 45);
            this.tb_S4.TickFrequency = 5;
            this.tb_S4.Scroll += new System.EventHandler(this.ctl_Setting_Adjust_S);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.nud_RAMP_START);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.nud_RAMP_END);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.nud_RAMP_BIAS);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(6, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(410, 100);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 10);
            this.label21.Name = "label21";
            this.label21.Text = "Ramp Start";
            // 
            // nud_RAMP_START
            // 
            this.nud_RAMP_START.Location = new System.Drawing.Point(100, 6);
            this.nud_RAMP_START.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_RAMP_START.Name = "nud_RAMP_START";
            this.nud_RAMP_START.Size = new System.Drawing.Size(80, 20);
            this.nud_RAMP_START.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 40);
            this.label28.Name = "label28";
            this.label28.Text = "Ramp End";
            // 
            // nud_RAMP_END
            // 
            this.nud_RAMP_END.Location = new System.Drawing.Point(100, 36);
            this.nud_RAMP_END.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_RAMP_END.Name = "nud_RAMP_END";
            this.nud_RAMP_END.Size = new System.Drawing.Size(80, 20);
            this.nud_RAMP_END.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 70);
            this.label29.Name = "label29";
            this.label29.Text = "Ramp Bias";
            // 
            // nud_RAMP_BIAS
            // 
            this.nud_RAMP_BIAS.DecimalPlaces = 1;
            this.nud_RAMP_BIAS.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nud_RAMP_BIAS.Location = new System.Drawing.Point(100, 66);
            this.nud_RAMP_BIAS.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.nud_RAMP_BIAS.Minimum = new decimal(new int[] { 30, 0, 0, -2147483648 });
            this.nud_RAMP_BIAS.Name = "nud_RAMP_BIAS";
            this.nud_RAMP_BIAS.Size = new System.Drawing.Size(80, 20);
            this.nud_RAMP_BIAS.ValueChanged += new System.EventHandler(this.ctl_Setting_Adjust);
            // 
            // lblLedColors
            // 
            this.lblLedColors.AutoSize = true;
            this.lblLedColors.Location = new System.Drawing.Point(10, 420);
            this.lblLedColors.Name = "lblLedColors";
            this.lblLedColors.Text = "LED Colors:";
            this.lblLedColors.Click += new System.EventHandler(this.lblLedColors_Click);
            // 
            // cmdColorMode
            // 
            this.cmdColorMode.Location = new System.Drawing.Point(100, 414);
            this.cmdColorMode.Name = "cmdColorMode";
            this.cmdColorMode.Size = new System.Drawing.Size(80, 28);
            this.cmdColorMode.Tag = "RGBM";
            this.cmdColorMode.Text = "MODE";
            this.cmdColorMode.Click += new System.EventHandler(this.cmdColorMode_Click);
            this.cmdColorMode.MouseEnter += new System.EventHandler(this.cmdColorMode_MouseEnter);
            // 
            // cmdColorShift
            // 
            this.cmdColorShift.Location = new System.Drawing.Point(190, 414);
            this.cmdColorShift.Name = "cmdColorShift";
            this.cmdColorShift.Size = new System.Drawing.Size(80, 28);
            this.cmdColorShift.Tag = "RGBS";
            this.cmdColorShift.Text = "SHIFT";
            this.cmdColorShift.Click += new System.EventHandler(this.cmdColorMode_Click);
            this.cmdColorShift.MouseEnter += new System.EventHandler(this.cmdColorMode_MouseEnter);
            // 
            // cmdColorPause
            // 
            this.cmdColorPause.Location = new System.Drawing.Point(280, 414);
            this.cmdColorPause.Name = "cmdColorPause";
            this.cmdColorPause.Size = new System.Drawing.Size(80, 28);
            this.cmdColorPause.Tag = "RGBP";
            this.cmdColorPause.Text = "PAUSE";
            this.cmdColorPause.Click += new System.EventHandler(this.cmdColorMode_Click);
            this.cmdColorPause.MouseEnter += new System.EventHandler(this.cmdColorMode_MouseEnter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lbl_GSP);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lbl_Gas);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.lbl_SP);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.lbl_MP);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.lbl_SFE);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.lbl_SFV);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lbl_MFV);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.lbl_SFC);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.lbl_SFTX);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.lbl_SFRX);
            this.panel2.Controls.Add(this.label22);
            this.panel2.Controls.Add(this.lbl_TXC);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.lbl_Test);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 10);
            this.label1.Name = "label1";
            this.label1.Text = "GSP-GRA-TCC";
            // 
            // lbl_GSP
            // 
            this.lbl_GSP.AutoSize = true;
            this.lbl_GSP.Location = new System.Drawing.Point(120, 10);
            this.lbl_GSP.Name = "lbl_GSP";
            this.lbl_GSP.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 35);
            this.label2.Name = "label2";
            this.label2.Text = "Gas-Flt";
            // 
            // lbl_Gas
            // 
            this.lbl_Gas.AutoSize = true;
            this.lbl_Gas.Location = new System.Drawing.Point(120, 35);
            this.lbl_Gas.Name = "lbl_Gas";
            this.lbl_Gas.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 60);
            this.label9.Name = "label9";
            this.label9.Text = "SF %";
            // 
            // lbl_SP
            // 
            this.lbl_SP.AutoSize = true;
            this.lbl_SP.Location = new System.Drawing.Point(120, 60);
            this.lbl_SP.Name = "lbl_SP";
            this.lbl_SP.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 85);
            this.label10.Name = "label10";
            this.label10.Text = "MF %";
            // 
            // lbl_MP
            // 
            this.lbl_MP.AutoSize = true;
            this.lbl_MP.Location = new System.Drawing.Point(120, 85);
            this.lbl_MP.Name = "lbl_MP";
            this.lbl_MP.Text = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 110);
            this.label11.Name = "label11";
            this.label11.Text = "SF _ MF E%";
            // 
            // lbl_SFE
            // 
            this.lbl_SFE.AutoSize = true;
            this.lbl_SFE.Location = new System.Drawing.Point(120, 110);
            this.lbl_SFE.Name = "lbl_SFE";
            this.lbl_SFE.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 135);
            this.label12.Name = "label12";
            this.label12.Text = "SF V% _ V";
            // 
            // lbl_SFV
            // 
            this.lbl_SFV.AutoSize = true;
            this.lbl_SFV.Location = new System.Drawing.Point(120, 135);
            this.lbl_SFV.Name = "lbl_SFV";
            this.lbl_SFV.Text = "";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 160);
            this.label14.Name = "label14";
            this.label14.Text = "MF V% _ V";
            // 
            // lbl_MFV
            // 
            this.lbl_MFV.AutoSize = true;
            this.lbl_MFV.Location = new System.Drawing.Point(120, 160);
            this.lbl_MFV.Name = "lbl_MFV";
            this.lbl_MFV.Text = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 185);
            this.label15.Name = "label15";
            this.label15.Text = "SFC";
            // 
            // lbl_SFC
            // 
            this.lbl_SFC.AutoSize = true;
            this.lbl_SFC.Location = new System.Drawing.Point(120, 185);
            this.lbl_SFC.Name = "lbl_SFC";
            this.lbl_SFC.Text = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 210);
            this.label16.Name = "label16";
            this.label16.Text = "SFTX";
            // 
            // lbl_SFTX
            // 
            this.lbl_SFTX.AutoSize = true;
            this.lbl_SFTX.Location = new System.Drawing.Point(120, 210);
            this.lbl_SFTX.Name = "lbl_SFTX";
            this.lbl_SFTX.Text = "";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(10, 235);
            this.label19.Name = "label19";
            this.label19.Text = "SFRX";
            // 
            // lbl_SFRX
            // 
            this.lbl_SFRX.AutoSize = true;
            this.lbl_SFRX.Location = new System.Drawing.Point(120, 235);
            this.lbl_SFRX.Name = "lbl_SFRX";
            this.lbl_SFRX.Text = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(10, 260);
            this.label22.Name = "label22";
            this.label22.Text = "TXC";
            // 
            // lbl_TXC
            // 
            this.lbl_TXC.AutoSize = true;
            this.lbl_TXC.Location = new System.Drawing.Point(120, 260);
            this.lbl_TXC.Name = "lbl_TXC";
            this.lbl_TXC.Text = "";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 285);
            this.label20.Name = "label20";
            this.label20.Text = "Test";
            // 
            // lbl_Test
            // 
            this.lbl_Test.AutoSize = true;
            this.lbl_Test.Location = new System.Drawing.Point(120, 285);
            this.lbl_Test.Name = "lbl_Test";
            this.lbl_Test.Text = "";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSerialPortRoot,
            this.menuModesRoot,
            this.menuModeSim,
            this.menuTerminalRoot,
            this.menuSendRoot,
            this.menuSendTextBox1,
            this.menuLogs,
            this.menuAppSize,
            this.menuSave,
            this.menuCancel});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1284, 24);
            this.menuStrip1.MouseEnter += new System.EventHandler(this.menuStrip1_MouseEnter);
            // 
            // menuSerialPortRoot
            // 
            this.menuSerialPortRoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSerialPortConnect,
            this.menuSerialPortAutoConnect,
            this.menuSerialPortDisconnect});
            this.menuSerialPortRoot.Name = "menuSerialPortRoot";
            this.menuSerialPortRoot.Text = "Not Connected:";
            this.menuSerialPortRoot.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuSerialPortRoot_DropDownItemClicked);
            this.menuSerialPortRoot.Click += new System.EventHandler(this.menuSerialPortRoot_Click);
            // 
            // menuSerialPortConnect
            // 
            this.menuSerialPortConnect.Name = "menuSerialPortConnect";
            this.menuSerialPortConnect.Tag = "Connect";
            this.menuSerialPortConnect.Text = "Connect";
            this.menuSerialPortConnect.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuSerialPortConnect_DropDownItemClicked);
            this.menuSerialPortConnect.MouseEnter += new System.EventHandler(this.menuSerialPortConnect_MouseEnter);
            // 
            // menuSerialPortAutoConnect
            // 
            this.menuSerialPortAutoConnect.Name = "menuSerialPortAutoConnect";
            this.menuSerialPortAutoConnect.Tag = "AutoConnect";
            this.menuSerialPortAutoConnect.Text = "Auto-Connect";
            // 
            // menuSerialPortDisconnect
            // 
            this.menuSerialPortDisconnect.Name = "menuSerialPortDisconnect";
            this.menuSerialPortDisconnect.Tag = "Disconnect";
            this.menuSerialPortDisconnect.Text = "Disconnect";
            // 
            // menuModesRoot
            // 
            this.menuModesRoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMode0,
            this.menuMode1,
            this.menuMode2,
            this.menuModeColors});
            this.menuModesRoot.Name = "menuModesRoot";
            this.menuModesRoot.Text = "Mode";
            this.menuModesRoot.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuModesRoot_DropDownItemClicked);
            // 
            // menuMode0
            // 
            this.menuMode0.Name = "menuMode0";
            this.menuMode0.Tag = "0";
            this.menuMode0.Text = "Mode 0 (Disabled)";
            // 
            // menuMode1
            // 
            this.menuMode1.Name = "menuMode1";
            this.menuMode1.Tag = "1";
            this.menuMode1.Text = "Mode 1";
            // 
            // menuMode2
            // 
            this.menuMode2.Name = "menuMode2";
            this.menuMode2.Tag = "2";
            this.menuMode2.Text = "Mode 2";
            // 
            // menuModeColors
            // 
            this.menuModeColors.Name = "menuModeColors";
            this.menuModeColors.Tag = "RGBM";
            this.menuModeColors.Text = "LED Colors";
            this.menuModeColors.Click += new System.EventHandler(this.cmdColorMode_Click);
            // 
            // menuModeSim
            // 
            this.menuModeSim.Name = "menuModeSim";
            this.menuModeSim.Text = "Simulator";
            this.menuModeSim.Click += new System.EventHandler(this.menuModeSim_Click);
            // 
            // menuTerminalRoot
            // 
            this.menuTerminalRoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTerminalClear,
            this.menuTerminalMsgs,
            this.menuCommandsFlush,
            this.menuCommandsConfigReload,
            this.menuCommandsConfigReport,
            this.rebootResetToolStripMenuItem});
            this.menuTerminalRoot.Name = "menuTerminalRoot";
            this.menuTerminalRoot.Text = "Terminal";
            this.menuTerminalRoot.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuTerminalRoot_DropDownItemClicked);
            this.menuTerminalRoot.MouseEnter += new System.EventHandler(this.menuTerminalRoot_MouseEnter);
            this.menuTerminalRoot.MouseLeave += new System.EventHandler(this.menuTerminalRoot_MouseLeave);
            // 
            // menuTerminalClear
            // 
            this.menuTerminalClear.Name = "menuTerminalClear";
            this.menuTerminalClear.Text = "Clear";
            // 
            // menuTerminalMsgs
            // 
            this.menuTerminalMsgs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuTerminalMsgsTestRPM,
            this.cAN1MsgsToolStripMenuItem,
            this.cAN2MsgsToolStripMenuItem});
            this.menuTerminalMsgs.Name = "menuTerminalMsgs";
            this.menuTerminalMsgs.Text = "Messages";
            this.menuTerminalMsgs.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuTerminalMsgs_DropDownItemClicked);
            // 
            // menuTerminalMsgsTestRPM
            // 
            this.menuTerminalMsgsTestRPM.Name = "menuTerminalMsgsTestRPM";
            this.menuTerminalMsgsTestRPM.Tag = "TEST_RPM=";
            this.menuTerminalMsgsTestRPM.Text = "Test RPM";
            // 
            // cAN1MsgsToolStripMenuItem
            // 
            this.cAN1MsgsToolStripMenuItem.Name = "cAN1MsgsToolStripMenuItem";
            this.cAN1MsgsToolStripMenuItem.Tag = "CAN1=";
            this.cAN1MsgsToolStripMenuItem.Text = "CAN1 Msgs";
            // 
            // cAN2MsgsToolStripMenuItem
            // 
            this.cAN2MsgsToolStripMenuItem.Name = "cAN2MsgsToolStripMenuItem";
            this.cAN2MsgsToolStripMenuItem.Tag = "CAN2=";
            this.cAN2MsgsToolStripMenuItem.Text = "CAN2 Msgs";
            // 
            // menuCommandsFlush
            // 
            this.menuCommandsFlush.Name = "menuCommandsFlush";
            this.menuCommandsFlush.Tag = "flush";
            this.menuCommandsFlush.Text = "Flush";
            // 
            // menuCommandsConfigReload
            // 
            this.menuCommandsConfigReload.Name = "menuCommandsConfigReload";
            this.menuCommandsConfigReload.Tag = "CONFIG_REFRESH";
            this.menuCommandsConfigReload.Text = "Config Reload";
            // 
            // menuCommandsConfigReport
            // 
            this.menuCommandsConfigReport.Name = "menuCommandsConfigReport";
            this.menuCommandsConfigReport.Tag = "CONFIG_REPORT";
            this.menuCommandsConfigReport.Text = "Config Report";
            // 
            // rebootResetToolStripMenuItem
            // 
            this.rebootResetToolStripMenuItem.Name = "rebootResetToolStripMenuItem";
            this.rebootResetToolStripMenuItem.Tag = "REBOOT";
            this.rebootResetToolStripMenuItem.Text = "Reboot / Reset";
            // 
            // menuSendRoot
            // 
            this.menuSendRoot.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSendTextBox});
            this.menuSendRoot.Name = "menuSendRoot";
            this.menuSendRoot.Text = "Send";
            this.menuSendRoot.Click += new System.EventHandler(this.menuSendRoot_Click);
            this.menuSendRoot.MouseEnter += new System.EventHandler(this.menuSendRoot_MouseEnter);
            this.menuSendRoot.MouseLeave += new System.EventHandler(this.menuSendRoot_MouseLeave);
            // 
            // menuSendTextBox
            // 
            this.menuSendTextBox.Name = "menuSendTextBox";
            this.menuSendTextBox.Size = new System.Drawing.Size(200, 23);
            this.menuSendTextBox.TextBox.MinimumSize = new System.Drawing.Size(200, 0);
            this.menuSendTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.menuSendTextBox_KeyPress);
            // 
            // menuSendTextBox1
            // 
            this.menuSendTextBox1.Name = "menuSendTextBox1";
            this.menuSendTextBox1.Size = new System.Drawing.Size(150, 23);
            this.menuSendTextBox1.TextBox.MinimumSize = new System.Drawing.Size(150, 0);
            this.menuSendTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.menuSendTextBox1_KeyPress);
            // 
            // menuLogs
            // 
            this.menuLogs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLogsWriteOut,
            this.menuLogsReadIn,
            this.menuLogsReadIn_Again});
            this.menuLogs.Name = "menuLogs";
            this.menuLogs.Text = "Logs:";
            this.menuLogs.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuLogs_DropDownItemClicked);
            // 
            // menuLogsWriteOut
            // 
            this.menuLogsWriteOut.Name = "menuLogsWriteOut";
            this.menuLogsWriteOut.Tag = "LOG_OUT";
            this.menuLogsWriteOut.Text = "Log Write ( Start )";
            // 
            // menuLogsReadIn
            // 
            this.menuLogsReadIn.Name = "menuLogsReadIn";
            this.menuLogsReadIn.Tag = "LOG_IN";
            this.menuLogsReadIn.Text = "Log Read ( Start )";
            // 
            // menuLogsReadIn_Again
            // 
            this.menuLogsReadIn_Again.Name = "menuLogsReadIn_Again";
            this.menuLogsReadIn_Again.Text = "Log Read Again";
            this.menuLogsReadIn_Again.Visible = false;
            this.menuLogsReadIn_Again.Click += new System.EventHandler(this.menuLogsReadIn_Again_Click);
            // 
            // menuAppSize
            // 
            this.menuAppSize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppSizePlus,
            this.menuAppSizeMinus,
            this.menuAppSizeCustom});
            this.menuAppSize.Name = "menuAppSize";
            this.menuAppSize.Text = "App Size";
            // 
            // menuAppSizePlus
            // 
            this.menuAppSizePlus.Name = "menuAppSizePlus";
            this.menuAppSizePlus.Text = "Size +";
            this.menuAppSizePlus.Click += new System.EventHandler(this.menuAppSizePlus_Click);
            // 
            // menuAppSizeMinus
            // 
            this.menuAppSizeMinus.Name = "menuAppSizeMinus";
            this.menuAppSizeMinus.Text = "Size -";
            this.menuAppSizeMinus.Click += new System.EventHandler(this.menuAppSizeMinus_Click);
            // 
            // menuAppSizeCustom
            // 
            this.menuAppSizeCustom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAppSizeCustomVal});
            this.menuAppSizeCustom.Name = "menuAppSizeCustom";
            this.menuAppSizeCustom.Text = "Custom";
            // 
            // menuAppSizeCustomVal
            // 
            this.menuAppSizeCustomVal.Name = "menuAppSizeCustomVal";
            this.menuAppSizeCustomVal.Size = new System.Drawing.Size(100, 23);
            this.menuAppSizeCustomVal.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.Text = "Save";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuCancel
            // 
            this.menuCancel.Name = "menuCancel";
            this.menuCancel.Text = "Cancel";
            this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ssLabel1,
            this.ssSpacer1,
            this.ssLabel2});
            this.statusStrip.Location = new System.Drawing.Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1284, 22);
            // 
            // ssLabel1
            // 
            this.ssLabel1.Name = "ssLabel1";
            this.ssLabel1.Text = "Status:";
            // 
            // ssSpacer1
            // 
            this.ssSpacer1.Name = "ssSpacer1";
            this.ssSpacer1.Spring = true;
            this.ssSpacer1.Text = "";
            // 
            // ssLabel2
            // 
            this.ssLabel2.Name = "ssLabel2";
            this.ssLabel2.Text = "VTCM Manager";
            // 
            // timerMainLoop
            // 
            this.timerMainLoop.Enabled = true;
            this.timerMainLoop.Interval = 100;
            this.timerMainLoop.Tick += new System.EventHandler(this.timerMainLoop_Tick);
            // 
            // timerRefreshGraphs
            // 
            this.timerRefreshGraphs.Enabled = true;
            this.timerRefreshGraphs.Interval = 1000;
            this.timerRefreshGraphs.Tick += new System.EventHandler(this.timerRefreshGraphs_Tick);
            // 
            // timerRefreshModeData
            // 
            this.timerRefreshModeData.Interval = 100;
            this.timerRefreshModeData.Tick += new System.EventHandler(this.timerRefreshModeData_Tick);
            // 
            // timerLogTicker
            // 
            this.timerLogTicker.Interval = 100;
            this.timerLogTicker.Tick += new System.EventHandler(this.timerLogTicker_Tick);
            // 
            // vTCMPropertiesBindingSource
            // 
            this.vTCMPropertiesBindingSource.DataSource = typeof(VTCM_Properties);
            // 
            // openFD
            // 
            // 
            // colorDialog1
            // 
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1284, 700);
            this.Controls.Add(this.lbl_Status2);
            this.Controls.Add(this.lbl_TickerDisplay);
            this.Controls.Add(this.lbl_SettingsWarning);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.statusStrip);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "VTCM Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.tb_GraphScaleW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_ReadLogSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MaxRPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MinRPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_MaxMPH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RearGR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TireDia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AeFirmness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_S4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_S4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RAMP_START)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RAMP_END)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_RAMP_BIAS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vTCMPropertiesBindingSource)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbSetType.ResumeLayout(false);
            this.gbSetType.PerformLayout();
            this.tabMonOpStatus.ResumeLayout(false);
            this.tabMonOpStatus.PerformLayout();
            this.tabShiftSettings.ResumeLayout(false);
            this.tabShiftSettings.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tabModeSettings.ResumeLayout(false);
            this.tabModeSettings.PerformLayout();
            this.tabVehSettings.ResumeLayout(false);
            this.tabVehSettings.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab_OthSettings.ResumeLayout(false);
            this.tab_OthSettings.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl3.ResumeLayout(false);
            this.tab_Testing.ResumeLayout(false);
            this.tab_Testing.PerformLayout();
            this.tab_SettingsChart.ResumeLayout(false);
            this.tab_SettingsChart.PerformLayout();
            this.tab_VTCM_Sniffer.ResumeLayout(false);
            this.tab_VTCM_Sniffer.PerformLayout();
            this.tab_VTCM_Graph.ResumeLayout(false);
            this.tab_VTCM_Graph.PerformLayout();
            this.tab_VTCM_Monitor.ResumeLayout(false);
            this.tab_VTCM_Monitor.PerformLayout();
            this.tab_VTCM_Terminal.ResumeLayout(false);
            this.tab_VTCM_Terminal.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
