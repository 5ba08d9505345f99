/*
 * Draws the per-gear speed bars, converts gear text to numbers and back, and records and replays
 * logs for the MainForm. Recording and playback are each switched by a command string that also
 * serves as the mode flag. While recording, ProcessLogOut appends the text box contents to a file
 * through Add2Log. Playback runs on a background thread that feeds each file line to
 * ProcessMessage, pausing nLogReadSpeed milliseconds between lines. Both modes share logTicker,
 * timerLogTicker and vtcm.__RPM, and reset them when they stop.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Xml.XPath;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace VTCM_Manager
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Paints one column. Index 0 draws the speed marker. Any other index draws a band whose
		/// upper bound is data[Index - 1] and lower bound is data[Index + 2], both scaled against
		/// nMonitorScale.
		/// </summary>
		void VTCMGraphBar(Graphics g, int nPH, int nPW, int[] data, int Index)
		{
			g.FillRectangle(Brushes.Black, 0, 0, nPW, nPH);

			int nMax = nMonitorScale;
			int xOut = 20;
			// Keeps a 20-pixel strip at the bottom, so every scaled height below uses the reduced
			// nPH.
			nPH = nPH - xOut;

			// Together with pOffset this centres the bar: nPW = 100 gives Pw = 70 and pOffset =
			// 15.
			int Pw = (int)(nPW * 0.70);

            // Bar height is the speed share of nMonitorScale mapped onto the drawable
            // height; screen y grows downward, so it is negated and then offset by nPH to give the
            // top edge.
            int tHeight = -GetPctValue(0, nPH, GetPct(0, nMax, data[(int)COUNTERS.MPH]));
			tHeight = tHeight + nPH;
			float lw = 4;

			if (Index == 0)
			{
				// Index 0 is the speed column; its marker and label are drawn only for
				// values under three digits or below 100.
				if (data[(int)COUNTERS.MPH].ToString().Length < 3)
				{
					g.DrawLine(new Pen(Color.White, 3), (int)(nPW * 0.75), tHeight, nPW, tHeight);
				}
				if (data[(int)COUNTERS.MPH] < 100)
				{
					g.DrawString(data[(int)COUNTERS.MPH].ToString(),
					new Font("Arial", 36), Brushes.White, 0, tHeight - 30);
				}
			}
			else
			{
				int nMax1 = 0;
				if (Index > 0) { nMax1 = data[Index - 1]; }
				int nMin1 = 0;
				if (Index > 0) { nMin1 = data[Index + 2]; }
				// A band with both bounds zero is skipped and leaves only the black background.
				if (nMax1 == 0 && nMin1 == 0) { return; }

				int nGear = data[(int)COUNTERS.GEAR];
				int nTCC = data[(int)COUNTERS.TCC];

				// The band for Index 1 always starts at zero, whatever data[3] holds.
				if (Index == 1) { nMin1 = 0; }
				// For Index 5, a nonzero lower bound stretches the top of the band to the full
				// scale.
				if( Index == 5 && nMin1 > 0 ) { nMax1 = nMax; }
				int ChartPw = nMax1 - nMin1;
				int cPct = GetPctValue(0, nPH, GetPct(0, nMax, ChartPw));
                int minPct = GetPctValue(0, nPH, GetPct(0, nMax, nMin1));
                int spc = GetPctValue(0, nPH, GetPct(0, nMax, ChartPw));
				int pOffset = (nPW - Pw) / 2;
				// The top edge is the drawable height minus the band height minus the lower-bound
				// offset, so the band spans nMin1 to nMax1 in downward screen coordinates.
				int tp = (nPH - cPct) - minPct;

				int bt = nPH + 2;

				// The orange line marks the current speed across the whole width of every gear
				// column.
				g.DrawLine(new Pen(Color.Orange, 3), 0, tHeight, nPW, tHeight);
				int nt = 0;
				// The gear test comes before the nTCC test, so when both match the same index the
				// orange gear style is used.
				if (Index == nGear)
				{
                    nt = tp + 10;
                    if (Index == 1) { nt = (tp + 10); }
					g.FillRectangle(Brushes.Orange, pOffset, tp, Pw, cPct);
					g.DrawString((nGear.ToString() + vtcm.TCC),
					new Font("Arial", 30), Brushes.Black, (int)(nPW * 0.20), nt);
				}
				else if (Index == nTCC)
				{
                    nt = tp + 10;
                    if (Index == 1) { nt = (tp + 10); }
					g.FillRectangle(Brushes.Yellow, pOffset, tp, Pw, cPct);
					g.DrawString(nTCC.ToString(),
					new Font("Arial", 30), Brushes.Black, (int)(nPW * 0.30), nt);
				}
				else
				{
					g.FillRectangle(Brushes.DimGray, pOffset, tp, Pw, cPct);
				}
				// Columns 1 to 4 get a red upper edge labelled with nMax1.
				if (Index > 0 && Index < 5)
				{ // TCC lines
					g.FillRectangle(Brushes.Red, pOffset, tp, Pw, lw);
					g.DrawString(nMax1.ToString(),
					new Font("Arial", 24), Brushes.Yellow, (int)(nPW * 0.25), (tp - 40));
				}
				// The green lower edge at tp + spc is labelled with nMin1 and is skipped for Index
				// 1, whose lower bound is forced to zero.
				if (Index > 1)
				{
					g.FillRectangle(Brushes.LimeGreen, pOffset, tp + spc, Pw, lw);
					g.DrawString(nMin1.ToString(),
					new Font("Arial", 24), Brushes.Yellow, (int)(nPW * 0.25), (tp + spc + 8));
				}
			}
		}

        void FirmnessCurvesGraph(Graphics g, int nPH, int nPW)
        {
        }

		int Checked2Int(bool bChecked)
		{
			int nRtrn = 0;
			if (bChecked) { nRtrn = 1; }
			return (nRtrn);
		}

		/// <summary>
		/// A numeric string converts directly and "D" maps to 6. Anything else returns 0.
		/// </summary>
		int GearNumber(string sGear)
		{
			int tGear = 0; // 1 2 3 4 5 D
			if (strIsNumber(sGear)) { tGear = Convert.ToInt32(sGear); }
			if (tGear == 0 && sGear == "D") { tGear = 6; }
			return (tGear);
		}

		/// <summary>
		/// Reverses GearNumber for 1 to 6; any other value shows vtcm.GRA.
		/// </summary>
		string GearDisplay(int iGear)
		{
			string tGear = vtcm.GRA;
			switch (iGear)
			{
				case 1: tGear = "1"; break;
				case 2: tGear = "2"; break;
				case 3: tGear = "3"; break;
				case 4: tGear = "4"; break;
				case 5: tGear = "5"; break;
				case 6: tGear = "D"; break;
			}
			return (tGear);
		}

		// *************************************************************
		// * LOG FUNCTIONS
		// *************************************************************
		void Log_Initialization()
		{
			// The thread is created but not started, so ReadFileThr is never null when
			// LogReadClick checks IsAlive.
			ReadFileThr = new Thread(ReadFileIn);

			string tData = mgrIni.IniReadValue("GENERAL", "LOG_READ_SPEED");
			// A non-numeric INI value leaves nLogReadSpeed unchanged.
			if (strIsNumber(tData)) { nLogReadSpeed = Convert.ToInt32(tData); }
		}

		protected void LogWriteClick()
		{
			// The command text must match the exact strings tested by IsLogWriting, LogWriting and
			// ProcessLogOut.
			if (sLogWriteCommand == "Log Write ( Start )")
			{
				sendMessage("flush"); // will clear the current save buffer out
				sLogWriteCommand = "Log Write ( Stop )";
				LogRunFileName = GetDeskTopPath("vtcmLog", ".txt", true);
                logTicker = 0;
                timerLogTicker.Enabled = true;
			}
			else
			{
				sLogWriteCommand = "Log Write ( Start )";
				// Writes the text box one last time before the file name is cleared, because
				// Add2Log does nothing once the name is empty.
				Add2Log(tbData.Text);
				Thread.Sleep(10);
				LogRunFileName = "";
                vtcm.__RPM = 0;
                logTicker = 0;
                timerLogTicker.Enabled = false;
			}
		}

		protected void ProcessLogOut()
		{
			if (sLogWriteCommand == "Log Write ( Stop )") { Add2Log(tbData.Text); }
		}

		private void Add2Log(string sText)
		{
			// An empty name means recording is off. The file is opened and closed on every call.
			// WriteLine adds its own terminator after the explicit "\r\n", so each entry is
			// followed by a blank line.
			if (LogRunFileName.Length > 0)
			{
				StreamWriter sw;
				if (!File.Exists(LogRunFileName))
				{
					sw = new StreamWriter(LogRunFileName);
				}
				else
				{
					sw = File.AppendText(LogRunFileName);
				}
				sw.WriteLine(sText + "\r\n");
				sw.Close();
			}
		}

		public bool IsLogReading() { return (sLogReadCommand == "Log Read ( Stop )"); }

		public bool IsLogWriting() { return (sLogWriteCommand == "Log Write ( Stop )"); }
        
		private void ClearList()
		{
			RowCount = 0;
			tbData.Clear();
		}

		private void cmd_Clear_Click(object sender, System.EventArgs e) { ClearList(); }

		public static void trmain()
		{
			for (int i = 0; i < 10; i++)
			{
				System.Threading.Thread.Sleep(1000);
				Console.WriteLine(i);
			}
		}

		public bool LogWriting() { return (sLogWriteCommand == "Log Write ( Stop )"); }

		public bool LogReading() { return (sLogReadCommand == "Log Read ( Stop )"); }

		private void LogReadClick()
		{
			if (sLogReadCommand == "Log Read ( Start )")
			{
				// A file name left from an earlier read is reused; the dialog opens only when the
				// name is empty.
				if (StreamInFileName.Length == 0)
				{
					openFD.Title = "Select Run File...";
					openFD.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
					openFD.FileName = "";
					openFD.Filter = "TXT|*.txt";
					if (openFD.ShowDialog() == DialogResult.Cancel) { return; }
					StreamInFileName = openFD.FileName;
				}
				if (!File.Exists(StreamInFileName))
				{
					MessageBox.Show("The File To Read In Does Not Exist!  Please Verify File...\n\n" + StreamInFileName);
				}
				else
				{
                    ResetGraphs();
					sLogReadCommand = "Log Read ( Stop )";
					// A new Thread is created for every start because a finished thread cannot be
					// restarted.
					ReadFileThr = new Thread(ReadFileIn);
					ReadFileThr.Start();
                    logTicker = 0;
                    logTicker2 = 0;
                    timerLogTicker.Enabled = true;
				}
			}
			else
			{
				sLogReadCommand = "Log Read ( Start )";
				// Aborting the reader still runs its finally block, which resets the same state
				// again.
				if (ReadFileThr.IsAlive) { ReadFileThr.Abort(); }
				logTicker = 0;
				logTicker2 = 0;
                timerLogTicker.Enabled = false;
				vtcm.__RPM = 0;
            }
		}

		protected void ReadFileIn()
		{
			String FileName = StreamInFileName;
			if (!File.Exists(FileName)) { MessageBox.Show("The File To Read In Does Not Exist!  Please Verify File...\n\n" + FileName); return; }
			StreamInFileNameLast = StreamInFileName;

			string sLine;
			StreamReader sr = null;
			try
			{
				sr = new StreamReader(FileName);
				// LogReading is rechecked for every line, so a stop request ends the loop after
				// the current sleep.
				while ((sLine = sr.ReadLine()) != null && LogReading())
				{
					Thread.Sleep(nLogReadSpeed);
					// Puts back a carriage return, since ReadLine strips line terminators.
					sLine = sLine + "\r";
					ProcessMessage(sLine);
				}
			}
			finally
			{
				// Runs on end of file, on an exception or on an abort. It resets playback state
				// and saves the current read speed to the INI.
				sLogReadCommand = "Log Read ( Start )";
				if (sr != null) sr.Close();
                logTicker = 0;
                logTicker2 = 0;
                timerLogTicker.Enabled = false;
                vtcm.__RPM = 0;
                
                mgrIni.IniWriteValue("GENERAL", "LOG_READ_SPEED", nLogReadSpeed.ToString());
			}
		}

		private void tbData_AppendText(string newText)
		{
			// Calls from other threads, such as the reader, are marshalled to the text box's
			// thread through Invoke.
			if (this.tbData.InvokeRequired)
			{
				updateTextBoxTextDelegate d = new updateTextBoxTextDelegate(tbData_AppendText);
				this.tbData.Invoke(d, new object[] { newText });
			}
			else
			{
				this.tbData.AppendText(newText);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
