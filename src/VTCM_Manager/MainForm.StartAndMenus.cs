/*
 * Main window logic for a tool that talks to a device over a serial link: startup, a repeating
 * main loop, panel painting for monitor bars and CAN message graphs, and menu and control
 * handlers. The constructor runs the initializers in a fixed order. After that, timerMainLoop_Tick
 * calls ReadMessage and RefreshDashboard on each tick, and exports logged rows in batches. Paint
 * handlers only draw state that other code fills in, such as DataVtcmMonitor and the vtcm
 * properties. Most menu and setting handlers build a text command and pass it to sendMessage;
 * setting changes are also copied into cdSave or mdSave.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;

namespace VTCM_Manager
{
	public partial class MainForm : Form
	{
		Queue multiplesOfFive = new Queue();   // First-In, First-Out
  		Queue messages        = new Queue();   // First-In, First-Out
  		
  		private bool          bGraphReset = false;
  		private int           nMonitorScale = 100;
		/// <summary>
		/// Monitor values drawn by the bar panels; panelMonitorBar0 through panelMonitorBar5 each
		/// draw one element, indexes 0 to 5.
		/// </summary>
		private int[]         DataVtcmMonitor = new int[20];
		private int[]         DataVtcmMonitorLast = new int[20];
		private int[]         DataVtcmSettings = new int[20];
		private int[]         DataVtcmSettingsLast = new int[20];
  		/// <summary>
  		/// Eight chars per buffer, matching the up-to-eight data bytes of a CAN frame; the panel 1
  		/// double-click handler writes bytes 2 to 4 of CanData1.
  		/// </summary>
  		private char[]        CanData1 = new char[8];
	    private char[]        CanData2 = new char[8];
  		private char[]        CanData3 = new char[8];
	  	private char[]        CanData4 = new char[8];
  		private char[]        CanData5 = new char[8];
  		private char[]        CanData6 = new char[8];
	    private char[]        CanData7 = new char[8];
  		private char[]        CanData8 = new char[8];
  		private char[]        CanData9 = new char[8];
  		private GraphData     gdMfp    = new GraphData();
  		private CanData       cd9      = new CanData();
  		private string        sMode = "MODE1";
  		private string        LogRunFileName = "";
  		private string        ReadLogDisplayName = "";
  		private string        WriteLogDisplayName = "";
		private string        sLastGear = "";
		private string        sLogWriteCommand = "Log Write ( Start )";
		private string        sLogReadCommand = "Log Read ( Start )";
		private string        StreamInFileName = "";
		private string        StreamInFileNameLast = "";
  		private int           nLogReadSpeed = 25;

		private System.ComponentModel.IContainer components = null;

		private int           nAvailablePortCount = 0;
		private bool          bConected2Mbed = false;
		private bool          bSPConected = false;
		private bool          bSetPort = false;
		private bool          b_spManagerPortStatus = false;

		/// <summary>
		/// Bare file names with no directory part, used for the manager, common and per-mode
		/// settings files.
		/// </summary>
		public string         mgrIniName   = "VTCM_Manager.txt";
		public string         comIniName   = "COMMON.txt";
		public string         mode1IniName = "MODE1.txt";
		public string         mode2IniName = "MODE2.txt";

		private ComData       cdSave  = new ComData();
		private ModeData      mdChart = new ModeData();
		private bool          bWrite2Save = true;
		private bool          bIniFileDisable = false;
		private bool          bClikedOnTarget = false;
		private int           iMarkerIndx = 0;
		private int           iMarkerSeries = 0;
		private string        sMarkerType = "";
		private string        sMarkerAction = "";
		private string[]      FV  = new string[4];
		private string[]      FVB = new string[4];
		private FirmData      FVd4 = new FirmData();
		private int           logTicker = 0;
		private int           logTicker2 = 0;
		private int           logTickerDelta = 0;
		private int           logTickerDeltaLast = 0;

		/// <summary>
		/// The order matters: UserInitialization reads mgrIni and sets up vtcm and the helper
		/// forms, so it runs after the INI, serial port, graph and log setup and before the
		/// firmness chart setup.
		/// </summary>
		public MainForm()
		{
			// Builds the designer controls; the initializers below, UserInitialization at least,
			// use controls such as tabControl1, so this must run first.
			InitializeComponent();

			INI_Initialization();
			SP_Initialization();
			Graph_Initialization();
			Log_Initialization();
			UserInitialization();
			ChartsFirmness_Initialization();
		}

		private void UserInitialization()
		{
		    // Unless the Windows user name equals one fixed account name, the testing and
		    // other-settings tabs are removed and the mbed test checkbox is hidden, for the life
		    // of the form.
		    if (Environment.UserName != "devuser") {

                tabControl1.TabPages.Remove(tab_Testing);
                tabControl3.TabPages.Remove(tab_OthSettings);
                cb_mbedTest.Visible = false;
            }

  			// Creates fresh helper objects on each call, so ReInitialize replaces the simulator
  			// and color forms and resets sMode to MODE1.
  			Str      = new strings();
            vtcm = new VTCM_Properties();
            frmSim   = new frm_Sim();
            frmColor = new frm_Color();
            tb       = tbData;
            sMode    = "MODE1";
			GetCanIDs();
  		
			// APP_SIZE is applied only if isNumeric accepts it as a float; otherwise dAppSize
			// keeps its current value, which is 1 at startup. For example, "1.25" sets dAppSize to
			// 1.25 before adjustAppSize runs.
			string sTempVal = mgrIni.IniReadValue("GENERAL", "APP_SIZE");
		 
			if(isNumeric(sTempVal, System.Globalization.NumberStyles.Float)){
				dAppSize = System.Convert.ToDouble(sTempVal);
			}
	
			adjustAppSize(dAppSize);
		}

		/// <summary>
		/// Repeats only CleanUp and UserInitialization; the INI, serial port, graph, log and chart
		/// initializers from the constructor are not run again.
		/// </summary>
		private void ReInitialize()
		{
			CleanUp();
			UserInitialization();
		}

		void MainForm_FormClosing(object sender, FormClosingEventArgs  e)
		{
			CleanUp();
		}

		bool		bRunStartUpChecks = true;
		/// <summary>
		/// One-shot flag for the startup newline flush in the main loop; it is cleared once that
		/// flush happens.
		/// </summary>
		bool		bRunStartUpDataFlush = true;
		private int MainLoopCount = 0;
		/// <summary>
		/// Main loop timer handler: keeps a wrapping tick count, does the one-time startup flush,
		/// reads and shows data, catches tab index changes made outside the tab control, and
		/// exports log rows once a batch is full.
		/// </summary>
		void timerMainLoop_Tick(object sender, EventArgs e)
		{
			MainLoopCount++;

			// The counter wraps from 10000 back to 0 and so never overflows; the startup flush
			// below depends on it passing 150.
			if(MainLoopCount >= 10000){
				MainLoopCount = 0;
			}
        
			// From tick 150 on, if the mode description is still "?", one newline is written and
			// the flag is cleared so this never repeats. While the description is anything else,
			// the check runs again on every tick at or above 150, including after the counter
			// wraps.
			if((MainLoopCount >= 150) && (bRunStartUpDataFlush == true)){
				if(vtcm.__MODE_DESC == "?"){
					tbData_AppendText("\r\n");
						bRunStartUpDataFlush = false;
                }
			}

			ReadMessage();
			RefreshDashboard();
 			// tabControl1_SelectedIndexChanged keeps nTabIndx equal to the selected index, so this
 			// only fires when nTabIndx was changed elsewhere, for example by the Monitor or
 			// Sniffer menu MouseMove handlers.
 			if(nTabIndx != tabControl1.SelectedIndex){
 				UpdateTabSelection();
 			}

 			// With RowCountXport at 1000, the 1001st row triggers ProcessLogOut and then
 			// ClearList.
 			if(RowCount > RowCountXport){
 				ProcessLogOut();
 				ClearList();
			}

 			// Checked again on every tick, so the log ticker runs only while vehicle data is being
 			// read or a log is being read or written.
 			timerLogTicker.Enabled = (IsReadingVehData() || IsLogReading() || IsLogWriting());  			
		}

		/// <summary>
		/// Scale factor passed to adjustAppSize; it stays 1 unless the INI holds a numeric
		/// APP_SIZE.
		/// </summary>
		double dAppSize = 1;
		double dAppliedSize = 1;

		int RowCount      = 0;
		int RowCountXport = 1000;
		private int nTabIndx = 0;
		/// <summary>
		/// Records the new index first so the main loop does not treat a user tab change as a
		/// mismatch.
		/// </summary>
		void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			nTabIndx = tabControl1.SelectedIndex;

            // Opening the tab tagged SFC moves tabControl2 to its second page and tabSettings to
            // its first, then clicks the firmness chart refresh so the chart is redrawn.
            if (CurTabInFocusTag(tabControl1) == "SFC") {
                tabControl2.SelectedIndex = 1;
                tabSettings.SelectedIndex = 0;
                cmd_RefreshChart_Firm.PerformClick();
            }

			SetMonitorBars();
		}

		/// <summary>
		/// Looks only at controls placed directly on the third page of tabControl1, not nested
		/// ones. When the named ListBox is found, its name is shown and the first item whose text
		/// starts with sVal is selected, unless FindString returns -1 or that item is already
		/// selected. The names of all scanned controls are then appended to tbData.
		/// </summary>
		void listBoxSet(string lbName, string sVal)
		{ 
			string ctlNames = "";
            foreach (Control control in tabControl1.TabPages[2].Controls)
            {
            	ctlNames += control.Name + "\n";
            	
                if(control is ListBox && control.Name == lbName){
                	MessageBox.Show(control.Name);
                	ListBox lb = (ListBox)control;
                	int nIndx = lb.FindString(sVal);
                	
                	if((nIndx > -1) && (nIndx != lb.SelectedIndex)) {
                		lb.SetSelected(nIndx, true);
                	}
                }
            }
            tbData.AppendText(ctlNames);
		}

		/// <summary>
		/// Always returns an empty string.
		/// </summary>
		string GearListGet()
		{
		   string  sRet = "";
		   return (sRet);
		}
  		void lblLedColors_Click(object sender, EventArgs e)
  		{
     		// Shows the result of GetPctValue_Dec for the fixed arguments -10, 10 and 50.
     		MessageBox.Show(GetPctValue_Dec(-10,10,50).ToString());
        }

		
		//---------------------------------------------------------------------------------------------------------------------------
		// Graph TIMER Events For Invalidate Pannels
		//---------------------------------------------------------------------------------------------------------------------------
		void timerRefreshGraphs_Tick(object sender, EventArgs e)
		{
		    // Refresh repaints at once rather than only marking the panel invalid. Only bars 1 to
		    // 5 are repainted by this timer; bar 0, the RPM, gas and MPH panels repaint on other
		    // triggers.
		    panelMonitorBar1.Refresh();
			panelMonitorBar2.Refresh();
			panelMonitorBar3.Refresh();
			panelMonitorBar4.Refresh();
			panelMonitorBar5.Refresh();
		}
		//---------------------------------------------------------------------------------------------------------------------------
		
		
		//---------------------------------------------------------------------------------------------------------------------------
		//panel  MPH 0
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitor_MPH_Paint(object sender, PaintEventArgs e)
		{
			// Fills the whole panel dark gray, then draws an orange bar whose width is __MPH taken
			// as a share of 0 to __MPH_MAX and mapped onto the panel width.
			Graphics gfx = e.Graphics;
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelMonitor_MPH.Width, panelMonitor_MPH.Height);
			int px = GetPctValue(0, panelMonitor_MPH.Width,GetPct(0, vtcm.__MPH_MAX, vtcm.__MPH));
			
			gfx.FillRectangle(System.Drawing.Brushes.Orange, 0,0,px,  panelMonitor_MPH.Height);

			// The label is set inside the paint handler, so the MPH text changes only when this
			// panel repaints.
			lbl_panelMonitor_MPH.Text = vtcm.__MPH.ToString();
		}

		//---------------------------------------------------------------------------------------------------------------------------
		//panel 1
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar0_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			// The last argument chooses which element of DataVtcmMonitor this bar draws; bars 1 to
			// 5 pass their own index in the same way.
			VTCMGraphBar(gfx, panelMonitorBar0.Height, panelMonitorBar0.Width, DataVtcmMonitor, 0);
 		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel 2
		//---------------------------------------------------------------------------------------------------------------------------
  		void panelMonitorBar1_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			VTCMGraphBar(gfx, panelMonitorBar1.Height, panelMonitorBar1.Width, DataVtcmMonitor, 1);
 		}
  		//---------------------------------------------------------------------------------------------------------------------------
		//panel 3
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar2_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			VTCMGraphBar(gfx, panelMonitorBar2.Height, panelMonitorBar2.Width, DataVtcmMonitor, 2);
 		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel 4
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar3_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			VTCMGraphBar(gfx, panelMonitorBar3.Height, panelMonitorBar3.Width, DataVtcmMonitor, 3);
 		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel 5
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar4_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			VTCMGraphBar(gfx, panelMonitorBar4.Height, panelMonitorBar4.Width, DataVtcmMonitor, 4);
 		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel 6
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar5_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			VTCMGraphBar(gfx, panelMonitorBar5.Height, panelMonitorBar5.Width, DataVtcmMonitor, 5);
 		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel 6 RPM BAR
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar6_RPM_Paint(object sender, PaintEventArgs e)
		{
     		Graphics gfx = e.Graphics;
     	
     		// Horizontal bar of the current RPM against __RPM_MAX, drawn at the panel's current
     		// size.
     		GraphBarHorizontal(gfx, panelMonitorBar6_RPM.Height, panelMonitorBar6_RPM.Width, vtcm.__RPM, vtcm.__RPM_MAX, 0);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel  GAS BAR
		//---------------------------------------------------------------------------------------------------------------------------
		void panelMonitorBar7_GAS_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			 
			SetMonitorGasBar(gfx, panelMonitorBar7_GAS.Height, panelMonitorBar7_GAS.Width);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		//panel  VTCM-Graph 0
		//---------------------------------------------------------------------------------------------------------------------------
		void panelVtcmGraph_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			
			// panelVtcmGraph and panelVtcmGraph1 draw the same VTCMGraph, each using its own size.
			VTCMGraph(gfx, panelVtcmGraph.Height, panelVtcmGraph.Width);
		}
		void panelVtcmGraph1_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			
			VTCMGraph(gfx, panelVtcmGraph1.Height, panelVtcmGraph1.Width);
		}

		//---------------------------------------------------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------------------------------------------------		
		void panel1CanMsgs_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			// Each CAN panel clears itself to dark gray and then draws its own data object; panels
			// 01 to 06 use cd1 to cd6.
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelCanMsgs_01.Width, panelCanMsgs_01.Height);
			CanMsgGraph(gfx, panelCanMsgs_01.Height, panelCanMsgs_01.Width, cd1);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void panel2CanMsgs_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelCanMsgs_02.Width, panelCanMsgs_02.Height);
			CanMsgGraph(gfx, panelCanMsgs_02.Height, panelCanMsgs_02.Width, cd2);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void panel3CanMsgs_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelCanMsgs_03.Width, panelCanMsgs_03.Height);
			CanMsgGraph(gfx, panelCanMsgs_03.Height, panelCanMsgs_03.Width, cd3);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void panel4CanMsgs_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelCanMsgs_04.Width, panelCanMsgs_04.Height);
			CanMsgGraph(gfx, panelCanMsgs_04.Height, panelCanMsgs_04.Width, cd4);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void panel5CanMsgs_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelCanMsgs_05.Width, panelCanMsgs_05.Height);
			CanMsgGraph(gfx, panelCanMsgs_05.Height, panelCanMsgs_05.Width, cd5);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void panel6CanMsgs_Paint(object sender, PaintEventArgs e)
		{
			Graphics gfx = e.Graphics;
			gfx.FillRectangle(System.Drawing.Brushes.DimGray, 0, 0, panelCanMsgs_06.Width, panelCanMsgs_06.Height);
			CanMsgGraph(gfx, panelCanMsgs_06.Height, panelCanMsgs_06.Width, cd6);
		}
		//---------------------------------------------------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------------------------------------------------
		void panelCanMsgs_01_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// IndexOf on SelectedItems gives the position within the current selection, not within
			// the whole list, and is -1 when the item is not selected.
			string ss = "C1:008";
			int    lbMsg0FilterPos = listBoxMsgs.SelectedItems.IndexOf(ss);
			
			if(lbMsg0FilterPos > -1){  MessageBox.Show("YES Pos (" + lbMsg0FilterPos.ToString() + ")"); }
			
			// Writes the value 150 into data bytes 2 to 4 of CanData1 and then repaints panel 1.
			CanData1[2] = System.Convert.ToChar(150);
			CanData1[3] = System.Convert.ToChar(150);
			CanData1[4] = System.Convert.ToChar(150);
			
			panelCanMsgs_01.Refresh();
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void listBoxMsgs_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Selects the clicked item and up to five after it, six in all, the same limit
			// cmd_SetCanFilters_Click uses; the bound check stops at the end of the list. With ten
			// items and item 7 clicked, only 7, 8 and 9 are selected. The filter button is clicked
			// even when nothing was selected.
			int  nIndx = listBoxMsgs.SelectedIndex;
			for(var x = 0; x <= 5; x++) {
				if((nIndx > -1) && (nIndx + x) < listBoxMsgs.Items.Count){ listBoxMsgs.SetSelected(nIndx + x, true);  ;}
			}			
			cmd_SetCanFilters.PerformClick();
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void listBoxMsgs_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		//---------------------------------------------------------------------------------------------------------------------------
		
		
		
		void menuModesRoot_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {	switch(e.ClickedItem.Name) {
				case "menuMode0":
		  			sendMessage("MODE=" + e.ClickedItem.Tag.ToString());
		  			break;
				case "menuMode1":
		  			sendMessage("MODE=" + e.ClickedItem.Tag.ToString());
		  			break;
				case "menuMode2":
		  			sendMessage("MODE=" + e.ClickedItem.Tag.ToString());
		  			break;
				case "menuMode3":
		  			sendMessage("MODE=" + e.ClickedItem.Tag.ToString());
		  			break;
				case "menuMode4":
		  			sendMessage("MODE=" + e.ClickedItem.Tag.ToString());
		  			break;
				case "menuMode5":
		  			sendMessage("MODE=" + e.ClickedItem.Tag.ToString());
		  			break;
				case "menuModeSim":
		  			// A form that was shown and then closed is disposed, so a new simulator form
		  			// is created before it is shown again.
		  			if(frmSim.IsDisposed){
		  				frmSim = new frm_Sim();
		  			}
					frmSim.MdiParent = this.ParentForm;
					frmSim.TopMost   = true;
					frmSim.Show();
		  			break;
			}
		}

		void menuSerialPortRoot_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {

            // Disconnect closes the port only if it exists and is open. AutoConnect flips the menu
            // check and saves it to the INI as True or False. Both compare the item's Tag, so
            // every item in this menu needs one.
            if(_serialPort != null){
				if(e.ClickedItem.Tag.ToString() == "Disconnect"){
					if(_serialPort.IsOpen){
           				_serialPort.Close();
					}
				}
			}
			
	        if(e.ClickedItem.Tag.ToString() == "AutoConnect") {
	        	menuSerialPortAutoConnect.Checked =  ! menuSerialPortAutoConnect.Checked;
	        	mgrIni.IniWriteValue("GENERAL", "AUTO_CONNECT", menuSerialPortAutoConnect.Checked.ToString());
	        }
		}

		string sPort = "";
		void menuSerialPortConnect_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {

			sPort = e.ClickedItem.Text;

			// Selecting the port that is already open only shows a warning and leaves the
			// connection as it is.
			if((_serialPort.IsOpen) && (sPort == _serialPort.PortName)){
				MessageBox.Show("Port ( " + _serialPort.PortName + " ) Is Already Connected!");
				return;
			}

			// SerialPort.PortName cannot be set while the port is open, so the current port is
			// closed before the new name is checked and assigned.
			_serialPort.Close();
			if(! bPortExists(sPort)){
				MessageBox.Show(sPort + " is not a valid Port to Connect To...");
				return;
			}
			
			_serialPort.PortName = sPort;
		
			// A port that cannot be opened is reported and stays closed.
			try { _serialPort.Open(); } catch (Exception Exp) {MessageBox.Show(Exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			// A new connection clears the terminal list and sends "V?" as its first command.
			if(_serialPort.IsOpen){
				ClearList();
				sendMessage("V?");
			}
		}
		


		void menuSerialPortRoot_Click(object sender, EventArgs e)
		{
		}

		void menuSerialPortConnect_MouseEnter(object sender, EventArgs e)
		{
			// Rebuilds the port list each time the pointer enters the submenu, so it matches the
			// ports available at that moment.
			SetAvailablePorts();
		}

		void tab_VTCM_Monitor_DoubleClick(object sender, EventArgs e)
		{
			// Saves an image of the monitor tab at its current size as a BMP at the path
			// GetDeskTopPath returns; the bitmap is disposed once it is saved.
			string sFileName = GetDeskTopPath("TestRun", ".bmp", true);
			int sx = tab_VTCM_Monitor.Size.Width;
			int sy = tab_VTCM_Monitor.Size.Height;
			Bitmap bmp = new Bitmap(sx, sy);
			tab_VTCM_Monitor.DrawToBitmap(bmp, new Rectangle(0, 0, sx, sy));
			bmp.Save(sFileName, System.Drawing.Imaging.ImageFormat.Bmp);
			bmp.Dispose();
		}

		void menuCommandsRoot_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
		}
		//---------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------

        string  scmd_ConnectText = "Connect";
        
        //---------------------------------------------------------------------------------------------------------------------------
		void  menuSendRoot_MouseEnter(object sender, EventArgs e)
		{
			menuSendRoot.ForeColor = System.Drawing.Color.Blue;
		}

		void  menuSendRoot_MouseLeave(object sender, EventArgs e)
		{
			menuSendRoot.ForeColor = System.Drawing.Color.Black;
		}

		void menuSendTextBox_KeyPress(object sender, KeyPressEventArgs e) {
			// Enter in the send box works like clicking Send; Handled stops the carriage return
			// from being passed on to the text box.
			if(e.KeyChar == '\r'){
				menuSendRoot.PerformClick();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Sends the box text as typed and puts focus back in the box for the next command; any
		/// exception is shown in an error dialog.
		/// </summary>
		void menuSendRoot_Click(object sender, EventArgs e)
		{	try {
           	sendMessage(menuSendTextBox.Text);
           	menuSendTextBox.Focus();
			} catch (Exception Exp) {MessageBox.Show(Exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
   		}

		//---------------------------------------------------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------------------------------------------------
		void menuTerminalRoot_MouseEnter(object sender, EventArgs e){
			menuTerminalRoot.ForeColor = System.Drawing.Color.Blue;
		}

		void menuTerminalRoot_MouseLeave(object sender, EventArgs e){
			menuTerminalRoot.ForeColor = System.Drawing.Color.Black;
		}

		void menuStrip1_MouseEnter(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Treats the items as a set where only one can be on. The clicked item flips its check and
		/// sends its Tag followed by 1 or 0. Every other checked item is unchecked and sends its
		/// Tag followed by 0. The loop casts each drop-down item to ToolStripMenuItem, so the menu
		/// must contain only menu items.
		/// </summary>
		void menuTerminalMsgs_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            string sItem = "";
			int  nIndx = menuTerminalMsgs.DropDownItems.IndexOf(e.ClickedItem);
			string sToolName = menuTerminalMsgs.DropDownItems[nIndx].ToString();
			
			foreach(ToolStripMenuItem tmi in menuTerminalMsgs.DropDownItems) {
				if(e.ClickedItem.Name == tmi.Name) {
					tmi.Checked = !tmi.Checked;

			        if(tmi.Tag != null){
           	            sItem = tmi.Tag.ToString();
           	            if(tmi.Checked) { sItem = sItem + "1"; } else { sItem = sItem + "0"; }
           	            sendMessage(sItem);
		   	        }
				} else {
					if(tmi.Checked){
						tmi.Checked = false;
			        	if(tmi.Tag != null){
           	            	sItem = tmi.Tag.ToString() + "0";
           	            	sendMessage(sItem);
		   	        	}
					}
				}
			}
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void menuTerminalRoot_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
			// After the named cases run, any clicked item that has a Tag also clears the list and
			// sends the Tag as a command.
			switch(e.ClickedItem.Name) {
				case "menuTerminalClear":
					ClearList();
					break;
				case "menuSendRoot":
           			sendMessage(menuSendTextBox.Text);;
					break;
			}
			
			if(e.ClickedItem.Tag != null){
		        ClearList();
           		sendMessage(e.ClickedItem.Tag.ToString());
		    }
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void menuTerminalSimulator_Click(object sender, EventArgs e) {
  			// Same show-or-recreate steps as the simulator entry in the modes menu.
  			if(frmSim.IsDisposed){
  				frmSim = new frm_Sim();
  			}
			frmSim.MdiParent = this.ParentForm;
			frmSim.TopMost   = true;
			frmSim.Show();
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void menuMonitorRoot_MouseMove(object sender, MouseEventArgs e)
		{
		 // Setting nTabIndx here makes the main loop see a mismatch and call UpdateTabSelection on
		 // its next tick, unless tab 1 is already selected; the Sniffer menu does the same with
		 // tab 3.
		 nTabIndx = 1;
		}
		//---------------------------------------------------------------------------------------------------------------------------
		void  menuSnifferRoot_MouseMove(object sender, MouseEventArgs e)
		{
			nTabIndx = 3;
		}
		//---------------------------------------------------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------------------------------------------------
		void menuLogs_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e) {
	        if(e.ClickedItem.Tag != null){
	        	switch(e.ClickedItem.Tag.ToString()) {
	        		case "LOG_OUT":
	        			LogWriteClick();
	        			break;
	        		case "LOG_IN":
		        		// The stream file name is cleared before LogReadClick, so no file name
		        		// from an earlier read is carried over.
		        		StreamInFileName = "";
		        		LogReadClick();
		        		break;
	        	}
			}
		}

		/// <summary>
		/// Items with a Tag clear the terminal and send the Tag text as a command; items without
		/// one do nothing.
		/// </summary>
		void menuLogs_DropDownItemClicked_1(object sender, ToolStripItemClickedEventArgs e) {
	      	if(e.ClickedItem.Tag != null){
             	ClearList();
             	sendMessage(e.ClickedItem.Tag.ToString());
		    }
		}
		//---------------------------------------------------------------------------------------------------------------------------

		private void cmd_SetCanFilters_Click(object sender, EventArgs e)
		{
			int i = 0;
			int MaxSelectedCount = 6;
	 
    		ClearCanGraphData();
    	
    		sCanMsgFilter = "";
    		sCanMsgFilterDisplay = "";
		    for(i = 0; i < listBoxMsgs.SelectedItems.Count; i++ ) {
    			if(i < MaxSelectedCount){ sCanMsgFilter = sCanMsgFilter + "F" + i.ToString() + "[" + listBoxMsgs.SelectedItems[i].ToString() + "]";}
    			if(i < MaxSelectedCount){ sCanMsgFilterDisplay = sCanMsgFilterDisplay + " [" + listBoxMsgs.SelectedItems[i].ToString() + "]";}
            }

    		ClearCanGraphData();		
    		sendMessage("MSG_FLTRS=" + sCanMsgFilter);
		}

		string sCanMsgFilter = "";
		string sCanMsgFilterDisplay = "";
		/// <summary>
		/// Clears the selection and both filter strings, then sends an empty filter list.
		/// </summary>
		void cmd_ClearCanFilters_Click(object sender, EventArgs e)
		{
			listBoxMsgs.SelectedItems.Clear();
    		sCanMsgFilter = "";
    		sCanMsgFilterDisplay = "";
    		ClearCanGraphData();
    		sendMessage("MSG_FLTRS=");
		}

		void panelMonitorBar2_MouseUp(object sender, MouseEventArgs e)
		{
		}
		//---------------------------------------------------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------------------------------------------------
		//---------------------------------------------------------------------------------------------------------------------------

		private void LockControls(string sTagVal) {
			string  sControlCollection = "";
			string  sCurTag            = "";
			
            foreach (Control control in this.Controls)
            {
				if(control.Tag != null){
	            	sCurTag = control.Tag.ToString();
            	    control.Enabled = (sCurTag == sTagVal) ? false : true;
            	    if(sCurTag == sTagVal) { sControlCollection = sControlCollection + control.Name + "\r\n"; }
               	}
            	sCurTag = "";
            }
		}

		void linkTireDia_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the configured page only when the INI value parses as an absolute http or
			// https URI; an empty value or any other scheme does nothing.
			string sUrl = mgrIni.IniReadValue("GENERAL","TIRE_SIZE_URL");
			if(sUrl.Length > 0){
				Uri uUrl;
				if(!Uri.TryCreate(sUrl, UriKind.Absolute, out uUrl) || (uUrl.Scheme != Uri.UriSchemeHttp && uUrl.Scheme != Uri.UriSchemeHttps)){
					return;
				}
				e.Link.LinkData = sUrl;
		      	System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
	        }
    	}

        void SendTbVal1(Object sender, EventArgs e) {
 
        }

        void SendTbVal(Object sender, EventArgs e) {
        }

        /// <summary>
        /// Returns 0 to 3 for rbF1 to rbF4 and 99 when none is checked; if more than one is
        /// checked, the last one tested wins.
        /// </summary>
        private int GetRbIndex() {
            int i = 99;
	        if(rbF1.Checked) { i = 0; }
	        if(rbF2.Checked) { i = 1; }
	        if(rbF3.Checked) { i = 2; }
	        if(rbF4.Checked) { i = 3; }
	        return i;
 
        }



        /// <summary>
        /// Shared change handler chosen by the sender's Name. Each case builds a "KEY=value"
        /// command and copies the value into cdSave, or into mdSave as a string for the ramp
        /// fields. An unknown sender shows a message, and nothing is sent because sParm stays
        /// empty.
        /// </summary>
        private void ctl_Setting_Adjust(Object sender, EventArgs e) {
             string sParm  = "";

             var cmd = ((Control)sender).Name;

             switch (cmd) {
                 case "nud_MaxMPH":
                    sParm = "MPH_MAX=" + nud_MaxMPH.Value.ToString();
                    cdSave.MPH_MAX = (int)nud_MaxMPH.Value;
                 break;
                 case "nud_MinRPM":
                    sParm = "RPM_MIN=" + nud_MinRPM.Value.ToString();
                    cdSave.RPM_MIN = (int)nud_MinRPM.Value;
                 break;
                 case "nud_MaxRPM":
                    sParm = "RPM_MAX=" + nud_MaxRPM.Value.ToString();
                    cdSave.RPM_MAX = (int)nud_MaxRPM.Value;
                 break;
                 case "nud_TireDia":
                    sParm = "TIRE_DIA=" + nud_TireDia.Value.ToString();
                    cdSave.TIRE_DIA =  nud_TireDia.Value;
                 break;
                 case "nud_RearGR":
					sParm = "REAR_GEAR=" + nud_RearGR.Value.ToString();
					cdSave.REAR_GEAR = nud_RearGR.Value;
				 break;
                 case "cb_FirmEngage":
                    sParm = "FIRM_ENGAGE=" + Checked2Int(cb_FirmEngage.Checked);
                    cdSave.FIRM_ENGAGE = Checked2Int(cb_FirmEngage.Checked);
					// Turning FIRM_ENGAGE off also unchecks and saves FIRM_DRIVE; if that
					// checkbox's change event is also wired to this handler, that runs the handler
					// again for it.
					if(cb_FirmEngage.Checked == false){
						cb_FirmInDrive.Checked = false;
						cdSave.FIRM_DRIVE = Checked2Int(cb_FirmInDrive.Checked);
					}		
                 break;
                 case "cb_ShiftEngage":
                    sParm = "SHIFT_ENGAGE=" + Checked2Int(cb_ShiftEngage.Checked);
                    cdSave.SHIFT_ENGAGE= Checked2Int(cb_ShiftEngage.Checked);
					// Turning SHIFT_ENGAGE off also clears AUTO_ENGAGE, in the same way as
					// FIRM_DRIVE above.
					if(cb_ShiftEngage.Checked == false){
						cb_AutoEngage.Checked = false;
						cdSave.AUTO_ENGAGE = Checked2Int(cb_AutoEngage.Checked);
					}		
                 break;
                 case "cb_FirmInDrive":
                    sParm = "FIRM_DRIVE=" + Checked2Int(cb_FirmInDrive.Checked);
                    cdSave.FIRM_DRIVE = Checked2Int(cb_FirmInDrive.Checked);
                 break;
                 case "cb_AutoEngage":
                    sParm = "AUTO_ENGAGE=" + Checked2Int(cb_AutoEngage.Checked);
                    cdSave.AUTO_ENGAGE = Checked2Int(cb_AutoEngage.Checked);
                 break;
                 case "nud_AeFirmness":
                    sParm = "PRD_FIRM=" + nud_AeFirmness.Value.ToString();
                    cdSave.PRD_FIRM = (int)nud_AeFirmness.Value;
                 break;
                 case "nud_RAMP_START":
                    sParm = "RAMP_START=" + nud_RAMP_START.Value.ToString();
 					mdSave.RAMP_START  =   nud_RAMP_START.Value.ToString();
					// Force Validation Of On Screen Data Based On Control Changed ** Only If Ramp RB Is Selected
					if(rbF_Ramp.Checked == true) { cmd_RefreshChart_Firm.PerformClick(); }
						break;
                 case "nud_RAMP_END":
                    sParm = "RAMP_END=" + nud_RAMP_END.Value.ToString();
 					mdSave.RAMP_END   =    nud_RAMP_END.Value.ToString();
					// Force Validation Of On Screen Data Based On Control Changed ** Only If Ramp RB Is Selected
					if(rbF_Ramp.Checked == true) { cmd_RefreshChart_Firm.PerformClick(); }
						break;
                 case "nud_RAMP_BIAS":
                    sParm = "RAMP_BIAS=" + nud_RAMP_BIAS.Value.ToString();
 					mdSave.RAMP_BIAS   =    nud_RAMP_BIAS.Value.ToString();
					// Force Validation Of On Screen Data Based On Control Changed ** Only If Ramp RB Is Selected
					if(rbF_Ramp.Checked == true) { cmd_RefreshChart_Firm.PerformClick(); }
                 break;
                 default:
                    MessageBox.Show("No Common Setting Action For Control: " + ((Control)sender).Name);
                 break;
             }
             // A command is sent only when a case built one.
             if(sParm.Length > 0) {
                 sendMessage(sParm);
             }
        }
		//--------------------------------------------------------------------------------------------------------------------------->>>
		//--------------------------------------------------------------------------------------------------------------------------->>>
	}
}
