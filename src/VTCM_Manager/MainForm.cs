/*
 * Sends text commands to the connected module and lays out and paints the main window's monitor
 * panels. sendMessage is a static entry point that any code can call to append the command
 * terminator and write to the port, or to report a problem in the terminal text box.
 * Graph_Initialization sizes and places the monitor bars from panelMonitorBar0. Everything else
 * draws onto panel Graphics: VTCMGraph draws one sample of a scrolling trace per call, CanMsgGraph
 * draws eight byte bars, and the two bar methods draw level meters. Each VTCMGraph call starts
 * from the previous point stored in the GraphData fields, and ResetGraphs raises bGraphReset so
 * that the next call clears the canvas instead of drawing.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using Microsoft.Win32;
using VTCM_Manager.Properties;

namespace VTCM_Manager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Eight CanData instances, each built with one of the labels "1" to "8".
        /// </summary>
        CanData cd1  = new CanData("1");
        CanData cd2  = new CanData("2");
        CanData cd3  = new CanData("3");
        CanData cd4  = new CanData("4");
        CanData cd5  = new CanData("5");
        CanData cd6  = new CanData("6");
        CanData cd7  = new CanData("7");
        CanData cd8  = new CanData("8");
        /// <summary>
        /// Each GraphData holds the last plotted point of one VTCMGraph series so the next call can
        /// join to it. gdRpm also holds the sweep state (column counter, point count, page toggle)
        /// and the label values last written on the graph.
        /// </summary>
        GraphData gdRpm = new GraphData();
        GraphData gdMph = new GraphData();
        GraphData gdGas = new GraphData();
        GraphData gdSfp = new GraphData();

        // Form controls
        private TextBox tbData;
        private TabControl tabControl1;
        private TabPage tab_VTCM_Terminal;
        private System.Windows.Forms.Timer timerMainLoop;
        private TabPage tab_VTCM_Monitor;
        private DoubleBufferPanel panelMonitorBar4;
        private TabPage tab_VTCM_Sniffer;
        private MenuStrip menuStrip1;
        private ListBox listBoxMsgs;
        private System.Windows.Forms.Timer timerRefreshGraphs;
        private DoubleBufferPanel panelMonitorBar3;
        private DoubleBufferPanel panelMonitorBar2;
        private DoubleBufferPanel panelMonitorBar1;
        private DoubleBufferPanel panelMonitorBar0;
        private DoubleBufferPanel panelMonitorBar5;
        private DoubleBufferPanel panelCanMsgs_01;
        private DoubleBufferPanel panelCanMsgs_06;
        private DoubleBufferPanel panelCanMsgs_05;
        private DoubleBufferPanel panelCanMsgs_04;
        private DoubleBufferPanel panelCanMsgs_02;
        private DoubleBufferPanel panelCanMsgs_03;
        private DoubleBufferPanel panelMonitorBar6_RPM;
        private Label lbl_MonotorRPM;
        private Label lbl_MonotorGAS;
        private DoubleBufferPanel panelMonitorBar7_GAS;
        private Label lbl_panelMonitor_MPH;
        private DoubleBufferPanel panelMonitor_MPH;
        private Label lbl_CanMessageSelectios;
        private Label label6;
        private ToolStripMenuItem menuTerminalRoot;
        private ToolStripMenuItem menuTerminalClear;
        private ToolStripMenuItem menuTerminalMsgs;
        private ToolStripMenuItem menuTerminalMsgsTestRPM;
        private ToolStripMenuItem cAN1MsgsToolStripMenuItem;
        private ToolStripMenuItem cAN2MsgsToolStripMenuItem;
        private ToolStripMenuItem menuSerialPortRoot;
        private ToolStripMenuItem menuSerialPortConnect;
        private ToolStripMenuItem menuSerialPortAutoConnect;
        private ToolStripMenuItem menuSerialPortDisconnect;
        private ToolStripMenuItem menuModesRoot;
        private ToolStripMenuItem menuMode0;
        private ToolStripMenuItem menuMode1;
        private ToolStripMenuItem menuMode2;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel ssLabel1;
        private ToolStripStatusLabel ssSpacer1;
        private ToolStripStatusLabel ssLabel2;
        private Label lbl_Status2;
        private ToolStripMenuItem menuCommandsFlush;
        private ToolStripMenuItem menuCommandsConfigReload;
        private ToolStripMenuItem menuCommandsConfigReport;
        private ToolStripMenuItem menuLogs;
        private ToolStripMenuItem menuLogsWriteOut;
        private ToolStripMenuItem menuLogsReadIn;
        private Button cmd_SetCanFilters;
        private Button cmd_ClearCanFilters;
        private ToolStripMenuItem menuSendRoot;
        private ToolStripTextBox menuSendTextBox;
        private NumericUpDown nud_MinRPM;
        private Label lbl_5GR;
        private Label lbl_4GR;
        private Label lbl_3GR;
        private Label lbl_2GR;
        private Label lbl_1GR;
        private NumericUpDown nud_MaxRPM;
        private NumericUpDown nud_MaxMPH;
        private NumericUpDown nud_TireDia;
        private NumericUpDown nud_RearGR;
        private OpenFileDialog openFD;
        private LinkLabel linkTireDia;
        private Label label3;
        private Label label13;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private System.Windows.Forms.Timer timerRefreshModeData;
        private Label lbl_SettingsWarning;
        private ToolStripMenuItem menuModeSim;
        private Label lbl_SFE;
        private System.Windows.Forms.Timer timerLogTicker;
        private Label lbl_TickerDisplay;
        private TabPage tab_VTCM_Graph;
        private DoubleBufferPanel panelVtcmGraph;
        private DoubleBufferPanel panelVtcmGraph1;
        /// <summary>
        /// Its value becomes gdRpm.nXPoints, the number of sample columns a VTCMGraph sweep spreads
        /// across the panel width.
        /// </summary>
        private TrackBar tb_GraphScaleW;
        private TabControl tabControl2;
        private TabPage tabModeSettings;
        private TabControl tabSettings;
        private TabPage tabShiftSettings;
        private NumericUpDown nud_S4;
        private NumericUpDown nud_S3;
        private NumericUpDown nud_S2;
        private NumericUpDown nud_S1;
        private TrackBar tb_S2;
        private TrackBar tb_S4;
        private TrackBar tb_S3;
        private TrackBar tb_S1;
        private TabPage tabVehSettings;
        private TabPage tabMonOpStatus;
        private Label label36;
        private ToolStripMenuItem rebootResetToolStripMenuItem;
        private ToolStripMenuItem menuLogsReadIn_Again;
        private GroupBox gbSetType;
        private RadioButton rbSetS_DS_PCT_BRK;
        private RadioButton rbSetS_DS_PCT;
        private RadioButton rbSetS_MPH;
        private ToolStripMenuItem menuAppSize;
        private ToolStripMenuItem menuAppSizePlus;
        private ToolStripMenuItem menuAppSizeMinus;
        private ToolStripMenuItem menuAppSizeCustom;
        private ToolStripTextBox menuAppSizeCustomVal;
        private RadioButton rbSetS_Rise;
        private ToolStripTextBox menuSendTextBox1;
        private RadioButton rbSetS_FLOAT;
        private TrackBar tb_ReadLogSpeed;
        private CheckBox cbAutoRate;
        private Label label17;
        private Label lbl_MFV;
        private Label lbl_SFV;
        private Panel panel2;
        private Label lbl_MP;
        private Label label22;
        private Label label19;
        private Label label14;
        private Label lbl_Test;
        private Label lbl_MonitorStatus;
        private Label lbl_GraphMPH;
        private Label lbl_TCC1;
        private Label label1;
        private Label lbl_GraphRPM;
        private Label lbl_TXC;
        private Label lbl_SP;
        private Label label15;
        private Label lbl_SFC;
        private Label lbl_GSP;
        private Label lbl_SFTX;
        private Label label12;
        private Label lbl_SFRX;
        private Label label11;
        private Label label2;
        private Label label10;
        private Label label9;
        private Label lbl_Gas;
        private Label label16;
        private NumericUpDown nud_AeFirmness;
        private Label label24;
        private CheckBox cb_FirmEngage;
        private Label label20;
        private CheckBox cb_AutoEngage;
        private RadioButton rbSetS_KD_PCT;
        private Label lbl_S4;
        private Label lbl_S3;
        private Label lbl_S2;
        private Label lbl_S1;
        private TabPage tab_SettingsChart;
        private Chart chart1;
        private GroupBox groupBox2;
        private RadioButton rbF4;
        private RadioButton rbF3;
        private RadioButton rbF2;
        private RadioButton rbF1;
        private Button cmd_RefreshChart_Firm;
        private ColorDialog colorDialog1;
        private Label lblCoords;
        private BindingSource vTCMPropertiesBindingSource;
        private CheckBox cb_mbedTest;
        private ToolStripMenuItem menuSave;
        private ToolStripMenuItem menuCancel;
        private RadioButton rbF_Ramp;
        private TabPage tab_Testing;
        private Button button1;
        private TrackBar trackBar1;
        private NumericUpDown numericUpDown1;
        private TextBox textBox1;
        private VScrollBar vScrollSet1;
        private ToolStripMenuItem menuModeColors;
        private Chart chart2;
        private TabControl tabControl3;
        private TabPage tabPage1;
        private TabPage tab_OthSettings;
        private Button cmdColorPause;
        private Button cmdColorShift;
        private Button cmdColorMode;
        private Label lblLedColors;
        private NumericUpDown nud_RAMP_START;
        private Label label21;
        private NumericUpDown nud_RAMP_END;
        private Panel panel3;
        private CheckBox cb_FirmInDrive;
        private Label label25;
        private CheckBox cb_ShiftEngage;
        private Label label18;
        private Label label28;
        private NumericUpDown nud_RAMP_BIAS;
        private Label label29;
        private Label label23;
        private Panel panel1;

        // Serial port connectivity declarations
        private string[] SerialPortNames;
        private SerialPort _serialPort;
        private Thread ReadFileThr;
        private Thread SerialPortThr;
        private ComData cd;
        private ModeData md;
        private ModeData mdSave;
        public string XYStart;
        public string XYEnd;
        FirmData FVd = new FirmData();
        FirmData FVd1 = new FirmData();
        FirmData FVd2 = new FirmData();
        FirmData FVd3 = new FirmData();
        Thread RPMSoundThr;
        frm_Sim frmSim;
        frm_Color frmColor;

        /// <summary>
        ///     Send a message to the connected module over the serial port
        /// </summary>
        /// <param name="sMessage">Message text to send</param>
        public static void sendMessage(string sMessage)
        {
            // Returns silently when sending is disabled or sp is null. Nothing is written and the
            // terminal shows no message in either case.
            if (bAllowSendMsg == false)
                return;
            if (sp == null)
                return;
            // Every command gets a ";\r\n" terminator, so "flush" goes out as "flush;\r\n".
            sMessage += ";\r\n";
            // A closed port or a failed write is reported by a line in the terminal text box.
            if (!sp.IsOpen)
            {
                tb.AppendText("COMPORT Is Not Open...\r\n");
            }
            else
            {
                try
                {
                    // The exception is caught here, so a failed write never reaches the caller.
                    // Its message is appended to tb instead.
                    sp.Write(sMessage);
                }
                catch (Exception Exp)
                {
                    tb.AppendText(Exp.Message + "\r\n");
                }
            }
        }

        /// <summary>
        ///     Set Default Operational Settings
        /// </summary>
        private void Graph_Initialization()
        {
            // Lays the monitor bars out relative to panelMonitorBar0, which keeps its own size and
            // position and is the reference for all the others.
            EnableDoubleBuffering();

            DoubleBufferPanel bar = null;
            DoubleBufferPanel bar1 = null;
            DoubleBufferPanel bar2 = null;
            DoubleBufferPanel bar3 = null;
            DoubleBufferPanel bar4 = null;
            DoubleBufferPanel bar5 = null;
            int top;
            int left;
            int width;
            int height;
            // This local sp shadows the static sp that sendMessage uses, but only inside this
            // method.
            int sp = 4; // Add a spacer between msg windows

            // Establish Default Size 
            bar = panelMonitorBar0;
            bar1 = panelMonitorBar1;
            bar2 = panelMonitorBar2;
            bar3 = panelMonitorBar3;
            bar4 = panelMonitorBar4;
            bar5 = panelMonitorBar5;

            // First set all the heights...
            bar1.Top = bar2.Top = bar3.Top = bar4.Top = bar5.Top = bar.Top;
            // Bars 1 to 5 share bar 0's top and height but are 80% as wide (Convert.ToInt32 rounds
            // the result).
            bar1.Width = bar2.Width = bar3.Width = bar4.Width = bar5.Width = Convert.ToInt32(bar.Width * 0.8);
            bar1.Height = bar2.Height = bar3.Height = bar4.Height = bar5.Height = bar.Height;

            // Now set all the positions...
            top = panelMonitorBar0.Top;
            left = panelMonitorBar0.Left;
            // The step between bars is the reduced width plus the 4-pixel spacer.
            width = panelMonitorBar1.Width + sp;
            height = panelMonitorBar0.Height;
            
            // Bar n starts at bar 0's left plus n steps. For example, a left of 10 and a reduced
            // width of 80 give a step of 84, so bar 3 starts at 10 + 84 * 3 = 262.
            panelMonitorBar1.Left = left + width;
            panelMonitorBar2.Left = left + width * 2;
            panelMonitorBar3.Left = left + width * 3;
            panelMonitorBar4.Left = left + width * 4;
            panelMonitorBar5.Left = left + width * 5;

            // RPM, GAS, Firmness Values Monitor
            panelMonitorBar6_RPM.Width = panelMonitorBar4.Left + panelMonitorBar4.Width;
            panelMonitorBar7_GAS.Left = panelMonitorBar6_RPM.Left;
            panelMonitorBar7_GAS.Height = panelMonitorBar6_RPM.Height;
            panelMonitorBar7_GAS.Width = panelMonitorBar6_RPM.Width;
            panelMonitor_MPH.Left = panelMonitorBar6_RPM.Left;
            panelMonitor_MPH.Height = panelMonitorBar6_RPM.Height;
            panelMonitor_MPH.Width = panelMonitorBar6_RPM.Width;

            // Populate default testing data...
            CanData1[0] = Convert.ToChar(20);
            CanData1[1] = Convert.ToChar(15);
            CanData1[2] = Convert.ToChar(45);
            CanData1[3] = Convert.ToChar(6);
            CanData1[4] = Convert.ToChar(14);
            CanData1[5] = Convert.ToChar(78);
            CanData1[6] = Convert.ToChar(3);
            CanData1[7] = Convert.ToChar(150);
        }

        /// <summary>
        ///     Change the MONITOR tab Meta Data while watching traffic
        /// </summary>
        public void SetMonitorBars()
        {
            string tabName;
            // FixNullStr is applied to the selected page's Name before the comparison below.
            tabName = Str.FixNullStr(tabControl1.TabPages[tabControl1.SelectedIndex].Name);
            if(tabName == "tab_VTCM_Monitor")
            {      
                // "flush" is sent only while the Monitor page is showing, the module is connected,
                // and the first DataVtcmMonitor entry is zero.
                if (bConected2Mbed && DataVtcmMonitor[0] == 0)
                {
                    sendMessage("flush");
                }
            }
        }

        private void tb_GraphScale_Scroll(object sender, EventArgs e)
        {
            // VTCMGraph also reads the track bar on every call, so the new scale applies from its
            // next sample.
            gdRpm.nXPoints = tb_GraphScaleW.Value;
        }

        private void TakeVtcmGraphPicture()
        {
            string dt;
            Int32 w, h;
            // The file name comes from the current logTicker value with a ".bmp" extension, built
            // by GetDeskTopPath.
            dt = GetDeskTopPath(logTicker.ToString(), ".bmp", true);
            w = tab_VTCM_Graph.Size.Width;
            h = tab_VTCM_Graph.Size.Height;
            Bitmap bm = new Bitmap(w, h);
            // The whole tab page, not just the graph panels, is rendered at its current client
            // size and saved as an uncompressed BMP.
            tab_VTCM_Graph.DrawToBitmap(bm, new Rectangle(0, 0, w, h));
            bm.Save(dt, System.Drawing.Imaging.ImageFormat.Bmp);
            bm.Dispose();
        }

        public void ResetGraphs()
        {
            // Refresh forces a synchronous repaint. If a panel's painting goes through VTCMGraph,
            // that call consumes the flag, so the flag is raised again before the second panel
            // repaints.
            bGraphReset = true;
            panelVtcmGraph.Refresh();
            bGraphReset = true;
            panelVtcmGraph1.Refresh();
            // If gdMph.nGraph differs from 1, the next VTCMGraph call sees the mismatch and clears
            // the canvas.
            gdRpm.nGraph = 1;
        }

        /// <summary>
        /// Adds one column per call: it advances gdRpm.nX1, computes the pixel positions of five
        /// series, draws status marks at that column and joins each series to its stored previous
        /// point. When the column passes the panel width, the call only resets the sweep state and
        /// draws nothing.
        /// </summary>
        private void VTCMGraph(Graphics g, int nPH, int nPW)
        {
            int nY1;
            int nX1;
            int nY;
            int nHY;
            int nGY;
            int nSY;
            int nMFY;
            Pen penS1;
            Pen penS2;
            Pen penS3;
            Pen penS4;
            Pen penS5;
            Pen penActive;
            Pen penYellow;
            int allusDataColor;
            int alluspdDataColor;
            bool bLastGearChange;
            int nYtrGra;
            int nY2trGra;
            int TextPos;
            Font drawFont;
            // A reset clears the canvas and parks every series' start and last point at the
            // bottom-right corner (nPH, nPW), then returns without drawing the sample.
            if(bGraphReset == true)
            {
                bGraphReset = false;
                g.Clear(System.Drawing.Color.Black);
                gdSfp.nYLast = gdSfp.nY1 = gdMfp.nYLast = gdMfp.nY1 = gdGas.nYLast = gdGas.nY1 = gdMph.nYLast = gdMph.nY1 = gdRpm.nYLast = gdRpm.nY1 = nPH;
                gdSfp.nXLast = gdSfp.nX1 = gdMfp.nXLast = gdMfp.nX1 = gdGas.nXLast = gdGas.nX1 = gdMph.nXLast = gdMph.nX1 = gdRpm.nXLast = gdRpm.nX1 = nPW;
                return;
            }
            // The baseline sits 2 pixels above the panel bottom, and both axes are redrawn on
            // every call.
            nY1 = nPH - 2;
            g.DrawLine(new Pen(Color.DimGray), 1, 0, 1, nPH);
            g.DrawLine(new Pen(Color.DimGray), 1, nY1, nPW, nY1);
            // With RPM at zero only the axes are drawn, and neither the column counter nor the
            // stored points change.
            if (vtcm.__RPM == 0)
                return;
            gdRpm.nXPoints = tb_GraphScaleW.Value;
            nX1 = gdRpm.nX1;
            // Each value is scaled into 0..nY1 through GetPct and GetPctValue and subtracted from
            // nY1, so larger values sit higher. RPM and MPH are scaled against their configured
            // maximums; gas and the two firmness percentages are scaled against 100.
            nY = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__RPM_MAX, vtcm.__RPM));
            nHY = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__MPH));
            nGY = nY1 - GetPctValue(0, nY1, GetPct(0, 100, vtcm.PEDAL_GAS));
            nSY = nY1 - GetPctValue(0, nY1, GetPct(0, 100, vtcm.SF_VPct));
            nMFY = nY1 - GetPctValue(0, nY1, GetPct(0, 100, vtcm.MF_VPct));
            gdRpm.nX1 = gdRpm.nX1 + 1;
            // The integer division happens first, so the step between columns is whole pixels. For
            // example, nPW 800 and 300 points give a step of 800/300 = 2, and the sweep wraps once
            // column 401 would land at x 802.
            nX1 = nPW/gdRpm.nXPoints * gdRpm.nX1;
            // A mismatch in page toggle or point count between gdRpm and gdMph wipes the canvas
            // once, after which gdMph copies gdRpm so later calls draw normally.
            if(gdRpm.nGraph != gdMph.nGraph || gdRpm.nXPoints != gdMph.nXPoints)
            {
                g.Clear(System.Drawing.Color.Black);
                gdMph.nGraph = gdRpm.nGraph;
                gdMph.nXPoints = gdRpm.nXPoints;
            }
            // On overflow the page toggle flips between 0 and 1, which makes the next call's
            // comparison above clear the canvas. Columns restart at 1 and last X at 0, and the
            // current RPM, MPH and gas heights become the starting points.
            if(nX1 > nPW)
            {
                if(gdRpm.nGraph == 0)
                    gdRpm.nGraph = 1;  
                else
                    gdRpm.nGraph = 0;       
                gdRpm.nYLast = nY;
                gdMph.nYLast = nHY;
                gdGas.nYLast = nGY;
                gdMph.nX1 = gdRpm.nX1 = gdGas.nX1 = 1;
                gdRpm.nXLast = gdMph.nXLast = gdGas.nXLast = 0;
                // The two firmness series take their X start from the gas series; their last Y
                // values keep whatever was stored before.
                gdMfp.nX1 = gdSfp.nX1 = gdGas.nX1;
                gdMfp.nXLast = gdSfp.nXLast = gdGas.nXLast;
                } 
            else
            {
                // Default colours: RPM is aqua, MPH antique white, gas lime green, SF_VPct white
                // and MF_VPct yellow.
                penActive = new Pen(Color.Aqua);
                penActive.Width = 2;
                penYellow = new Pen(Color.AntiqueWhite);
                penYellow.Width = 3;
                penS1 = new Pen(Color.LimeGreen);
                penS1.Width = 1;
                penS2 = new Pen(Color.White);
                penS2.Width = 2;
                penS3 = new Pen(Color.Yellow);
                penS3.Width = 2;
                penS4 = new Pen(Color.LightSlateGray);
                penS4.Width = 1;
                penS5 = new Pen(Color.DarkSlateGray);
                allusDataColor = 0;
                alluspdDataColor = 0;
                // Draws a 5-pixel band at this column from the upshift speed to the downshift
                // speed of the current gear. Gear "1" has no downshift and runs to the baseline;
                // gear "5" has no upshift and runs to the top (y 0). Any other GRA value leaves
                // both ends at 0.
                switch (vtcm.GRA)
                {
                    case "1":
                        allusDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__US12));
                        alluspdDataColor = nY1;
                        break;
                    case "2":
                        allusDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__US23));
                        alluspdDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__DS21));
                        break;
                    case "3":
                        allusDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__US34));
                        alluspdDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__DS32));
                        break;
                    case "4":
                        allusDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__US45));
                        alluspdDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__DS43));
                        break;
                    case "5":
                        allusDataColor = 0;
                        alluspdDataColor = nY1 - GetPctValue(0, nY1, GetPct(0, vtcm.__MPH_MAX, vtcm.__DS54));
                        break;
                }
                penS5.Width = 5;
                g.DrawLine(penS5, nX1, allusDataColor, nX1, alluspdDataColor);  
                // Sets the colour of the RPM-to-MPH connector. Later checks override earlier ones,
                // so the order of precedence is shift command (US/DS, yellow), then SFRX fault
                // (magenta), then SFTX fault (orange), then brake (red). SFTX and SFC also
                // recolour the RPM trace itself.
                bLastGearChange = false;  
                if(vtcm.PEDAL_BRAKE == "ON")
                {
                    penS4.Color = System.Drawing.Color.Red;
                    bLastGearChange = true;
                }
                if(vtcm.SFTX != "OK" && vtcm.SFTX != "?" && vtcm.SFTX != "OFF")
                {
                    penActive.Color = System.Drawing.Color.Orange;
                    penS4.Color = penActive.Color;
                    bLastGearChange = true;
                }
                if(vtcm.SFRX != "OK" && vtcm.SFRX != "?" && vtcm.SFRX != "OFF")
                {
                    penS4.Color = System.Drawing.Color.Magenta;
                    bLastGearChange = true;
                }
                if(vtcm.SFC == "US" || vtcm.SFC == "DS")
                {
                    penActive.Color = System.Drawing.Color.Yellow;
                    penS4.Color = penActive.Color;
                    bLastGearChange = true;
                }
                // Any flagged condition widens the connector from 1 to 2 pixels, so flagged
                // columns stand out.
                if(bLastGearChange == true)
                    penS4.Width = penS4.Width + 1;
                // A vertical connector runs between the RPM and MPH points at this column. Each
                // series is then joined from its stored last point to its new point.
                g.DrawLine(penS4, nX1, nY, nX1, nHY); 
                g.DrawLine(penActive, gdRpm.nXLast, gdRpm.nYLast, nX1, nY); 
                g.DrawLine(penYellow, gdMph.nXLast, gdMph.nYLast, nX1, nHY);
                g.DrawLine(penS1, gdGas.nXLast, gdGas.nYLast, nX1, nGY);
                g.DrawLine(penS2, gdSfp.nXLast, gdSfp.nYLast, nX1, nSY);
                g.DrawLine(penS3, gdMfp.nXLast, gdMfp.nYLast, nX1, nMFY);               
                // Labels stack 25, 45 and 65 pixels above the RPM point. When the RPM point is
                // below the MPH point (a larger y), they move to 15, 25 and 35 pixels below it,
                // keeping them away from the MPH trace.
                nYtrGra = nY - 25;
                nY2trGra = nYtrGra - 20;
                TextPos = nY2trGra - 20;
                if(nY > nHY)
                {
                    nYtrGra = nY + 15;
                    nY2trGra = nYtrGra + 10;
                    TextPos = nY2trGra + 10;
                }
                drawFont = new Font("Arial", 10, FontStyle.Bold);
                // Labels are written only when the value differs from the one last drawn, so each
                // change is marked once. The SFTX text itself is skipped when it is "OK", but the
                // new value is still remembered.
                if(gdRpm.sSFTX != vtcm.SFTX)
                {
                    if(vtcm.SFTX != "OK")
                        g.DrawString(vtcm.SFTX, drawFont, Brushes.White, nX1 - 20,  nYtrGra);
                    gdRpm.sSFTX = vtcm.SFTX; 
                }  
                if(gdRpm.sSFRX != vtcm.SFRX)
                {
                    // SFRX changes are only recorded; this method never draws text for them.
                    gdRpm.sSFRX = vtcm.SFRX;
                }
                if(gdRpm.sGra != vtcm.GRA)
                {
                    g.DrawString("("+vtcm.GRA+")", drawFont, Brushes.White, nX1,  nY2trGra);
                    gdRpm.sGra = vtcm.GRA;
                }
                if(gdRpm.nMode != vtcm.__MODE_NBR)
                {
                    g.DrawString("M("+vtcm.__MODE_NBR+")", drawFont, Brushes.White, nX1,  TextPos);
                    gdRpm.nMode = vtcm.__MODE_NBR;
                } 
                // The current points become the starting points for the next call's line segments.
                gdRpm.nYLast = nY;
                gdMph.nYLast = nHY;
                gdGas.nYLast = nGY;
                gdSfp.nYLast = nSY;
                gdMfp.nYLast = nMFY;
                gdMfp.nXLast = gdSfp.nXLast = gdGas.nXLast = gdMph.nXLast = gdRpm.nXLast = nX1;
            }
        }

        /// <summary>
        ///     Horizontal bar which displays each of the CAN messages.
        /// </summary>
        /// <param name="g">Graphics Context</param>
        /// <param name="nPH">Panel Height</param>
        /// <param name="nPW">Panel Width</param>
        /// <param name="msg">Structure containing the CanMessage to display</param>
        private void CanMsgGraph(Graphics g, int nPH, int nPW, CanData msg)
        {
            // The bottom 20 pixels are kept for the hex text under the bars.
            nPH = nPH - 20;
            // The width is split into nine slots, and each bar takes 90% of a slot. For example,
            // nPW 450 gives nBW 50 and nW 45.
            int nBW = nPW/9;
            int nW = (int)(nBW * 0.9);
            float nX1;
            float nOX1 = 0;
            float nY1;
            float nOY1 = 0;
            float nD5 = 5;
            float nDataPct = 1;
            float nDataVal;
            float ny;
            string sData = msg.data;
            // With no data the panel is left untouched, including the message ID.
            if(sData == null)
                return;
            Int32 nk = 0;
            for(Int32 i = 1; i < 9; i++)
            {
                string sSplit = "*";
                nDataPct = 0;
                // Each bar consumes two characters of msg.data. When fewer remain (short or
                // odd-length data), the bar gets value 0 and the label "*". For example, "0A1B"
                // gives bytes 10 and 27 followed by six "*" bars.
                if(nk+1 < sData.Length)
                {
                    sSplit = sData.Substring(nk, 2);
                    // A non-hex pair stops drawing at once. Earlier bars stay drawn and the MsgID
                    // caption is not written.
                    if(IsHexStr(sSplit) == false)
                        return;
                    nDataPct = int.Parse(sSplit, System.Globalization.NumberStyles.HexNumber);
                    nk++;
                    nk++;
                }
                // nDataPct holds the raw byte value 0..255, which is scaled to the bar height
                // here. Convert.ToChar keeps the scaled number as a char code, and the char is
                // then widened to float.
                nDataVal = Convert.ToChar(GetPctValue(0, nPH, GetPct(0, 255, (Int32) nDataPct)));
                // Bar i starts 10 pixels left of its slot boundary, so with nBW 50, byte 1 starts
                // at x 40 and byte 8 at x 390.
                nX1 = (i * nBW) - 10;
                nY1 = nPH - nDataVal;
                ny = nPH  - 15;
                nD5 = 5;
                // The red cap is 5 pixels tall, except for bytes below 5, where it is half the
                // value (byte 4 gives a 2-pixel cap).
                if(nDataPct < 5)
                    nD5 = (float)(nDataPct * 0.5);
                if(nOX1 == 0)
                    nOX1 = nX1 + nBW/2;
                if(nOY1 == 0)
                    nOY1 = nY1;
                // The light-blue fill grows up from the reduced baseline. The red cap and a black
                // outline are drawn over its top.
                g.FillRectangle(new SolidBrush(Color.LightBlue), nX1, nY1, nW, nDataVal);
                g.FillRectangle(new SolidBrush(Color.Red), nX1, nY1, nW, nD5);
                g.DrawRectangle(new Pen(Color.Black), nX1, nY1, nW, nDataVal);
                // ny + 15 equals the reduced height, so the hex label sits in the reserved
                // 20-pixel strip.
                g.DrawString(sSplit, new Font("Arial", 11), Brushes.Yellow, nX1,  ny+15);
                nOX1 = nX1 + nBW/2;
                nOY1 = nY1;
            }
             // The message ID is written in the top-left corner after all eight bars.
             g.DrawString(msg.MsgID, new Font("Arial", 11), Brushes.Yellow, 20,  2);
        }

        /// <summary>
        ///     Horizontal bar which displays a value within its range.
        /// </summary>
        /// <param name="g">Graphics Context</param>
        /// <param name="nPH">Panel Height</param>
        /// <param name="nPW">Panel Width</param>
        /// <param name="iVal">Value to display</param>
        /// <param name="iMax">Maximum of the range</param>
        /// <param name="iMin">Minimum of the range</param>
        private void GraphBarHorizontal(Graphics g, int nPH, int nPW, int iVal, int iMax, int iMin)
        {

            // The whole panel is repainted grey first, so the red fill shows only the current
            // value.
            g.Clear(System.Drawing.Color.DimGray);
            int i = iMax - iMin;
            // The value is offset by iMin and scaled against the span iMax - iMin. For example,
            // iMin 500, iMax 6500 and iVal 3500 give 3000 out of a 6000 span.
            iVal = GetPctValue(0, nPW, GetPct(0, i, iVal - iMin));
            g.FillRectangle(System.Drawing.Brushes.Red, 0, 0, iVal, nPH);
        }

        /// <summary>
        ///     Set the Monitor's PEDAL_GAS
        /// </summary>
        /// <param name="g">Graphics Context</param>
        /// <param name="nPH">Panel Height</param>
        /// <param name="nPW">Panel Width</param>
        private void SetMonitorGasBar(Graphics g, int nPH, int nPW)
        {
            int i;
            g.Clear(System.Drawing.Color.DimGray);
            i= 0;  
            // In mode 0 only the red PEDAL_GAS strip is drawn. Otherwise a full-height yellow bar
            // shows PEDAL_GAS_FLT, overlaid by a lime-green top third for PEDAL_GAS_RAMP.
            if(vtcm.__MODE_NBR != 0)
            {             
                i = GetPctValue(0, nPW, GetPct(0, 100, vtcm.PEDAL_GAS_FLT));
                g.FillRectangle(System.Drawing.Brushes.Yellow, 0, 0, i, nPH);
                i = GetPctValue(0, nPW, GetPct(0, 100, vtcm.PEDAL_GAS_RAMP));
                g.FillRectangle(System.Drawing.Brushes.LimeGreen, 0, 0, i, nPH/3);
            }
            i = GetPctValue(0, nPW, GetPct(0, 100, vtcm.PEDAL_GAS));
            // The red strip starts a quarter of the height above the bottom and is a third of the
            // height tall, so it runs past the panel edge. For example, nPH 60 starts it at y 45
            // with height 20, so 15 pixels show.
            g.FillRectangle(System.Drawing.Brushes.Red, 0, nPH-nPH/4, i,  nPH/3);
        }
    }
}
