/*
 * Event handlers for the main form turn edits of the shift-setting controls into text commands
 * sent through sendMessage and into fields of mdSave. They also let a user drag tagged markers on
 * chart1 to rewrite stored firmness points. Paired up-down and track-bar controls mirror each
 * other, and the checked rbSetS_ radio button decides both the command text and which mdSave field
 * is written. A log timer advances a tick counter, feeds TICK messages to ProcessMessage, tunes
 * nLogReadSpeed and repaints a graph panel. Chart mouse down, move and up share the marker fields:
 * down fills them from a clicked point's Tag, move and up use them, and up clears them for FIRM
 * markers.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Principal;
using System.Threading;

namespace VTCM_Manager
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared handler for nud_S1..nud_S4 and tb_S1..tb_S4. Up-down cases update their paired
		/// track bar and build one command for the checked mode. Track-bar cases only push the
		/// value back into the up-down and leave the command empty, so that call sends nothing
		/// itself. Every call then rebuilds the stored four-value string.
		/// </summary>
		private void ctl_Setting_Adjust_S(object sender, System.EventArgs e)
		{
			// Stays empty unless an up-down case meets a checked mode radio. An empty string means
			// no message is sent below.
			string sSrndSnd = "";
			switch (((Control)(sender)).Name)
			{
				case "nud_S1":
					// In MPH mode the bar takes the raw value, and the cast truncates, so 12.7
					// becomes 12. In other modes the position comes from GetPct_Dec applied to the
					// up-down's Minimum, Maximum and Value.
					if ((rbSetS_MPH.Checked == true))
					{
						tb_S1.Value = (int)(nud_S1.Value);
					}
					else
					{
						tb_S1.Value = GetPct_Dec(nud_S1.Minimum, nud_S1.Maximum, nud_S1.Value);
					}
					// These are separate ifs, so if several radios were checked the last match
					// would win. MPH sends "US12=" plus the value. Other modes send
					// NAME=I[index]V[value], with index 0 for S1 through 3 for S4. For example, a
					// value of 45 with rbSetS_Rise gives "RISE=I[0]V[45]".
					if ((rbSetS_MPH.Checked == true))
					{
						sSrndSnd = "US12=" + nud_S1.Value;
					}
					if ((rbSetS_DS_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MIN=I[0]V[" + nud_S1.Value + "]";
					}
					if ((rbSetS_DS_PCT_BRK.Checked == true))
					{
						sSrndSnd = "DS_PCT_BRK=I[0]V[" + nud_S1.Value + "]";
					}
					if ((rbSetS_Rise.Checked == true))
					{
						sSrndSnd = "RISE=I[0]V[" + nud_S1.Value + "]";
					}
					if ((rbSetS_FLOAT.Checked == true))
					{
						sSrndSnd = "FLT=I[0]V[" + nud_S1.Value + "]";
					}
					if ((rbSetS_KD_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MAX=I[0]V[" + nud_S1.Value + "]";
					}
					break;

				// Same pattern as nud_S1, using index 1 and the MPH key US23.
				case "nud_S2":
					if ((rbSetS_MPH.Checked == true))
					{
						tb_S2.Value = (int)(nud_S2.Value);
					}
					else
					{
						tb_S2.Value = GetPct_Dec(nud_S2.Minimum, nud_S2.Maximum, nud_S2.Value);
					}
					if ((rbSetS_MPH.Checked == true))
					{
						sSrndSnd = "US23=" + nud_S2.Value;
					}
					if ((rbSetS_DS_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MIN=I[1]V[" + nud_S2.Value + "]";
					}
					if ((rbSetS_DS_PCT_BRK.Checked == true))
					{
						sSrndSnd = "DS_PCT_BRK=I[1]V[" + nud_S2.Value + "]";
					}
					if ((rbSetS_Rise.Checked == true))
					{
						sSrndSnd = "RISE=I[1]V[" + nud_S2.Value + "]";
					}
					if ((rbSetS_FLOAT.Checked == true))
					{
						sSrndSnd = "FLT=I[1]V[" + nud_S2.Value + "]";
					}
					if ((rbSetS_KD_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MAX=I[1]V[" + nud_S2.Value + "]";
					}
					break;

				// Same pattern, using index 2 and the MPH key US34.
				case "nud_S3":
					if ((rbSetS_MPH.Checked == true))
					{
						tb_S3.Value = (int)(nud_S3.Value);
					}
					else
					{
						tb_S3.Value = GetPct_Dec(nud_S3.Minimum, nud_S3.Maximum, nud_S3.Value);
					}
					if ((rbSetS_MPH.Checked == true))
					{
						sSrndSnd = "US34=" + nud_S3.Value;
					}
					if ((rbSetS_DS_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MIN=I[2]V[" + nud_S3.Value + "]";
					}
					if ((rbSetS_DS_PCT_BRK.Checked == true))
					{
						sSrndSnd = "DS_PCT_BRK=I[2]V[" + nud_S3.Value + "]";
					}
					if ((rbSetS_Rise.Checked == true))
					{
						sSrndSnd = "RISE=I[2]V[" + nud_S3.Value + "]";
					}
					if ((rbSetS_FLOAT.Checked == true))
					{
						sSrndSnd = "FLT=I[2]V[" + nud_S3.Value + "]";
					}
					if ((rbSetS_KD_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MAX=I[2]V[" + nud_S3.Value + "]";
					}
					break;

				// Same pattern, using index 3 and the MPH key US45.
				case "nud_S4":
					if ((rbSetS_MPH.Checked == true))
					{
						tb_S4.Value = (int)(nud_S4.Value);
					}
					else
					{
						tb_S4.Value = GetPct_Dec(nud_S4.Minimum, nud_S4.Maximum, nud_S4.Value);
					}
					if ((rbSetS_MPH.Checked == true))
					{
						sSrndSnd = "US45=" + nud_S4.Value;
					}
					if ((rbSetS_DS_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MIN=I[3]V[" + nud_S4.Value + "]";
					}
					if ((rbSetS_DS_PCT_BRK.Checked == true))
					{
						sSrndSnd = "DS_PCT_BRK=I[3]V[" + nud_S4.Value + "]";
					}
					if ((rbSetS_Rise.Checked == true))
					{
						sSrndSnd = "RISE=I[3]V[" + nud_S4.Value + "]";
					}
					if ((rbSetS_FLOAT.Checked == true))
					{
						sSrndSnd = "FLT=I[3]V[" + nud_S4.Value + "]";
					}
					if ((rbSetS_KD_PCT.Checked == true))
					{
						sSrndSnd = "DS_PCT_MAX=I[3]V[" + nud_S4.Value + "]";
					}
					break;

				// Reverse direction. In MPH mode the bar value is copied directly, so the bar's
				// range must stay inside the up-down's Minimum..Maximum, because
				// NumericUpDown.Value throws ArgumentOutOfRangeException outside it. Other modes
				// rescale the value through GetScaleValue_Dec using the bar's Maximum.
				case "tb_S1":
					if ((rbSetS_MPH.Checked == true))
					{
						nud_S1.Value = tb_S1.Value;
					}
					else
					{
						nud_S1.Value = GetScaleValue_Dec(nud_S1.Minimum, nud_S1.Maximum, tb_S1.Value, tb_S1.Maximum);
					}
					break;

				case "tb_S2":
					if ((rbSetS_MPH.Checked == true))
					{
						nud_S2.Value = tb_S2.Value;
					}
					else
					{
						nud_S2.Value = GetScaleValue_Dec(nud_S2.Minimum, nud_S2.Maximum, tb_S2.Value, tb_S2.Maximum);
					}
					break;

				case "tb_S3":
					if ((rbSetS_MPH.Checked == true))
					{
						nud_S3.Value = tb_S3.Value;
					}
					else
					{
						nud_S3.Value = GetScaleValue_Dec(nud_S3.Minimum, nud_S3.Maximum, tb_S3.Value, tb_S3.Maximum);
					}
					break;

				case "tb_S4":
					if ((rbSetS_MPH.Checked == true))
					{
						nud_S4.Value = tb_S4.Value;
					}
					else
					{
						nud_S4.Value = GetScaleValue_Dec(nud_S4.Minimum, nud_S4.Maximum, tb_S4.Value, tb_S4.Maximum);
					}
					break;

				// Unknown controls only get a message box. Execution still continues to the save
				// step below.
				default:
					System.Windows.Forms.MessageBox.Show("No Shift Setting Action For Control: " + (((Control)(sender)).Name));
					break;

			}

				if (sSrndSnd.Length > 0)
				{
					sendMessage(sSrndSnd);
				}

            // Rebuilt from all four up-downs on every call, whichever control changed. For
            // example, values 10, 20, 30 and 40 give "0[10]1[20]2[30]3[40]".
            sSrndSnd = "0["+nud_S1.Value + "]";
            sSrndSnd = sSrndSnd + "1["+nud_S2.Value + "]";
            sSrndSnd = sSrndSnd + "2[" + nud_S3.Value + "]";
            sSrndSnd = sSrndSnd + "3["+nud_S4.Value + "]";
			
				// Storing happens only while bWrite2Save is set. The else-if chain writes exactly
				// one field, tested in the order MPH, DS_PCT, KD_PCT, DS_PCT_BRK, Rise, FLOAT. If
				// none is checked, nothing is stored.
				if (bWrite2Save == true)
				{
					if ((rbSetS_MPH.Checked == true))
					{
                        mdSave.US_RPM = sSrndSnd;
                        
                    }
					else
					{
						if ((rbSetS_DS_PCT.Checked == true))
						{
                            mdSave.DS_PCT_MIN = sSrndSnd;
                        }
						else
						{
							if ((rbSetS_KD_PCT.Checked == true))
							{
                                mdSave.DS_PCT_MAX = sSrndSnd;
                            }
							else
							{
								if ((rbSetS_DS_PCT_BRK.Checked == true))
								{
                                    mdSave.DS_PCT_BRK = sSrndSnd;
                                }
								else
								{
									if ((rbSetS_Rise.Checked == true))
									{
                                        mdSave.RISE = sSrndSnd;
                                    }
									else
									{
										if ((rbSetS_FLOAT.Checked == true))
										{
                                            mdSave.FLT = sSrndSnd;
                                        }
									}
								}
							}
						}
					}
				}
			
		}
		private void ctl_Setting_Adjust_F(object sender, System.EventArgs e)
		{
		}
		private void ctl_Setting_Adjust1(object sender, System.EventArgs e)
		{
			TrackBar tb = ((TrackBar)(sender));
			// The track bar's Tag must be set, because ToString on a null Tag throws. Its text is
			// read with Str.GetAssignVal for the keys ID= and INDEX=, each ended by a semicolon.
			string sID = tb.Tag.ToString();
			string sArray = Str.GetAssignVal(sID, "ID=", false, ";");
			string iIndex = Str.GetAssignVal(sID, "INDEX=", false, ";");
			int i = tb.Value;
			switch (sArray)
			{
				case "SET":
					switch (sArray)
					{
						case "USF_Min":
							break;

						case "USF_Max":
							break;

						case "KDF_Pct":
							break;
					}
					break;
			}
			switch (((Control)(sender)).Name)
			{
				case "tbF_0":
					break;

				case "tbF_1":
					break;

				case "tbF_2":
					break;

				case "tbF_3":
					break;
			}
		}
		/// <summary>
		/// Reloads stored settings and redraws the firmness chart.
		/// </summary>
		private void timerRefreshModeData_Tick(object sender, System.EventArgs e)
		{

			// Disabling the timer first makes each enable produce a single tick.
			timerRefreshModeData.Enabled = false;
			// Com data is read only while cd.RPM_MAX is still 0. Mode data is reread on every
			// tick.
			if (cd.RPM_MAX == 0)
			{
				GetIniDataCom(false);
			}
			GetIniDataMode(false);
			// Clears FV and FVB on all four FVd objects before the chart is refreshed.
			FVd1.FV = FVd1.FVB = "";
			FVd2.FV = FVd2.FVB = "";
			FVd3.FV = FVd3.FVB = "";
			FVd4.FV = FVd4.FVB = "";
			vScrollSet1.Visible = false;
			// PerformClick runs cmd_RefreshChart_Firm_Click, so the redraw takes the same path as
			// a user pressing that button.
			cmd_RefreshChart_Firm.PerformClick();
		}
		/// <summary>
		/// If the earlier simulator form has been disposed, a new frm_Sim is created, so the
		/// handler never calls Show on a disposed form.
		/// </summary>
		private void menuModeSim_Click(object sender, System.EventArgs e)
		{
			if (frmSim.IsDisposed == true)
			{
				frmSim = new frm_Sim();
			}
			frmSim.MdiParent = this.ParentForm;
			frmSim.TopMost = true;

			// For any other KEY_Position the form is set up but not shown.
			if (vtcm.KEY_Position == "OUT") frmSim.Show();
		}
		private void cmdModeReadIn_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Text example: with logTicker 120, logTicker2 100 and speed 25, the label reads "T: 120
		/// D: 20 S: 25".
		/// </summary>
		private void setTickerDisplay()
		{
			lbl_TickerDisplay.Text = "T: " + logTicker.ToString() + " D: " + (logTicker - logTicker2).ToString() + " S: " + nLogReadSpeed;
		}
		private void timerLogTicker_Tick(object sender, System.EventArgs e)
		{
			//Need to check if serial port has data to read and to display, 
			//otherwise the comms can get decoupled.
			if (LogWriting() == true)
			{
				// While a log is being written, a tick with an empty serial receive buffer returns
				// before counting. The counter therefore advances only while bytes are waiting.
				if (_serialPort.BytesToRead == 0)
				{
					return;
				}
			}

			logTicker++;
			if ((LogWriting() == true) && (LogReading() == false))
			{
				// Only while writing and not reading is a synthetic tick, for example
				// "TICK=57;\r", passed through the normal message path.
				ProcessMessage("TICK=" + logTicker + ";\r");
			}
			setTickerDisplay();
			// With auto rate on and logTicker2 still 0, the speed is reset to 25.
			if ((cbAutoRate.Checked == true) && (logTicker2 == 0))
			{
				nLogReadSpeed = 25;
			}
			else
			{
				// Delta is the gap between the two counters. A growing gap lowers the speed by 1,
				// never below 2. A shrinking gap raises it by 1 with no upper bound. For example,
				// last 5, delta 7 and speed 10 gives speed 9 and last 7.
				logTickerDelta = logTicker - logTicker2;
				if ((logTickerDelta != logTickerDeltaLast) && ((logTicker2 > 0) && (cbAutoRate.Checked == true)))
				{
					if ((logTickerDelta > logTickerDeltaLast))
					{
						// At speed 2 logTickerDeltaLast is not updated, so later growing deltas
						// keep comparing against the older value.
						if ((nLogReadSpeed > 2))
						{
							nLogReadSpeed--;
							logTickerDeltaLast = logTickerDelta;
						}
					}
					if ((logTickerDelta < logTickerDeltaLast))
					{
						nLogReadSpeed++;
						logTickerDeltaLast = logTickerDelta;
					}
				}
			}

			// gdRpm.nGraph selects the panel: 0 repaints panelVtcmGraph, and any other value
			// repaints panelVtcmGraph1.
			if (gdRpm.nGraph == 0)
			{
				panelVtcmGraph.Refresh();
			}
			else
			{
				panelVtcmGraph1.Refresh();
			}
		}
		/// <summary>
		/// Builds one comma-separated record, "_name,desc,1,mph,rpm,gra,gas,;\r". It starts with an
		/// underscore and ends with a trailing comma before the semicolon and carriage return.
		/// </summary>
		private string RunData()
		{
			string sData = "_" + WriteLogDisplayName + "," + vtcm.__MODE_DESC + ",1," + vtcm.__MPH + ",";
			sData += vtcm.__RPM + "," + vtcm.GRA + "," + vtcm.PEDAL_GAS + ",";
			return sData + ";\r";
		}
		private void tab_VTCM_Graph_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-clicking the graph tab saves a picture through TakeVtcmGraphPicture.
			TakeVtcmGraphPicture();
		}
		private void ControlValueChanged(object sender, System.EventArgs e)
		{
			// Shows the sender's ToString text, which for a control usually includes its type and
			// text.
			MessageBox.Show(sender.ToString());
		}
		private void nud_PreRPM_ValueChanged(object sender, System.EventArgs e)
		{
		}
		private void panelVtcmGraph_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void panelVtcmGraph1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		/// <summary>
		/// Computes a value from GetPct over 0..__RPM_MAX, doubled, every 20 ms. The loop never
		/// exits, so it must run on its own thread, or the calling thread, including the UI thread,
		/// blocks forever.
		/// </summary>
		private void RPMSound()
		{
			while (true)
			{
				uint nFreq = Convert.ToUInt32(GetPct(0, vtcm.__RPM_MAX, vtcm.__RPM) * 2);
				Thread.Sleep(20);
			}
		}
		private void panelMonitor_MPH_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Double-click paints the panel with RGB 255, 238, 34.
			panelMonitor_MPH.BackColor = Color.FromArgb(255, 238, 34);
		}
		private void lbl_panelMonitor_MPH_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lbl_panelMonitor_MPH.BackColor = Color.FromArgb(255, 238, 34);
		}
		private void menuLogsReadIn_Again_Click(object sender, System.EventArgs e)
		{
			// The stored name is shown even when empty. Graphs are reset before LogReadClick reads
			// the same file again.
			MessageBox.Show(StreamInFileNameLast);
			if (StreamInFileNameLast.Length > 0)
			{
				StreamInFileName = StreamInFileNameLast;
				ResetGraphs();
				LogReadClick();
			}
		}
		private void tbRAMP_0_Scroll(object sender, System.EventArgs e)
		{
			switch (((Control)(sender)).Name)
			{
				case "tbRAMP_0":
					// Shows which ramp bar raised the event, by control name.
					MessageBox.Show("tbRAMP_0");
					break;

				case "tbRAMP_1":
					MessageBox.Show("tbRAMP_1");
					break;
			}
		}
		private void tb_US_RPM_1_2_Validated(object sender, System.EventArgs e)
		{
		}
		private void tb_US_RPM_1_2_ValueChanged(object sender, System.EventArgs e)
		{
			// Shows a fixed message each time the value changes.
			MessageBox.Show("Test");
		}
		private void panelMonitorBarClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Shows the click position relative to the clicked control.
			MessageBox.Show(e.Location.ToString());
		}
		/// <summary>
		/// Only rbSetS_DS_PCT_BRK turns the brake on. Every other radio turns it off.
		/// vtcm.PEDAL_BRAKE is kept matching the command sent.
		/// </summary>
		private void rbSetType_Click(object sender, System.EventArgs e)
		{
                switch (((Control)(sender)).Name)
                {
                    case "rbSetS_DS_PCT_BRK":
                        vtcm.PEDAL_BRAKE = "ON";
                        sendMessage("BRK=ON");
                        break;

                    case "rbSetS_KD_PCT":
                        vtcm.PEDAL_BRAKE = "OFF";
                        sendMessage("BRK=OFF");
                        break;

                    default:
                        vtcm.PEDAL_BRAKE = "OFF";
                        sendMessage("BRK=OFF");
                        break;
                }
                // After the brake state is set, control attributes are applied first, then the S
                // and F values are reloaded, all with false.
                SetMODEControlAttributes(false);
                SetS_MODEControlValues(false);
                SetF_MODEControlValues(false);
		}
		private void tbData_DoubleClick(object sender, System.EventArgs e)
		{

		}
		private void menuSendTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Reacts only to Enter, character 13. Other keys pass through unchanged.
			if ((System.Convert.ToInt32(e.KeyChar) == System.Convert.ToInt32(13)))
			{
				// The case-insensitive FV= check clears the list before sending, as the firmness
				// refresh does in test mode.
				if (menuSendTextBox1.Text.ToUpper().StartsWith("FV="))
				{
					ClearList();
				}
				sendMessage(menuSendTextBox1.Text);
				// Marking the key handled stops the Enter character from reaching the text box.
				e.Handled = true;
			}
		}
		private void cmdColorMode_Click(object sender, System.EventArgs e)
		{
            // Takes the mode from the Tag of a Button or MenuItem sender. For any other sender,
            // the last value set, for example by MouseEnter, is kept.
            if (sender is Button)
            {
                Button sndr = (Button)sender;
                sColorMode = sndr.Tag.ToString();
            }
            else
            {   
                if (sender is MenuItem)
                {
                    MenuItem sndr = (MenuItem)sender;
                    sColorMode = sndr.Tag.ToString();
                }
                
            }
            
                ColorDialog colorDlg = new ColorDialog();
			
            // Sends the fourth character of sColorMode. The Tag must be at least four characters
            // long, or Substring throws. A Tag of "abcX" sends "RGBMODE=X".
            sendMessage("RGBMODE="+sColorMode.Substring(3, 1));
			

            // Mode number 0 only closes the color form.
            if ((vtcm.__MODE_NBR == 0))
			{
				frmColor.Close();
			}
			else
			{
				// Close disposes a modeless form, so the check below then creates a fresh
				// frm_Color, and each click reopens it anew.
				if ((frmColor.IsDisposed == false))
				{
					frmColor.Close();
				}

				if ((frmColor.IsDisposed == true))
				{
					frmColor = new frm_Color();
				}
				frmColor.MdiParent = this.ParentForm;
				frmColor.TopMost = true;

				frmColor.Show();
			}
		}
		private void cmdColorMode_MouseEnter(object sender, System.EventArgs e)
		{
			// Hovering stores the button's Tag in advance. The cast assumes this handler is
			// attached only to Buttons.
			Button sndr = (Button)sender;
			sColorMode = sndr.Tag.ToString();
		}
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			// Keeps both labels 10 pixels below the top of the status strip.
			lbl_Status2.Top = lbl_TickerDisplay.Top = statusStrip.Top + 10;
		}
		private void tabPage1_DoubleClick(object sender, System.EventArgs e)
		{

			// Shows USF_MIN from both mdSave and mdChart, then writes chart1 as a BMP to the path
			// built by GetDeskTopPath.
			MessageBox.Show(mdSave.USF_MIN + ": " + mdChart.USF_MIN);
            string sData = GetDeskTopPath("FirmGraph", ".bmp", true);
            chart1.SaveImage(sData, ChartImageFormat.Bmp);
		}
		private void rbFClick(object sender, System.EventArgs e)
		{
			// Changing the gear radio hides the bias scroll bar before redrawing.
			vScrollSet1.Visible = false;
			cmd_RefreshChart_Firm.PerformClick();
		}
		private void cmd_RefreshChart_Firm_Click(object sender, System.EventArgs e)
		{
            string sData = "Firmness Curve";
			string sCmd = "FV=";
			// Gear radios set both the command digit and iGearNbr. For example, rbF3 gives "FV=3"
			// and 3. With none checked the command stays "FV=" and the number 0.
			int iGearNbr = 0;
			if ((rbF1.Checked == true))
			{
				sCmd += "1";
				sData += " ( 1st Gear )";
				iGearNbr = 1;
			}
			if ((rbF2.Checked == true))
			{
				sCmd += "2";
				sData += " ( 2nd Gear )";
				iGearNbr = 2;
			}
			if ((rbF3.Checked == true))
			{
				sCmd += "3";
				sData += " ( 3rd Gear )";
				iGearNbr = 3;
			}
			if ((rbF4.Checked == true))
			{
				sCmd += "4";
				sData += " ( 4th-5th Gears )";
      iGearNbr = 4;
			}
			if ((rbF_Ramp.Checked == true))
			{
				// Ramp mode draws only the ramp chart and sends no command.
				SetFirmChartRamp();
				chart1.ChartAreas[0].AxisY.Title = "<-- Shift Target Ramp -->";
			}
			else
			{
				chart1.ChartAreas[0].AxisY.Title = "<-- Firmness Applied -->";
				if (cb_mbedTest.Checked == true)
				{
					// In test mode the command is sent after the list is cleared. Otherwise the
					// chart is drawn locally.
					ClearList();
					sendMessage(sCmd);
				}
				else
				{
					// Draws series 1 to 4 and passes true only for the selected gear. With
					// iGearNbr 0, every series gets false.
					for (var ii = 1; ii < 5; ii++)
					{
						SetFirmChartSeries(ii, iGearNbr == ii, false);
					}
				}
			}
		}
		private void chart1_DoubleClick(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DataVisualization.Charting.Chart chtCntrl = (System.Windows.Forms.DataVisualization.Charting.Chart)(sender);
            // A pending marker type is cleared first. Zoom is reset only when no marker type is
            // set.
            if (sMarkerType.Length > 0)
            {
                sMarkerType = "";
            }
            else
            {
                // ZoomReset with no argument undoes one zoom level per call, so the loops repeat
                // until every level is gone.
                while (chtCntrl.ChartAreas[0].AxisX.ScaleView.IsZoomed)
                    chtCntrl.ChartAreas[0].AxisX.ScaleView.ZoomReset();

                while (chtCntrl.ChartAreas[0].AxisY.ScaleView.IsZoomed)
                    chtCntrl.ChartAreas[0].AxisY.ScaleView.ZoomReset();
            }
        }
		private void chart1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            
            XYStart="";
            Chart chtCntrl = (Chart)(sender);
            // Hitting a data point turns off rubber-band selection, so a drag moves the marker
            // instead of zooming. A miss turns selection back on.
            HitTestResult ht = chtCntrl.HitTest(e.X, e.Y, ChartElementType.DataPoint);
            bool cliked = ht.ChartElementType == ChartElementType.DataPoint;

            chtCntrl.ChartAreas[0].CursorX.IsUserSelectionEnabled = !cliked;
            chtCntrl.ChartAreas[0].CursorY.IsUserSelectionEnabled = !cliked;

            if (cliked)
            {
                DataPoint dp = ht.Series.Points[ht.PointIndex];
                if (dp.Tag != null)
                {
                    if (Str.FixNullStr(dp.Tag.ToString()).Length > 0)
                    {
                        // The point's Tag carries the keys I=, S=, T= and A=, each ended by a
                        // semicolon. These fill the shared marker fields used by MouseMove and
                        // MouseUp.
                        iMarkerIndx = Str.GetAssignVal_Int(dp.Tag.ToString(), "I=", ";", 99, 0);
                        iMarkerSeries = Str.GetAssignVal_Int(dp.Tag.ToString(), "S=", ";", 99, 0);
                        sMarkerType = Str.GetAssignVal(dp.Tag.ToString(), "T=", false, ";");
                        sMarkerAction = Str.GetAssignVal(dp.Tag.ToString(), "A=", false, ";");
                        XYStart = dp.ToString();
                        // Set for any tagged point, whatever its type. Only FIRM markers are acted
                        // on and cleared later.
                        bClikedOnTarget = true;
                        VScrollBar vsCntrl = vScrollSet1;
						if (vsCntrl.Visible == true)
						{
							vsCntrl.Visible = false;
						}

                        if (sMarkerAction == "USFB" || sMarkerAction == "RAMP")
                        {
                            string sCtlValue="";
                            if (sMarkerAction == "USFB")
                            {
                                // Both USFB and RAMP use a scroll range of -300 to 300. USFB reads
                                // bias entry iMarkerSeries from USFR1_BIAS, USFR2_BIAS or
                                // USFR3_BIAS by marker index. RAMP reads RAMP_BIAS only for index
                                // 1.
                                vsCntrl.Maximum = 300;
                                vsCntrl.Minimum = -300;
                                switch (iMarkerIndx )
                                {
                                    case 0: sCtlValue = Str.GetAssignValByIndex(mdSave.USFR1_BIAS, "[", "]", iMarkerSeries); break;
                                    case 1: sCtlValue = Str.GetAssignValByIndex(mdSave.USFR2_BIAS, "[", "]", iMarkerSeries); break;
                                    case 2: sCtlValue = Str.GetAssignValByIndex(mdSave.USFR3_BIAS, "[", "]", iMarkerSeries); break;
                                }
                            }
                            if (sMarkerAction == "RAMP")
                            {
                                vsCntrl.Maximum = 300;
                                vsCntrl.Minimum = -300;
                                switch (iMarkerIndx)
                                {
                                    case 1: sCtlValue = mdSave.RAMP_BIAS; break;
                                    // "XX" is non-numeric, so the check below hides the scroll bar
                                    // and returns.
                                    default: sCtlValue = "XX"; break;
                                }
                            }

                            if (!strIsNumber(sCtlValue))
                            {
                                vScrollSet1.Visible = false;
                                return;
                            }

                            double nCtlValue;
                            // Convert.ToDecimal parses with the current culture before the value
                            // is narrowed to float.
                            nCtlValue = (float)Convert.ToDecimal(sCtlValue);
                           
                            // Scroll position is the value times -10. For example, 2.5 gives -25.
                            // A value of 40 gives -400, which is out of range, so Value is left
                            // unchanged.
                            int nScrollPos = (int)(-1 * nCtlValue * 10);
                            if ((nScrollPos <= vsCntrl.Maximum) && (nScrollPos >= vsCntrl.Minimum))
                            {
                                vsCntrl.Value = nScrollPos;
                            }

                            // Only a right click shows the scroll bar near the cursor and copies
                            // the point's Tag into it. Every other path falls through and hides
                            // the bar.
                            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                            {


                                Point pt = tab_SettingsChart.PointToScreen(e.Location);
                                    vScrollSet1.Top = e.Y + vScrollSet1.Height / 3;
                                    vScrollSet1.Left = e.X + vScrollSet1.Width * 2;

                                vScrollSet1.Tag = dp.Tag;
                                vScrollSet1.Visible = true;
                                return;
                            }
                        }
                    }
                }
            }

            vScrollSet1.Visible = false;
		}

		private void chart1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            Chart chtCntrl = (Chart)(sender);
            // LocationInChart maps pixels to axis values. The label text looks like "{X=12.3,
            // Y=4.5}".
            PointD pp = LocationInChart(chtCntrl.ChartAreas[0], e.X, e.Y);
            XYEnd = "{X=" + string.Format("{0:0.#}", pp.X) + ", Y=" + string.Format("{0:0.#}", pp.Y) + "}";
            lblCoords.Text = XYEnd;

            if (bClikedOnTarget)
            {
                if (sMarkerType == "FIRM")
                {
                    
                    // A left release on a FIRM marker commits the drag. X is rounded to a whole
                    // number, so 1234.56 becomes "1235", and written into USFR1, USFR2 or USFR3. Y
                    // keeps one decimal, so 42.37 becomes "42.4", and is written into USF_MIN,
                    // USF_MID or USF_MAX. Both use slot GetRbIndex() and pass the key prefix,
                    // which MouseMove leaves empty.
                    if (e.Button == System.Windows.Forms.MouseButtons.Left)
                    {
						switch (iMarkerIndx)
						{
							case 0:
								mdSave.USFR1 = UpdateIndexValue(mdSave.USFR1, string.Format("{0:0}", pp.X), GetRbIndex(), "USFR1=");
								mdSave.USF_MIN = UpdateIndexValue(mdSave.USF_MIN, string.Format("{0:0.#}", pp.Y), GetRbIndex(), "USF_MIN=");
								break;
							case 1:
								mdSave.USFR2 = UpdateIndexValue(mdSave.USFR2, string.Format("{0:0}", pp.X), GetRbIndex(), "USFR2=");
								mdSave.USF_MID = UpdateIndexValue(mdSave.USF_MID, string.Format("{0:0.#}", pp.Y), GetRbIndex(), "USF_MID=");
								break;
							case 2:
								mdSave.USFR3 = UpdateIndexValue(mdSave.USFR3, string.Format("{0:0}", pp.X), GetRbIndex(), "USFR3=");
								mdSave.USF_MAX = UpdateIndexValue(mdSave.USF_MAX, string.Format("{0:0.#}", pp.Y), GetRbIndex(), "USF_MAX=");
								break;
						}
                    }
                    // Selection and marker state are reset only for FIRM markers, and for either
                    // button. Other marker types keep bClikedOnTarget set.
                    chtCntrl.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                    chtCntrl.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
                    bClikedOnTarget = false;
                    iMarkerIndx = 0;
                    iMarkerSeries = 0;
                    sMarkerType = "";
                }
            }
		}
		private void chart1_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		private void chart1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            // Right-button moves are ignored, so a right-click scroll bar stays where MouseDown
            // placed it.
            if ((e.Button == System.Windows.Forms.MouseButtons.Right))
            {
                return;
            }

            Chart chtCntrl = (Chart)(sender);
            chtCntrl.Focus();
            PointD pp = LocationInChart(chtCntrl.ChartAreas[0], e.X, e.Y);
            XYEnd = "{X=" + string.Format("{0:0.#}", pp.X) + ", Y=" + string.Format("{0:0.#}", pp.Y) + "}";
            lblCoords.Text = XYEnd;

            // During a left-button drag of a FIRM marker, the same fields as in MouseUp are
            // rewritten live with an empty key prefix. A marker index outside 0..2 changes
            // nothing.
            if (bClikedOnTarget && sMarkerType == "FIRM")
            {
				if ((e.Button == System.Windows.Forms.MouseButtons.Left))
				{
					if (vScrollSet1.Visible == true)
					{
						vScrollSet1.Top = e.Y + vScrollSet1.Height/3;
						vScrollSet1.Left = e.X + vScrollSet1.Width*2;
					}
					switch (iMarkerIndx)
					{
						case 0:
							mdSave.USFR1 = UpdateIndexValue(mdSave.USFR1, string.Format("{0:0}", pp.X), GetRbIndex(), "");
							mdSave.USF_MIN = UpdateIndexValue(mdSave.USF_MIN, string.Format("{0:0.#}", pp.Y), GetRbIndex(), "");
							break;
						case 1:
							mdSave.USFR2 = UpdateIndexValue(mdSave.USFR2, string.Format("{0:0}", pp.X), GetRbIndex(), "");
							mdSave.USF_MID = UpdateIndexValue(mdSave.USF_MID, string.Format("{0:0.#}", pp.Y), GetRbIndex(), "");
							break;
						case 2:
							mdSave.USFR3 = UpdateIndexValue(mdSave.USFR3, string.Format("{0:0}", pp.X), GetRbIndex(), "");
							mdSave.USF_MAX = UpdateIndexValue(mdSave.USF_MAX, string.Format("{0:0.#}", pp.Y), GetRbIndex(), "");
							break;
					}



				}

            }
		}
		private void menuSave_Click(object sender, System.EventArgs e)
		{
			// Com and mode settings are both written before CONFIG_REFRESH is sent.
			SetIniDataCom(false);
			SetIniDataMode(false);
			sendMessage("CONFIG_REFRESH");
		}
		private void menuCancel_Click(object sender, System.EventArgs e)
		{
			// Reloads both setting groups with true, closes an open color form, then sends
			// CONFIG_REFRESH.
			GetIniDataCom(true);
			GetIniDataMode(true);
			if ((frmColor.IsDisposed == false))
			{
				frmColor.Close();
			}
			sendMessage("CONFIG_REFRESH");
		}

		/// <summary>
		/// Binding Format handler. For a string target, cevent.Value must be a boxed decimal or the
		/// cast throws. The "c" format follows the current culture.
		/// </summary>
		private void DecimalToCurrencyString(object sender, System.Windows.Forms.ConvertEventArgs cevent)
		{

			// The method converts only to string type. Test this using the DesiredType.
			if (cevent.DesiredType != typeof(string)) return;

			// Use the ToString method to format the value as currency ("C").
			cevent.Value = ((decimal)cevent.Value).ToString("c");
		}

		private void CurrencyStringToDecimal(object sender, System.Windows.Forms.ConvertEventArgs cevent)
		{
			if (cevent.DesiredType != typeof(decimal))
			{
				return;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Shows the name of the user running the process.
			System.Windows.Forms.MessageBox.Show(System.Environment.UserName);
		}

		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{

		}

        private void vScrollSet1_VisibleChanged(object sender, EventArgs e)
        {

        }
	}
}
