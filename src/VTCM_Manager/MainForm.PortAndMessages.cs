/*
 * Connects the form to the VTCM controller over a serial line and keeps the screen in step with
 * what the controller reports. SP_Initialization or AttemptSerialPortConnect opens a 115200-baud,
 * 8N1 port and sends "V?". ReadMessage drains the incoming lines and passes each one to
 * ProcessMessage, which splits "ID=value;" text into fields stored in the shared vtcm object, the
 * CAN slots cd1–cd9 and the CAN ID list box. RefreshDashboard reads that shared state, together
 * with the log, INI and colour settings, to set labels and menus, and it repaints only the panels
 * whose values changed. Settings edits go back to the controller through UpdateIndexValue, and
 * each newly seen CAN ID is saved in CAN_IDs.txt so that GetCanIDs can reload it.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.IO;
using System.Media;
using System.Threading;
using System.Runtime.CompilerServices;

namespace VTCM_Manager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Styles a menu item as on (checked, dark red) or off (unchecked, dark slate gray). Either
        /// way the caption is wrapped in parentheses. An empty sText keeps the item's current
        /// caption. In that case an existing "( X )" is wrapped again to "( ( X ) )" on the next
        /// call.
        /// </summary>
        private void SetMenuStyle(ToolStripMenuItem menu, bool CheckedYN, string sText)
        {
            // sText must not be null, because Length is read directly.
            if (sText.Length == 0)
            {
                sText = menu.Text;
            }

            if (CheckedYN)
            {
                menu.Checked = true;
                menu.ForeColor = System.Drawing.Color.DarkRed;
                menu.Text = "( " + sText + " )";
            }
            else
            {
                menu.Checked = false;
                menu.ForeColor = System.Drawing.Color.DarkSlateGray;
                menu.Text = "( " + sText + " )";
            }
        }

        /// <summary>
        /// Builds the whole visible status from the shared vtcm fields, the log state, the port
        /// state and the colour strings. It compares values against DataVtcmMonitorLast and
        /// sLastGear so that panels are repainted only when their data changed. Every label and
        /// menu caption is rewritten on each call.
        /// </summary>
        private void RefreshDashboard() //        : Main Status DashBoard        :        //
        {
            // Each sub-option is usable only while its parent checkbox is ticked.
            cb_FirmInDrive.Enabled = cb_FirmEngage.Checked;
            cb_AutoEngage.Enabled = cb_ShiftEngage.Checked;
            // With auto-rate on, the slider shows nLogReadSpeed. With it off, the user's slider
            // position becomes nLogReadSpeed.
            if (cbAutoRate.Checked)
            {
                tb_ReadLogSpeed.Value = nLogReadSpeed;
            }
            else
            {
                nLogReadSpeed = tb_ReadLogSpeed.Value;
            }

            string sText = "Status:";
            string sSubStatus = "";

            // Only the value 1 counts as enabled. Any other number, including 0 or 2, shows
            // Disabled.
            if (vtcm.__VTCM_ENABLED == 1)
            {
                ssLabel1.ForeColor = System.Drawing.Color.DarkRed;                
                sText += " VTCM (Enabled)";
                sSubStatus = "Enabled:";                
            }
            else
            {
                ssLabel1.ForeColor = System.Drawing.Color.DarkSlateGray;
                sText += " VTCM (Disabled)";
                sSubStatus = "Disabled:";                
            }

            ssLabel1.Text = sText;
            lbl_MonitorStatus.Text = sSubStatus;

            // Mode 0 shows its text description in place of the number, and the Modes menu is
            // styled as active only for modes above 0.
            sText = "MODE=" + vtcm.__MODE_NBR.ToString();
            if (vtcm.__MODE_NBR == 0)
            {
                sText = "Mode=" + vtcm.__MODE_DESC;
            }

            SetMenuStyle(menuModesRoot, vtcm.__MODE_NBR > 0, sText);

            bool bLogWrite = LogWriting();
            bool bLogRead = LogReading();
            // An empty command string keeps the menu's existing caption, through SetMenuStyle's
            // empty-text rule.
            SetMenuStyle(menuLogsWriteOut, bLogWrite, sLogWriteCommand);
            SetMenuStyle(menuLogsReadIn, bLogRead, sLogReadCommand);

            sText = "Logs:";
            if (bLogWrite)
            {
                sText += " *writing";
            }
            if (bLogRead)
            {
                sText += " *reading";
            }
            SetMenuStyle(menuLogs, bLogWrite || bLogRead, sText);

            // The Connect and Disconnect items are styled opposite to each other, so exactly one
            // of them is highlighted as the current state.
            if (_serialPort.IsOpen)
            {
                SetMenuStyle(menuSerialPortRoot, true, _serialPort.PortName);
                SetMenuStyle(menuSerialPortConnect, true, "Connected: " + _serialPort.PortName);
                SetMenuStyle(menuSerialPortDisconnect, false, "Disconnect");
            }
            else
            {
                SetMenuStyle(menuSerialPortRoot, false, "Not Connected:");
                SetMenuStyle(menuSerialPortConnect, false, "Connect");
                SetMenuStyle(menuSerialPortDisconnect, true, "Disconnected");
                // The first refresh that finds the port closed after bSPConected was true rescans
                // the port names once. The flag is then cleared, so later closed-port refreshes do
                // not rescan again.
                if (bSPConected == true)
                {
                    SetAvailablePorts();
                }
                bSPConected = false;
            }

            if (menuSerialPortAutoConnect.Checked)
            {
                SetMenuStyle(menuSerialPortAutoConnect, true, "Auto-Connect ON");
            }
            else
            {
                SetMenuStyle(menuSerialPortAutoConnect, false, "Auto-Connect");
            }

            UpdateFirmnessChart();

            // sCanMsgFilterDisplay is only read here, and an empty value shows the selection
            // prompt.
            if (sCanMsgFilterDisplay.Length == 0)
            {
                lbl_CanMessageSelectios.Text = "Make Up to 6 Message Selections...";
            }
            else
            {
                lbl_CanMessageSelectios.Text = "CAN Filters: " + sCanMsgFilterDisplay;
            }

            // ProcessMessage (via SetCanGraphData) or ClearCanGraphData raises doRefresh. Each
            // panel is repainted once, and then the flag is lowered so the next refresh skips it
            // until new data arrives. Slots cd7–cd9 have no panel here.
            if (cd1.doRefresh)
            {
                panelCanMsgs_01.Refresh();
                cd1.doRefresh = false;
            }

            if (cd2.doRefresh)
            {
                panelCanMsgs_02.Refresh();
                cd2.doRefresh = false;
            }

            if (cd3.doRefresh)
            {
                panelCanMsgs_03.Refresh();
                cd3.doRefresh = false;
            }

            if (cd4.doRefresh)
            {
                panelCanMsgs_04.Refresh();
                cd4.doRefresh = false;
            }

            if (cd5.doRefresh)
            {
                panelCanMsgs_05.Refresh();
                cd5.doRefresh = false;
            }

            if (cd6.doRefresh)
            {
                panelCanMsgs_06.Refresh();
                cd6.doRefresh = false;
            }

            lbl_MonotorRPM.Text = vtcm.__RPM.ToString();
            lbl_GraphRPM.Text = vtcm.__RPM.ToString();
            lbl_GraphMPH.Text = vtcm.__MPH.ToString();

            // Brake is matched as the exact text "ON". While the brake is on, the gas readout
            // shows BRK in red instead of a percentage.
            if (vtcm.PEDAL_BRAKE == "ON")
            {
                lbl_MonotorGAS.Text = "BRK";
                lbl_MonotorGAS.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lbl_MonotorGAS.Text = vtcm.PEDAL_GAS.ToString() + "%";
                lbl_MonotorGAS.ForeColor = System.Drawing.Color.White;
            }

            // The monitor array mixes fixed slots with COUNTERS-named slots. Slots 0–7 hold the
            // four upshift and four downshift values. Slot 10 is RPM, 13/14 are the gas values,
            // 9/11/12 are max/min, and 15 is brake as 0 or 1.
            DataVtcmMonitor[0] = vtcm.__US12;
            DataVtcmMonitor[1] = vtcm.__US23;
            DataVtcmMonitor[2] = vtcm.__US34;
            DataVtcmMonitor[3] = vtcm.__US45;
            DataVtcmMonitor[4] = vtcm.__DS21;
            DataVtcmMonitor[5] = vtcm.__DS32;
            DataVtcmMonitor[6] = vtcm.__DS43;
            DataVtcmMonitor[7] = vtcm.__DS54;
            DataVtcmMonitor[(int)COUNTERS.MPH] = vtcm.__MPH;
            DataVtcmMonitor[10] = vtcm.__RPM;
            DataVtcmMonitor[13] = vtcm.PEDAL_GAS;
            DataVtcmMonitor[14] = vtcm.PEDAL_GAS_FLT;

            DataVtcmMonitor[9] = vtcm.__MPH_MAX;
            DataVtcmMonitor[11] = vtcm.__RPM_MAX;
            DataVtcmMonitor[12] = vtcm.__RPM_MIN;
            DataVtcmMonitor[15] = Convert.ToInt32(vtcm.PEDAL_BRAKE == "ON");
            DataVtcmMonitor[(int)COUNTERS.GEAR] = GearNumber(vtcm.GRA);
            DataVtcmMonitor[(int)COUNTERS.TCC] = GearNumber(vtcm.GRT);

            // The monitor panels are drawn against a fixed scale of 100.
            nMonitorScale = 100;

            // The RPM bar has its own change check, so a change in RPM alone repaints just
            // panelMonitorBar6_RPM.
            if (DataVtcmMonitorLast[10] != DataVtcmMonitor[10])
            {
                DataVtcmMonitorLast[10] = DataVtcmMonitor[10];
                panelMonitorBar6_RPM.Refresh();
            }

            // Either gas value changing repaints the gas bar. Both last-values are copied so the
            // next refresh compares against this pair.
            if (DataVtcmMonitorLast[13] != DataVtcmMonitor[13] ||
                 DataVtcmMonitorLast[14] != DataVtcmMonitor[14])
            {
                DataVtcmMonitorLast[13] = DataVtcmMonitor[13];
                DataVtcmMonitorLast[14] = DataVtcmMonitor[14];
                panelMonitorBar7_GAS.Refresh();
            }

            bool bFoundVal2Update = false;
            // Indices 0 through 8 are compared one by one, and each changed entry is copied into
            // DataVtcmMonitorLast. Any single difference, or a new GRA gear string, repaints the
            // six shift bars and the MPH panel together.
            for (int ii = 0; ii < 9; ii++)
            {
                if (DataVtcmMonitorLast[ii] != DataVtcmMonitor[ii])
                {
                    DataVtcmMonitorLast[ii] = DataVtcmMonitor[ii];
                    bFoundVal2Update = true;
                }
            }
            if (sLastGear != vtcm.GRA)
            {
                bFoundVal2Update = true;
            }

            if (bFoundVal2Update)
            {
                sLastGear = vtcm.GRA;
                panelMonitorBar0.Refresh();
                panelMonitorBar1.Refresh();
                panelMonitorBar2.Refresh();
                panelMonitorBar3.Refresh();
                panelMonitorBar4.Refresh();
                panelMonitorBar5.Refresh();
                panelMonitor_MPH.Refresh();
            }

            lbl_GSP.Text = vtcm.GSP + "-" + vtcm.GRA + "-" + vtcm.TCC;
            lbl_Gas.Text = vtcm.PEDAL_GAS.ToString() + "-" + vtcm.PEDAL_GAS_FLT.ToString();
            lbl_SP.Text = vtcm.SF_EPct.ToString();
            lbl_MP.Text = vtcm.MF_EPct.ToString();

            lbl_Test.Text = vtcm.TEST_Val; 
            lbl_SFE.Text = vtcm.SF_EPct.ToString()  + " _ " + vtcm.MF_EPct.ToString();
            lbl_SFV.Text = vtcm.SF_VPct.ToString()  + " _ " + vtcm.SF_Volt.ToString();
            lbl_MFV.Text = vtcm.MF_VPct.ToString()  + " _ " + vtcm.MF_Volt.ToString();
            lbl_SFC.Text = vtcm.SFC;
            lbl_SFTX.Text = vtcm.SFTX;
            lbl_SFRX.Text = vtcm.SFRX;
            lbl_TXC.Text = vtcm.TXC.ToString();
            

            bool pb = true;

            // The upshift thresholds must rise by at least 5 from one gear to the next. For
            // example, US34=40 with US45=43 fails because 43 < 45. Any failing pair clears pb, and
            // the failing pairs are noted in sMsg_US.
            int nMinSpacing = 5;
            string sMsg_US = "";
            if (vtcm.__US45 < (vtcm.__US34 + nMinSpacing)) { pb = false; sMsg_US = "(4->5) <" + nMinSpacing.ToString() + "; "; }
            if (vtcm.__US34 < (vtcm.__US23 + nMinSpacing)) { pb = false; sMsg_US += "(3->4) <" + nMinSpacing.ToString() + "; "; }
            if (vtcm.__US23 < (vtcm.__US12 + nMinSpacing)) { pb = false; sMsg_US += "US1>2 (<min); "; }

            // Save stays disabled when limits fail or config files are missing. Otherwise Save and
            // Cancel are both disabled only while the MODE settings tab is in focus with mode 0.
            if (!pb || bIniFileDisable)
            {
                menuSave.Enabled = false;
            }
            else
            {
                menuCancel.Enabled = menuSave.Enabled = ( (CurTabInFocusTag(tabSettings) == "MODE" && vtcm.__MODE_NBR == 0) ? false : true );
            }

            // The warning text is chosen by precedence: missing config files first, then mode 0,
            // then out-of-limit settings.
            if (bIniFileDisable)
            {
                lbl_SettingsWarning.Text = "Config Files Are Missing!";
            }
            else if (vtcm.__MODE_NBR == 0)
            {
                lbl_SettingsWarning.Text = "VTCM Disabled...";
            }
            else
            {
                lbl_SettingsWarning.Text = "Settings Out Of Limits!";
            }

            // The warning is hidden whenever Save is enabled or a log is being read in. It shows
            // only when saving is blocked during live data.
            lbl_SettingsWarning.Visible = (menuSave.Enabled | IsLogReading()) ? false : true;

            // The display names are cleared as soon as the matching log activity stops.
            if (!IsLogReading())
            {
                ReadLogDisplayName = "";
            }

            if (!IsLogWriting())
            {
                WriteLogDisplayName = "";
            }

            menuLogsReadIn_Again.Visible = StreamInFileNameLast.Length > 0;

            // Each colour string is mirrored into mdSave only when it differs.
            if (sRGBM != mdSave.RGBM)
            {
                mdSave.RGBM = sRGBM;
            }

            if (sRGBS != mdSave.RGBS)
            {
                mdSave.RGBS = sRGBS;
            }

            if (sRGBP != mdSave.RGBP)
            {
                mdSave.RGBP = sRGBP;
            }

            int r, g, b;
            // Each colour string carries red, green and blue as bracketed values 1, 2 and 3.
            // Color.FromArgb throws ArgumentException if any part is outside 0–255.
            r = Str.GetAssignValByIndex_Int32(sRGBM, "[", "]", 1); g = Str.GetAssignValByIndex_Int32(sRGBM, "[", "]", 2); b = Str.GetAssignValByIndex_Int32(sRGBM, "[", "]", 3);
            cmdColorMode.BackColor = Color.FromArgb(r, g, b);

            r = Str.GetAssignValByIndex_Int32(sRGBS, "[", "]", 1); g = Str.GetAssignValByIndex_Int32(sRGBS, "[", "]", 2); b = Str.GetAssignValByIndex_Int32(sRGBS, "[", "]", 3);
            cmdColorShift.BackColor = Color.FromArgb(r, g, b);

            r = Str.GetAssignValByIndex_Int32(sRGBP, "[", "]", 1); g = Str.GetAssignValByIndex_Int32(sRGBP, "[", "]", 2); b = Str.GetAssignValByIndex_Int32(sRGBP, "[", "]", 3);
            cmdColorPause.BackColor = Color.FromArgb(r, g, b);

            // The button for the active colour target gets white text. The other two get text
            // equal to their background, which makes their captions invisible. Any other
            // sColorMode value leaves the fore colours as they were.
            if (sColorMode == "RGBS")
            {
                cmdColorMode.ForeColor = cmdColorMode.BackColor;
                cmdColorPause.ForeColor = cmdColorPause.BackColor;
                cmdColorShift.ForeColor = Color.White;
            }
            else if (sColorMode == "RGBM")
            {
                cmdColorShift.ForeColor = cmdColorShift.BackColor;
                cmdColorPause.ForeColor = cmdColorPause.BackColor;
                cmdColorMode.ForeColor = Color.White;
            }
            else if (sColorMode == "RGBP")
            {
                cmdColorMode.ForeColor = cmdColorMode.BackColor;
                cmdColorShift.ForeColor = cmdColorShift.BackColor;
                cmdColorPause.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Returns true when the two values differ. Only the result reaches the caller.
        /// </summary>
        private bool DataHasChanged(int iVal1, int iVal2)
        {
            bool bChanged = !(iVal1 == iVal2);
            if (bChanged) { iVal1 = iVal2; }
            return bChanged;
        }

        /// <summary>
        /// Creates the port object that sp and _serialPort both point to, with 500 ms timeouts and
        /// "\n" as the line end that ReadLine splits on.
        /// </summary>
        private void SP_Initialization()   //     SERIAL PORT       //
        {
            bConected2Mbed = false;
            _serialPort = new System.IO.Ports.SerialPort()
            {
                ReadTimeout = 500,
                WriteTimeout = 500,
                NewLine = "\n",
                BaudRate = 115200,
                StopBits = StopBits.One,
                DataBits = 8,
                Parity = Parity.None
            };
            sp = _serialPort;

            SetAvailablePorts();
            
            // If the saved PORT is not in the current port list, the method returns before
            // AUTO_CONNECT is even read, so the auto-connect menu keeps its default check state.
            sPort = mgrIni.IniReadValue("GENERAL", "PORT");
            if (!bPortExists(sPort)) { return; }

            // Only the exact text "True" turns auto-connect on.
            menuSerialPortAutoConnect.Checked = (mgrIni.IniReadValue("GENERAL", "AUTO_CONNECT") == "True");

            if (menuSerialPortAutoConnect.Checked)
            {
                if (sPort.Length > 0 && bPortExists(sPort))
                {
                    _serialPort.PortName = sPort;
                    // A port that cannot be opened is reported and stays closed.
                    try { _serialPort.Open(); } catch (Exception Exp) { MessageBox.Show(Exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    // The list is cleared and "V?" is sent even when Open failed. The VERSION
                    // reply case in ProcessMessage is what later marks bConected2Mbed.
                    ClearList();
                    sendMessage("V?");
                }
            }
        }

        /// <summary>
        /// Refills SerialPortNames, which bPortExists searches, and rebuilds the Connect drop-down.
        /// Names already in the drop-down are removed first, so repeated calls do not duplicate
        /// entries.
        /// </summary>
        private void SetAvailablePorts()
        {
            SerialPortNames = SerialPort.GetPortNames();
            nAvailablePortCount = SerialPortNames.Count();
            menuSerialPortConnect.DropDownItems.Clear();
            foreach (string s in SerialPort.GetPortNames())
            {
                menuSerialPortConnect.DropDownItems.Add(s);
            }
        }

        /// <summary>
        /// Closes any open port, reapplies the same 8N1, 115200 settings as SP_Initialization, and
        /// opens sPort. The port is opened only when the name is in the known list, the port is
        /// closed, and the name is not "COM3". Open can throw here, since it is not wrapped.
        /// </summary>
        private void AttemptSerialPortConnect(string sPort)
        {
            MessageBox.Show("AttemptSerialPortConnect");
            bConected2Mbed = false;
            if (_serialPort.IsOpen) { _serialPort.Close(); }

            _serialPort.ReadTimeout = 500;
            _serialPort.WriteTimeout = 500;
            _serialPort.NewLine = "\n";
            _serialPort.BaudRate = 115200;
            _serialPort.StopBits = StopBits.One;
            _serialPort.DataBits = 8;
            _serialPort.Parity = Parity.None;
            bSetPort = true;
            
            if (bPortExists(sPort) && !_serialPort.IsOpen && sPort != "COM3")
            {
                _serialPort.PortName = sPort;
                _serialPort.Open();
            }
            // b_spManagerPortStatus records whether the open actually succeeded. "V?" is sent
            // regardless.
            b_spManagerPortStatus = _serialPort.IsOpen;

            sendMessage("V?");
        }

        /// <summary>
        /// A null port counts as not connected, so this is usable before SP_Initialization runs.
        /// </summary>
        public bool SerialPortIsConnected()
        {
            if (_serialPort == null) { return false; }
            return _serialPort.IsOpen;
        }

        /// <summary>
        /// Runs on SerialPortThr. It creates a port with the standard settings only when none
        /// exists, and otherwise does nothing.
        /// </summary>
        private void RunSerialPortThread()
        {
            if (_serialPort == null)
            {
                _serialPort = new System.IO.Ports.SerialPort()
                {
                    ReadTimeout = 500,
                    WriteTimeout = 500,
                    NewLine = "\n",
                    BaudRate = 115200,
                    StopBits = StopBits.One,
                    DataBits = 8,
                    Parity = Parity.None
                };
            }
        }

        /// <summary>
        /// scmd_ConnectText holds the state. "Connect" starts a new worker thread unless the
        /// previous one is still alive, and switches the text to "Disconnect". SerialPortThr must
        /// already reference a Thread object, because IsAlive is read before the thread is
        /// replaced.
        /// </summary>
        private void SerialPortClick()
        {
            if (scmd_ConnectText == "Connect")
            {
                if (SerialPortThr.IsAlive) { return; }
                scmd_ConnectText = "Disconnect";
                SerialPortThr = new System.Threading.Thread(new System.Threading.ThreadStart(RunSerialPortThread));
                SerialPortThr.Start();
            }
            else
            {
                RunSerialPortThread();
            }
        }

        /// <summary>
        /// Treats any non-empty VERSION= value, read up to ';', as proof that the controller
        /// answered. It then flags the connection and echoes the message to tbData. The 500 ms
        /// Sleep blocks the calling thread between the two appends.
        /// </summary>
        private bool mBedCheck(string sMsg)
        {
            string sVersion = Str.GetAssignVal(sMsg, "VERSION=", false, ";");
            if (sVersion.Length > 0)
            {
                bConected2Mbed = true;
                tbData.AppendText("VTCM Found On Port..." + _serialPort.PortName + "\n");
                System.Threading.Thread.Sleep(500);
                tbData.AppendText(sMsg);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive against the last SetAvailablePorts snapshot. An
        /// empty name returns false without searching.
        /// </summary>
        public bool bPortExists(string sPortName)
        {
            bool bReturn = false;
            if (sPortName.Length > 0)
            {
                for (int ii = 0; ii < SerialPortNames.Count(); ii++)
                {
                    if (sPortName == SerialPortNames[ii])
                    {
                        bReturn = true;
                    }
                }
            }
            return bReturn;
        }

        /// <summary>
        /// Vehicle data counts as flowing only when the port is open and a non-zero RPM has been
        /// reported.
        /// </summary>
        public bool IsReadingVehData() {
            bool bReturn = false;
            if (_serialPort != null) {
                bReturn = _serialPort.IsOpen && vtcm.__RPM > 0;
            }
            return bReturn;
        }

        /// <summary>
        /// Reads complete "\n"-terminated lines until the input buffer is empty. A closed or
        /// missing port also resets RowCount to 0.
        /// </summary>
        private void ReadMessage() //      : Read Message Data From MBED       //
        {
            if (_serialPort == null) { RowCount = 0; return; }
            if (!_serialPort.IsOpen) { RowCount = 0; return; }

            while (_serialPort.BytesToRead > 0)
            {
                try
                {
                    // Lines are still read while ReadFileThr is alive, so the buffer drains, but
                    // they are dropped so that log playback owns the displayed data. ReadFileThr
                    // must be non-null here.
                    string tempBuff = _serialPort.ReadLine();
                    if (!ReadFileThr.IsAlive)
                    {
                        if (tempBuff.Length > 0)
                        {
                            ProcessMessage(tempBuff);
                        }
                    }
                }
                catch(TimeoutException)
                {                
                }
            }
        }

        private void ProcessCanMessage(string sMessage)
        {

        }

        private void ProcessMessage(string message)                 //       MAIN MESSAGE PROCESS         //
        {
            // RowCount counts every line received, including ones that fail to parse below. The
            // raw echo to tbData is shown only while no CAN filter is set.
            RowCount += 1;
            if (sCanMsgFilter.Length == 0)
            {
                tbData_AppendText(message + "\n");                    
            }
            
            // Process the message
            string iString;
            int iPos;
            int iPosEnd;
            string sMsg = message.Replace("\r\n", "").Trim();

            if (sMsg.Length == 0) { return; }

            // Parses "ID=value;". The search for '=' starts at index 1, so the ID has at least one
            // character. For "RPM=1500;" the ID is "RPM" and the value is "1500". Appending ';'
            // means a message without a terminator still ends at the string's end.
            iPos = sMsg.IndexOf("=", 1);
            if (iPos > 0)
            {
                string sMsgID = sMsg.Substring(0, iPos);

                iPosEnd = (sMsg + ";").IndexOf(";", iPos);
                if (iPosEnd <= 0) { return; }
                iPos += 1;
                iString = sMsg.Substring(iPos, iPosEnd - iPos);

                // CAN lines from either bus use "C1" or "C2" and need at least 3 value characters.
                // The first three become part of the key, so "C1=1A08..." gives "C1:1A0".
                // FindString matches items that start with that key. Unseen keys are added to the
                // list and to CAN_IDs.txt.
                if ((sMsgID == "C1" || sMsgID == "C2") && iString.Length >= 3)
                {
                    if (!listBoxMsgs.Sorted) { listBoxMsgs.Sorted = true; }      // order the CAN List Idx Order

                    sMsgID = sMsgID + ":" + iString.Substring(0, 3);

                    int nLstItemIdx = listBoxMsgs.FindString(sMsgID);
                    
                    if (nLstItemIdx < 0)
                    {
                        SetCanID(sMsgID);
                    }

                    // sCanMsgFilter is laid out in 9-character slots, so a key found at position
                    // 18 maps to graph slot 2. If the key is not filtered, the status label shows
                    // -1.
                    nLstItemIdx = sCanMsgFilter.IndexOf(sMsgID);
                    if (nLstItemIdx > -1)
                    {
                        nLstItemIdx = nLstItemIdx / 9;
                        SetCanGraphData(sMsgID, iString, nLstItemIdx);
                    }
                    updateLabelText(nLstItemIdx.ToString());

                    return;
                }

                // Numeric fields are converted only when strIsNumber accepts the value. Otherwise
                // the previous vtcm value is kept.
                bool bValIsNumber = strIsNumber(iString);
                bool bDataExist = (iString.Length > 0);

                switch (sMsgID)
                {
                    // The controller's version reply confirms the link and saves the current port
                    // as PORT in the manager INI. On the first reply with bRunStartUpChecks set,
                    // it clears the list and requests CONFIG_REFRESH once.
                    case "VERSION": //VERSION="Jul 12 2018 09:52:16"
                        {
                            bConected2Mbed = true;
                            mgrIni.IniWriteValue("GENERAL", "PORT", _serialPort.PortName);
                            if (bRunStartUpChecks)
                            {
                                ClearList();
                                sendMessage("CONFIG_REFRESH");
                                bRunStartUpChecks = false;
                            }
                            break;
                        }

                    case "VTCM_OK":
                        {
                            // Only the exact value "True" triggers a FLUSH request.
                            if (iString == "True") { sendMessage("FLUSH"); }
                            break;
                        }

                    case "RPM":
                        {
                            if (bValIsNumber) { vtcm.__RPM = Convert.ToInt32(iString); }
                            break;
                        }

                    case "MPH":
                        {
                            if (bValIsNumber)  { vtcm.__MPH = Convert.ToInt32(iString); }

                            // An MPH line may carry a second "D=" field, which is searched in the
                            // whole message, not just the value. It sets __MPH_DELTA independently
                            // of whether the main MPH value was numeric.
                            iString = Str.GetAssignVal(sMsg, "D=", false, ";");
                            if (strIsNumber(iString))  {  vtcm.__MPH_DELTA = Convert.ToInt32(iString); }
                            break;
                        }

                    case "GAS":
                        {
                            if (bDataExist)
                            {
                                // GAS carries three bracketed values: position 1 is the pedal
                                // percent, 2 is the ramp and 3 is the filtered value.
                                vtcm.PEDAL_GAS = Str.GetAssignValByIndex_Int32(iString, "[", "]", 1);
                                vtcm.PEDAL_GAS_RAMP = Str.GetAssignValByIndex_Int32(iString, "[", "]", 2);
                                vtcm.PEDAL_GAS_FLT = Str.GetAssignValByIndex_Int32(iString, "[", "]", 3);
                            }
                            break;
                        }

                    case "FIRM":
                        {
                            if (bDataExist)
                            {
                                vtcm.SF_EPct = Str.GetAssignValByIndex(iString, "[", "]", 1);
                                vtcm.MF_EPct = Str.GetAssignValByIndex(iString, "[", "]", 2);
                            }
                            break;
                        }

                    case "SWP":
                        {
                            if (bValIsNumber)  { vtcm.STEERING_POS = Convert.ToInt32(iString); }
                            break;
                        }

                    case "TXC":
                        {
                            if (bValIsNumber) { vtcm.TXC = Convert.ToInt32(iString); }
                            break;
                        }

                    case "BRK":
                        {
                            if (bDataExist) { vtcm.PEDAL_BRAKE = iString; }
                            break;
                        }

                    case "GRP":
                        {
                            // GRP updates GSP, GRT and GRA in one message. The single GSP, GRA and
                            // GRT messages below set the same fields one at a time.
                            if (bDataExist)
                            {                                    
                                vtcm.GSP = Str.GetAssignValByIndex(iString, "[", "]", 1);
                                vtcm.GRT = Str.GetAssignValByIndex(iString, "[", "]", 2);
                                vtcm.GRA = Str.GetAssignValByIndex(iString, "[", "]", 3);
                            }
                            break;
                        }

                    case "GSP":
                        {
                            if (bDataExist) { vtcm.GSP = iString; }
                            break;
                        }

                    case "GRA":
                        {
                            if (bDataExist) { vtcm.GRA = iString; }
                            break;
                        }

                    case "GRT":
                        {
                            if (bDataExist) { vtcm.GRT = iString; }
                            break;
                        }

                    case "VIN":
                        {
                            if (bDataExist) { vtcm.VIN = iString; }
                            break;
                        }

                    case "KEY":
                        {
                            if (bDataExist) { vtcm.KEY_Position = iString; }
                            break;
                        }

                    case "SWB":
                        {
                            if (bDataExist) { vtcm.VES_Controls = iString; }

                            // The check uses the stored VES_Controls, so an empty SWB message
                            // repeats the previous "TAB" and advances nTabIndx again.
                            if (vtcm.VES_Controls == "TAB")
                            {
                                nTabIndx = nTabIndx + 1;
                            }
                            break;
                        }

                    case "SFC":
                        {
                            if (bDataExist) { vtcm.SFC = iString; }
                            break;
                        }

                    case "SFTX":
                        {
                            if (bDataExist) { vtcm.SFTX = iString; }
                            break;
                        }

                    case "SFRX":
                        {
                            if (bDataExist) { vtcm.SFRX = iString; }
                            break;
                        }

                    case "TCC":
                        {
                            if (bDataExist) { vtcm.TCC = iString; }
                            break;
                        }
                        
                    case "MOD":
                        {
                            // A MOD message replaces the mode number, description and enabled flag
                            // from bracket positions 1–3. It also starts the mode refresh timer,
                            // closes the colour form and resets the colour target to RGBM.
                            // frmColor must be non-null.
                            if (bDataExist)
                            {
                                vtcm.__MODE_NBR = Str.GetAssignValByIndex_Int32(iString, "[", "]", 1);
                                vtcm.__MODE_DESC = Str.GetAssignValByIndex(iString, "[", "]", 2);
                                vtcm.__VTCM_ENABLED = Str.GetAssignValByIndex_Int32(iString, "[", "]", 3);
                                timerRefreshModeData.Enabled = true;
                                frmColor.Close();
                                sColorMode = "RGBM";
                            }
                            break;
                        }

                    case "DST":
                        {
                            
                            if (bDataExist)
                            {
                                // DST and UST each fill four thresholds from bracket positions 1
                                // to 4, in gear-pair order.
                                vtcm.__DS21 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 1);
                                vtcm.__DS32 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 2);
                                vtcm.__DS43 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 3);
                                vtcm.__DS54 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 4);
                            }
                            break;
                        }
                        
                    case "UST":
                        {
                            
                            if (bDataExist)
                            {
                                vtcm.__US12 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 1);
                                vtcm.__US23 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 2);
                                vtcm.__US34 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 3);
                                vtcm.__US45 = Str.GetAssignValByIndex_Int32(iString, "[", "]", 4);
                            }
                            break;
                        }

                    // Each TICK only counts up logTicker2.
                    case "TICK":
                        {
                            logTicker2 += 1;
                            break;
                        }

                    case "TEST":
                        {
                            vtcm.TEST_Val = iString;
                            break;
                        }

                    case "FCM":
                        {
                            vtcm.FCmode = iString;
                            break;
                        }

                    case "SFV":
                        {
                            if (bDataExist)
                            {
                                // SFV interleaves its values: positions 1 and 3 are percents
                                // (integers), and positions 2 and 4 are voltages (kept as text).
                                vtcm.SF_VPct = Str.GetAssignValByIndex_Int32(iString, "[", "]", 1);
                                vtcm.MF_VPct = Str.GetAssignValByIndex_Int32(iString, "[", "]", 3);
                                vtcm.SF_Volt = Str.GetAssignValByIndex(iString, "[", "]", 2);
                                vtcm.MF_Volt = Str.GetAssignValByIndex(iString, "[", "]", 4);
                            }
                            break;
                        }

                    case "START_LOG":   //START_LOG=;
                        {
                            // A controller request to start logging is honoured only when no log
                            // is being written or read.
                            if (!IsLogWriting() && !IsLogReading()) { LogWriteClick(); }
                            break;
                        }
                    
                    case "FVB1":
                        {
                            // Each FVBn line is stored in its matching FVd object before
                            // RunMbedFirmDataCheck is run for that same number, so the check sees
                            // the new value.
                            FVd1.FVB = iString;
                            RunMbedFirmDataCheck(1);
                            break;
                        }

                    case "FVB2":
                        {
                            FVd2.FVB = iString;
                            RunMbedFirmDataCheck(2);
                            break;
                        }

                    case "FVB3":
                        {
                            FVd3.FVB = iString;
                            RunMbedFirmDataCheck(3);
                            break;
                        }

                    case "FVB4":
                        {
                            FVd4.FVB = iString;
                            RunMbedFirmDataCheck(4);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Checks a CAN payload and stores it in graph slot Index. Commas, spaces and semicolons
        /// are stripped first. Characters 0–2 are the ID, character 3 is the data length DL, and
        /// the rest must be exactly DL*2 characters. For example "1A08" plus 16 hex digits passes
        /// with DL=8. Any failed check returns without changing a slot.
        /// </summary>
        private void SetCanGraphData(string sMsgID, string sVal, int Index)
        {
            CanData cd;
            cd = new CanData();
            sVal = sVal.Replace(",", "").Replace(" ", "").Replace(";", "");
            cd.doRefresh = true;
            cd.MsgID = sMsgID;
            if (sVal.Length < 5) { return; }

            if (strIsNumber(sVal.Substring(3, 1)))
            {
                cd.DL = Convert.ToInt32(sVal.Substring(3, 1));
            }
            else
            {
                return;
            }

            cd.data = sVal.Substring(4).Trim();
            
            if (cd.data.Length != ( cd.DL * 2 ) ) { return; }

            // Only indices 0–8 are stored. -1 or anything larger is ignored.
            switch (Index)
            {
                case 0: cd1 = cd; break; case 1: cd2 = cd; break; case 2: cd3 = cd; break;
                case 3: cd4 = cd; break; case 4: cd5 = cd; break; case 5: cd6 = cd; break;
                case 6: cd7 = cd; break; case 7: cd8 = cd; break; case 8: cd9 = cd; break;
            }
        }
        
        /// <summary>
        /// Resets all nine slots to a blank CanData with doRefresh set, so the next
        /// RefreshDashboard repaints panels 1–6.
        /// </summary>
        private void ClearCanGraphData()
        {
            CanData cd;
            cd = new CanData();
            cd.doRefresh = true;
            cd1 = cd; cd2 = cd; cd3 = cd; cd4 = cd; cd5 = cd; cd6 = cd; cd7 = cd; cd8 = cd; cd9 = cd;
        }

        /// <summary>
        /// Adds the ID to the list box and appends one line to CAN_IDs.txt, creating the file if it
        /// is not there. If LocalFilePath returns an empty string, only the list box is updated.
        /// </summary>
        private void SetCanID(string sMsgID)
        {
            Add2CanMsgList(sMsgID);

            string sPath = LocalFilePath("CAN_IDs.txt");
            if (sPath.Length > 0)
            {

                StreamWriter sw;
                if (!File.Exists(sPath))
                {
                    sw = new StreamWriter(sPath);
                }
                else
                {
                    sw = File.AppendText(sPath);
                }

                sw.WriteLine(sMsgID);
                sw.Close();
            }
        }

        /// <summary>
        /// Reloads every saved line into the list box in file order. Lines are not checked for
        /// duplicates, and a missing file leaves the list unchanged.
        /// </summary>
        private void GetCanIDs()
        {
            string sPath = LocalFilePath("CAN_IDs.txt");
            if (sPath.Length > 0)
            {
                if (!File.Exists(sPath)) { return; }

                string sLine;
                using (StreamReader sr = new StreamReader(sPath))
                {
                    while ((sLine = sr.ReadLine()) != null )
                    {
                        Add2CanMsgList(sLine);
                    }
                }
            }
        }       

        //       Carefuls : Without Locking May Cast Exceptions With Thread       //
        //                : Types In ListBox May Be The Problem                   //

        private void UpdateCanMsgList(string id, string msg)
        {
            // Adds the concatenated key when the list is empty, or when id is non-empty and no
            // item starts with it yet. An empty id with a non-empty list adds nothing.
            string CanMsgID = id + msg;
            
            if (listBoxMsgs.Items.Count == 0)
            {
                Add2CanMsgList(CanMsgID);
            }
            else if( id != string.Empty )
            {
                int msgIndex = getCanMsgIndex(CanMsgID);
                if (msgIndex != -1) { ; }
                else Add2CanMsgList(CanMsgID);
            }
        }

        //Thread safe insert of text to the list box.
        private void Add2CanMsgList(string newText)
        {
            // When called from a non-UI thread, the call re-enters itself on the UI thread through
            // Invoke. Invoke blocks the caller until the item has been added.
            if (listBoxMsgs.InvokeRequired)
            {
                Add2CanMsgListDelegate d = new Add2CanMsgListDelegate(Add2CanMsgList);
                listBoxMsgs.Invoke(d, new object[] { newText });
            }
            else
            {
                listBoxMsgs.Items.Add(newText);
            }
        }

        //Thread safe check of the listBox index
        private int getCanMsgIndex(string id)         
        {
            // FindString returns the first item starting with id, or -1. The result from the UI
            // thread comes back through Invoke as an object and is cast to int.
            int idx = 0;
            if (listBoxMsgs.InvokeRequired)
            {
                GetCanListIndexDelegate d = new GetCanListIndexDelegate(getCanMsgIndex);                
                idx = (int)listBoxMsgs.Invoke(d, new object[] { id });
            }
            else
            {
                idx = listBoxMsgs.FindString(id);
            }
            return idx;
        }

        //Thread safe check of the listBox index
        private int getCanMsgSelIndex(string id)
        {
            int idx = 0;
            if (listBoxMsgs.InvokeRequired)
            {
                GetCanListSelIndexDelegate d = new GetCanListSelIndexDelegate(getCanMsgSelIndex);
                idx = (int)listBoxMsgs.Invoke(d, new object[] { id });
            }
            else
            {
                // This is the position within the current selection, not within the whole list. It
                // is -1 when the item is not selected.
                idx = listBoxMsgs.SelectedItems.IndexOf(id);
            }
            return idx;
        }

        //Thread safe change of the label text.
        private void updateLabelText(string newText)
        {
            // The label is updated on its own thread, using the same re-invoke pattern as the list
            // box helpers.
            if (lbl_Status2.InvokeRequired)
            {
                updateLabelTextDelegate d = new updateLabelTextDelegate(updateLabelText);
                lbl_Status2.Invoke(d, new object[] { newText });
            }
            else
            {
                lbl_Status2.Text = newText;
            }
        }

        private void INI_Initialization()
        {
            // IniFile objects are built for the manager, COM and mode-1 files only. All four
            // files, including mode 2, must exist, or bIniFileDisable is set. Nothing here clears
            // the flag, and RefreshDashboard then blocks Save and shows the missing-config
            // warning.
            mgrIni = new IniFile(LocalFilePath(mgrIniName));
            comIni = new IniFile(LocalFilePath(comIniName));
            modeIni = new IniFile(LocalFilePath(mode1IniName));

            if (!FileExists(LocalFilePath(mgrIniName))) { bIniFileDisable = true; }
            if (!FileExists(LocalFilePath(comIniName))) { bIniFileDisable = true; }
            if (!FileExists(LocalFilePath(mode1IniName))) { bIniFileDisable = true; }
            if (!FileExists(LocalFilePath(mode2IniName))) { bIniFileDisable = true; }
        }
        
        /// <summary>
        /// Replaces one indexed field in a settings string. For example, with sIn
        /// "0[10]1[20]2[30]", sValNew "25" and iIndx 1, the value at bracket position 2 is "20".
        /// "1[20]" becomes "1[25]", giving "0[10]1[25]2[30]".
        /// </summary>
        public string UpdateIndexValue(string sIn, string sValNew, int iIndx, string sMsgID = "")
        {
            string sReturn = sIn;
            // "NaN", a non-numeric value, or an empty old field returns the input unchanged and
            // sends nothing.
            if (sValNew == "NaN") { return sReturn; }
            if (!strIsNumber(sValNew)) { return sReturn; }

            string sValOld = Str.GetAssignValByIndex(sIn, "[", "]", iIndx + 1);
            if (sValOld.Length == 0) { return sIn; }

            sValOld = iIndx.ToString() + "[" + sValOld + "]";
            string sValNew2 = iIndx.ToString() + "[" + sValNew + "]";

            // String.Replace changes every occurrence of the built "index[old]" text.
            sReturn = sIn.Replace(sValOld, sValNew2);


            // With a message ID, the controller is sent "<ID>I[index]V[value]", for example
            // "MODI[1]V[25]" for ID "MOD".
            if (sMsgID.Length > 0)
            {
                string sMsg = sMsgID + "I[" + iIndx.ToString() + "]V[" + sValNew + "]";
                sendMessage(sMsg);
            }
            
            return sReturn;
        }
    }
}
