using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace VTCM_Manager
{
    public partial class MainForm : Form
    {

        #region MISC_STUFF
        public static bool bAllowSendMsg = true;

        public static SerialPort sp = new SerialPort();
        public static IniFile mgrIni = new IniFile("");
        public static IniFile comIni = new IniFile("");
        public static IniFile modeIni = new IniFile("");
        public static string sColorMode = "RGBM";
        public static string sRGBM = "";
        public static string sRGBS = "";
        public static string sRGBP = "";

        public static TextBox tb = new TextBox();
        public static VTCM_Properties vtcm = new VTCM_Properties();
        public static strings Str = new strings();

        /// <summary>
        /// Point that employs the double as base unit of measurement for both coordinates.
        /// </summary>
        private struct PointD
        {
            public double X;
            public double Y;

            public PointD(double X, double Y)
            {
                this.X = X;
                this.Y = Y;
            }
        }

        private delegate void Add2CanMsgListDelegate(string newText);

        /// <summary>
        /// Internal class holding a single CAN message
        /// </summary>
        private struct CanData
        {
            public bool doRefresh;
            public string MsgID;
            public int DL;
            public string data;

            public CanData(string sMsgID)
            {
                doRefresh = false;
                MsgID = sMsgID;
                DL = 0;
                data = null;
            }
        }

        /// <summary>
        /// Slots of the monitor data array read by the gear bars: MPH, the actual and the target gear
        /// </summary>
        private enum COUNTERS
        {
            MPH = 8,
            GEAR = 16,
            TCC = 17
        }

        private delegate int GetCanListIndexDelegate(string id);
        private delegate int GetCanListSelIndexDelegate(string id);

        /// <summary>
        /// Internal class for holding current RGB gear value
        /// </summary>
        private struct GraphData
        {
            public int nGraph;
            public int nMode;
            public string sSFRX;
            public string sSFTX;
            public string sGra;
            public int nYLast;
            public int nXLast;
            public int nY1;
            public int nX1;
            public int nXPoints;    // number of X points to display
        }

        /// <summary>
        /// Internal class of the collective data set to be downloaded from MBED
        /// </summary>
        private struct ComData
        {
            /// <summary>
            /// The max engine RPM
            /// </summary>
            public int RPM_MAX;
            /// <summary>
            /// The min engine RPM
            /// </summary>
            public int RPM_MIN;
            /// <summary>
            /// The max speed expressed as MPH
            /// </summary>
            public int MPH_MAX;
            /// <summary>
            /// The 1st gear range expressed as {0,0} - {1st Gear Max RPM, 1st Gear Max Speed}
            /// </summary>
            public string _1ST_GEAR;
            /// <summary>
            /// The 2nd gear range expressed as {1st Gear Max RPM, 1st Gear Max Speed} - {2nd Gear Max RPM, 2nd Gear Max Speed}
            /// </summary>
            public string _2ND_GEAR;
            /// <summary>
            /// The 3rd gear range expressed as {2nd Gear Max RPM, 2nd Gear Max Speed} - {3rd Gear Max RPM, 3rd Gear Max Speed}
            /// </summary>
            public string _3RD_GEAR;
            /// <summary>
            /// The 4th gear range expressed as {3rd Gear Max RPM, 3rd Gear Max Speed} - {4th Gear Max RPM, 4th Gear Max Speed}
            /// </summary>
            public string _4TH_GEAR;
            /// <summary>
            /// The 5th gear range expressed as {4th Gear Max RPM, 4th Gear Max Speed} - {5th Gear Max RPM, 5th Gear Max Speed}
            /// </summary>
            public string _5TH_GEAR;
            /// <summary>
            /// Used to calculate shift points based on vehicle set up
            /// </summary>
            public decimal REAR_GEAR;
            /// <summary>
            /// Used to calculate shift points based on vehicle set up
            /// </summary>
            public decimal TIRE_DIA;
            /// <summary>
            /// THe REV (RPM) value at which the VTCM will enter Mode 5 or Auto Engage mode in neutral
            /// </summary>
            public int AUTO_ENGAGE;
            /// <summary>
            /// The REV (RPM) value at which the VTCM will enter Mode 7 or Auto Engage mode above 5MPH
            /// </summary>
            public int FIRM_ENGAGE;
            /// <summary>
            /// The REV (RPM) value at which the VTCM will enter Mode 6 or Shift Override
            /// </summary>
            public int SHIFT_ENGAGE;
            /// <summary>
            /// The REV (RPM) value at which the VTCM will enter Mode 4 or Drive Firmness
            /// </summary>
            public int FIRM_DRIVE;
            /// <summary>
            /// The firmness (N/A at this time)
            /// </summary>
            public int PRD_FIRM;
            /// <summary>
            /// The actual engine RPM value recieved from the VTCM
            /// </summary>
            public int RPM_X;
        }

        /// <summary>
        /// Internal firmness data class stored as text buffers
        /// </summary>
        public struct FirmData
        {
            public string FV;
            public string FVB;
        }

        /// <summary>
        /// Internal class of the collective data set to be downloaded from MBED
        /// </summary>
        public struct ModeData
        {
            /// <summary>
            /// Used for Mode 2 maximum usf fill (RPM), in startup state
            /// </summary>
            public string US_RPM;
            /// <summary>
            /// Used in Mode 2 only - set the USF max pressure fill value in addition to the RAMP_START and RAMP_END for the startup curve
            /// </summary>
            public string RAMP;
            /// <summary>
            /// Used in Mode 2 only - range: 0 - RAMP_MID
            /// </summary>
            public string RAMP_START;
            /// <summary>
            /// Used in Mode 2 only - range: RAMP_MID - RPM Max
            /// </summary>
            public string RAMP_END;
            /// <summary>
            /// Sets the pressure fill curve characteristics for the ramp from 0 - RAMP_START
            /// </summary>
            public string RAMP_BIAS;
            /// <summary>
            /// Rise value for all USF calculations
            /// </summary>
            public string RISE;
            /// <summary>
            /// Fall value for the attack to usf calculations
            /// </summary>
            public string FLT;
            /// <summary>
            /// Desired g-force percentage guide displayed on the graph in each mode, Y-axis
            /// </summary>
            public string DS_PCT_MIN;
            /// <summary>
            /// Desired g-force percentage guide displayed on the graph in each mode, Y-axis
            /// </summary>
            public string DS_PCT_MAX;
            /// <summary>
            /// Desired g-force percentage guide displayed on the graph in each mode, Y-axis
            /// </summary>
            public string DS_PCT_BRK;
            /// <summary>
            /// The RGB gear values, M mode graph x axis
            /// </summary>
            public string RGBM;
            /// <summary>
            /// The RGB gear values, S mode graph x axis
            /// </summary>
            public string RGBS;
            /// <summary>
            /// The RGB gear values, P mode graph x axis
            /// </summary>
            public string RGBP;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USF_MIN;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USF_MID;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USF_MAX;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USFR1;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USFR2;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USFR3;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USFR1_BIAS;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USFR2_BIAS;
            /// <summary>
            /// The USF button minimum, mid and max firmness values
            /// </summary>
            public string USFR3_BIAS;
            /// <summary>
            /// The Drive Firmness bar current position
            /// </summary>
            public string DSF_PCT;
            /// <summary>
            /// The Mod Firmness bar current position.
            /// </summary>
            public string MOD_PCT;
        }

        private delegate void updateLabelTextDelegate(string newText);
        private delegate void updateTextBoxTextDelegate(string newText);
        #endregion

        // manage tuning scrollbar(s)
        private void vScrollSet1_ValueChanged(object sender, EventArgs e) {
            VScrollBar b = vScrollSet1;
            // Hidden scrollbar changes are ignored so programmatic value resets don't rewrite
            // settings.
            if (!b.Visible) {
                return;
            }
            string name = Str.GetAssignVal(b.Tag.ToString(), "A=", false, ";");
            string sLat = Str.GetAssignVal(b.Tag.ToString(), "T=", false, ";");
            int iRise = Str.GetAssignVal_Int(b.Tag.ToString(), "I=", ";", 99, 0);
            int iStage = Str.GetAssignVal_Int(b.Tag.ToString(), "S=", ";", 99, 0);
            double dTemp;

            // process USF Bias values
            if (name == "USFB") {
                // The scrollbar value maps to a non-positive bias in 0.1 steps, e.g. 25 becomes
                // -2.5, formatted to one decimal.
                dTemp = 0 - (0.1 * b.Value);
                // Rise 0..2 selects which USFR bias string gets the value at the current
                // radio-button index; other values change nothing.
                switch (iRise) {
                    case 0:
                        mdSave.USFR1_BIAS = UpdateIndexValue(mdSave.USFR1_BIAS, String.Format("{0:0.#}", dTemp), GetRbIndex(), "USFB1=");
                        break;

                    case 1:
                        mdSave.USFR2_BIAS = UpdateIndexValue(mdSave.USFR2_BIAS, String.Format("{0:0.#}", dTemp), GetRbIndex(), "USFB2=");
                        break;

                    case 2:
                        mdSave.USFR3_BIAS = UpdateIndexValue(mdSave.USFR3_BIAS, String.Format("{0:0.#}", dTemp), GetRbIndex(), "USFB3=");
                        break;

                    default:
                        break;
                }
            }

            // update the Startup ramp bias and graph - mode 2, stage 1
            if (name == "RAMP") {
                dTemp = 0 - (0.1 * b.Value);
                switch (iRise) {
                    case 1:
                        mdSave.RAMP_BIAS = UpdateValue(mdSave.RAMP_BIAS, String.Format("{0:0.#}", dTemp), "");
                        // The numeric box is only updated when the stored text parses, so a bad
                        // string never reaches Convert.ToDecimal.
                        if (strIsNumber(mdSave.RAMP_BIAS)) {
                            nud_RAMP_BIAS.Value = Convert.ToDecimal(mdSave.RAMP_BIAS);
                        }
                        // The firmness chart is redrawn only when the ramp view is the one
                        // selected.
                        if (rbF_Ramp.Checked) {
                            cmd_RefreshChart_Firm.PerformClick();
                        }
                        break;

                    default:
                        break;
                }

            }

        }// end func

        // init variables and controls
        private void AppFn_Initialization() {

        } //END FUNC


        // resize main form controls
        private void ResizeMainForm(double dSize) {
            // set appropriate height
            this.Height = (menuStrip1.Height + tabControl1.Top + tabControl1.Bottom + 10);
            this.Width = (tabControl1.Width + tabControl2.Width + (tabControl1.Left * 4));

            // set bottom status fields position
            lbl_Status2.Top = lbl_TickerDisplay.Top = (statusStrip.Top + 10);

        }// END FUNC


        // recursively resizes controls by the desired percentage, given by dSize
        private void ResizeControls(Control Page, Color clr, double dSize) {
            int t, l, h, w;

            // Position, size and font are scaled from current values, so repeated calls compound
            // the scale and int truncation can shrink controls by a pixel each time.
            foreach (Control C in Page.Controls) {
                // get control stats
                t = C.Top;
                l = C.Left;
                h = C.Height;
                w = C.Width;

                //set control stats
                C.Top = (int)(t * dSize);
                C.Left = (int)(l * dSize);
                C.Height = (int)(h * dSize);
                C.Width = (int)(w * dSize);

                // adjust the font size for this control
                C.Font = ChangeFontSize(C.Font, C.Font.Size * (float)dSize);

                // only process the nested controls for containers, like groupbox
                if (C is Label) {
                    continue;
                } else {
                    // controls like comboboxes may also be containers
                    if (C.Controls.Count > 0) {
                        ResizeControls(C, clr, dSize);
                    }
                }
            }
        }// END FUNC


        /// <summary>
        /// Accepts a Font, and returns it with a new size without changing any of it's other attributes.
        /// </summary>
        /// <param name="font">The font to change the size of without changing any other characteristics.</param>
        /// <param name="fontSize">The new size of the font in the font's applicable character units.</param>
        /// <returns>Returns a new font with the specified size, otherwise, if the new size equals the font's original size, it returns the original font without making a new copy.</returns>
        public static Font ChangeFontSize(Font font, Single fontSize) {
            if (font != null) {
                // A new Font is created only when the size differs; the old one is not disposed
                // here.
                if (font.Size != fontSize) {
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                }
            }

            return font;
        }// END FUNC


        // adj app size wholesale
        private void menuAppSizePlus_Click(object sender, EventArgs e)
        {
            // dAppSize changes in 5% steps; the controls are scaled from the size already applied
            // to it, then it is stored in the ini file.
            dAppSize += 0.05;
            adjustAppSize(dAppSize);
        }// end func

        // adj app size wholesale
        private void menuAppSizeMinus_Click(object sender, EventArgs e)
        {
            dAppSize -= 0.05;
            adjustAppSize(dAppSize);
        }// end func

        // make the adjustment
        private void adjustAppSize(double nAdj)
        {
            ResizeControls(this, Color.Red, nAdj / dAppliedSize);
            dAppliedSize = nAdj;
            // The form is sized from the already-resized tab controls; nAdj is not used for that.
            ResizeMainForm(nAdj + 0.01);
            // write file
            mgrIni.IniWriteValue("GENERAL", "APP_SIZE", nAdj.ToString());
        }// END FUNC

        // cleanup before closign
        private void CleanUp()
        {
            bConected2Mbed = false;
            LogRunFileName = "";
            // The reader thread is aborted before the port closes so it doesn't read a closed
            // port.
            if (ReadFileThr.IsAlive) { ReadFileThr.Abort(); }
            if (_serialPort != null)
            {
                // Dispose is only reached when the port is open; a closed port is left undisposed.
                if (_serialPort.IsOpen)
                {
                    _serialPort.Close();
                    _serialPort.Dispose();
                }
            }
        }// END FUNC

        /// <summary>
        /// Returns the current running application parent path, with trailing \\ character.
        /// </summary>
        /// <returns>String</returns>
        public string AppPath() {
            string sPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            sPath = sPath + '\\';
            return sPath;
        }

        /// <summary>
        /// Returns the current running application path, with trailing \\ character.
        /// </summary>
        /// <returns>String</returns>
        public string LocalFilePath(string sFileName) {
            string sPath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            sPath = sPath + '\\' + sFileName;
            return sPath;
        }

        /// <summary>
        /// Check for the existence of a file...
        /// </summary>
        /// <param name="FilePath">Full file path string</param>
        /// <returns>FALSE if file NOT exists</returns>
        public bool FileExists(string FilePath)
        {
            return File.Exists(FilePath);
        }

        /// <summary>
        /// Returns the user's desktop directory path with full file name and extension
        /// </summary>
        /// <param name="sFileName">File name only, no extension</param>
        /// <param name="sFileExten">File name extension</param>
        /// <param name="bAddTimeStamp">Append a timestamp to name</param>
        /// <returns>String</returns>
        public string GetDeskTopPath(string sFileName, string sFileExten, bool bAddTimeStamp)
        {
            string sPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (bAddTimeStamp) {
                // The tt suffix adds AM/PM to the 24-hour time; colons are avoided because they
                // are not allowed in file names.
                sFileName = sFileName + "_" + DateTime.Now.ToString("yyyy'-'MM'-'dd'_('HH'-'mm'-'ss')'tt") + sFileExten;
            } else {
                sFileName = sFileName + sFileExten;
            }
            // WriteLogDisplayName is set as a side effect whenever a name is produced.
            if (sFileName.Length > 0) {
                WriteLogDisplayName = sFileName;
                sPath = Path.Combine(sPath, sFileName);
            }
            
            return sPath;
        }

        /// <summary>
        /// Doble buffering creates a better rendering experience
        /// </summary>
        public void EnableDoubleBuffering() {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
        } //END FUNC

        /// <summary>
        /// Returns a Control based on the Name of the control
        /// ex:  this.GetControlByName("ddl_GID2").Visible = true;
        /// </summary>
        /// <param name="Name">Name of the Control object</param>
        /// <returns></returns>
        private Control GetControlByName(string Name) {
            // Only direct children of the form are searched; nested controls return null.
            foreach (Control C in this.Controls)
                if (C.Name == Name)
                    return C;
            return null;
        } //END FUNC

        /// <summary>
        /// Returns a Control based on the Name of the control
        /// ex:  this.GetControlByName("ddl_GID2").Visible = true;
        /// </summary>
        /// <param name="Name">Name of the Control object</param>
        /// <returns></returns>
        private Control GetControlByName1(string Name) {
            foreach (Control C in this.Controls)
                if (C.Name == Name)
                    return C;
            return null;
        } //END FUNC

        /// <summary>
        /// Returns the current selected tab page's name
        /// </summary>
        /// <param name="tc">the Tab Control containing the Tabs/Pages we are looking at</param>
        /// <returns></returns>
        private string CurTabInFocusName(TabControl tc) {
            // Throws when no tab is selected, since SelectedIndex is then -1.
            return tc.TabPages[tc.SelectedIndex].Name;
        }// END FUNC

        /// <summary>
        /// Returns the index of the current selected tab page
        /// </summary>
        /// <param name="tc">the Tab Control containing the Tabs/Pages we are looking at</param>
        /// <returns></returns>
        private int CurTabInFocusIndx(TabControl tc) {
            return tc.SelectedIndex;
        }// END FUNC

        /// <summary>
        /// Returns the current selected tab page's tag property
        /// </summary>
        /// <param name="tc">the Tab Control containing the Tabs/Pages we are looking at</param>
        /// <returns></returns>
        private string CurTabInFocusTag(TabControl tc) {
            string s = "";     // initialization
            if (tc.TabPages[tc.SelectedIndex].Tag != null) {
                s = tc.TabPages[tc.SelectedIndex].Tag.ToString();
            }
            return s;
        }// END FUNC

        /// <summary>
        /// Updates the selected tab to the next one along...
        /// </summary>
        private void UpdateTabSelection() {
            // get the current index
            int iCount = tabControl1.SelectedIndex;
            iCount++;
            // Wraps past the last tab back to the first.
            if (iCount == tabControl1.TabCount) {
                // reset
                iCount = 0;
            }
            // refresh tab1 to next available
            tabControl1.SelectedIndex = iCount;
            SetMonitorBars();

            return;
        }// END FUNC

        /// <summary>
        /// Selects the newly created tab and updates data as needed
        /// </summary>
        ///<param name="sender">The object which was sent by the EventHandler</param>
        ///<param name="e">The object which was send by the EventHandler</param>
        private void tabMonSubTabs_SelectedIndexChanged(object sender, EventArgs e) {
            string sTag = CurTabInFocusTag(tabControl2);
            switch (sTag) {
                case "COM_SET":
                    // Communication settings load from the ini file only while RPM_MAX is still
                    // zero, i.e. not yet loaded.
                    if (cd.RPM_MAX == 0) {
                        GetIniDataCom(false);
                    }
                    break;

                case "MODE_SET":
                    break;
            }// end switch
        }// END FUNC


        /// <summary>
        ///  Utility function to determine if passed string is a number
        /// </summary>
        /// <param name="val">String to test</param>
        /// <param name="NumberStyle">decimal, int etc</param>
        /// <returns></returns>
        public bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle) {
            Double result;
            // Parsing uses the current culture, so decimal separators follow the user's locale.
            return Double.TryParse(val, NumberStyle,
                System.Globalization.CultureInfo.CurrentCulture, out result);
        }//end func

        /// <summary>
        /// Utility function checks for valid Hex String ONLY
        /// </summary>
        /// <param name="test">String of to evaluate</param>
        /// <returns>if true then it's a valid hex string</returns>
        public bool IsHexStr(string test) {
            // Requires at least one hex digit and nothing else; an empty string fails.
            return System.Text.RegularExpressions.Regex.IsMatch(test, @"\A\b[0-9a-fA-F]+\b\Z");
        }//end func

        /// <summary>
        /// Utility function to test if a string contains only numbers
        /// </summary>
        /// <param name="testVar"></param>
        /// <returns>True if we have a number</returns>
        public bool strIsNumber(string testVar) {
            double outVal = 0;

            if (double.TryParse(testVar, out outVal)) {
                return true;
            } else {
                return false;
            }
        }// END FUNC.

        /// <summary>
        /// Returns an percentage int, rounded to the nearest int value. Expect needed values to be along a curve
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iVal"></param>
        /// <returns></returns>
        public int GetPct(int iMin, int iMax, int iVal) {
            // Truncates rather than rounds and clamps to [0,100]; iMin == iMax divides by zero,
            // giving infinity or NaN, and the clamp turns infinity into 0 or 100.
            double dVal = iVal - iMin + 0.0;
            double dResult = dVal / (iMax - iMin) * 100.0;
            dResult = (int)dResult;

            // check bounds
            if (dResult > 100) {
                return 100;
            } else if (dResult < 0) {
                return 0;
            } else {
                return (int)dResult;
            }
        }// END FUNC.

        /// <summary>
        /// Returns an percentage int, rounded to the nearest int value. 
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iVal"></param>
        /// <returns></returns>
        private int GetPct_Dec(decimal iMin, decimal iMax, decimal iVal) {
            decimal dDiff = 0;

            // Negative ranges are shifted up by |iMin| so the division works on non-negative
            // values; iVal-iMin is divided by the span.
            if (iMin < 0) {
                dDiff = Math.Abs(iMin);
            }

            iMin += dDiff;
            iMax += dDiff;
            iVal += dDiff;

            // An empty or inverted range returns 0 instead of dividing by zero.
            if ((iMax - iMin) <= 0) {
                return 0;
            }

            decimal dVal = iVal - iMin;
            decimal dResult = dVal / (iMax - iMin) * 100;
            dResult = (int)dResult;

            // check bounds
            if (dResult > 100) {
                return 100;
            } else  {
                return (int)dResult;
            }
        }// END FUNC

        /// <summary>
        /// Gets the percent value (0 to iScale]) of iVal given the Min and Max values
        /// </summary>
        /// <param name="iMin">The minumum value, that iVal can be</param>
        /// <param name="iMax">The maximum value, that iVal can be</param>
        /// <param name="iVal">The original value</param>
        /// <param name="iScale">The maximum percentage value. Which is a reflection of the output max</param>
        /// <returns>A percent, expressed as an integer</returns>
        private int GetPctScale_Dec(decimal iMin, decimal iMax, decimal iVal, int iScale) {
            decimal dDiff = 0;

            if (iMin < 0) {
                dDiff = Math.Abs(iMin);
            }

            iMin += dDiff;
            iMax += dDiff;
            iVal += dDiff;

            if ((iMax - iMin) <= 0) {
                return 0;
            }

            // Result is scaled to [0,iScale] and truncated toward zero.
            decimal iResult = iVal / (iMax - iMin) * iScale;
            iResult = (int)iResult;

            return (int)iResult;
        }// END FUNC

        /// <summary>
        /// Returns a value that is iPCT [0,100] percentage between iMinand iMax
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iPct">between 0 and 100</param>
        /// <returns></returns>
        private int GetPctValue(int iMin, int iMax, int iPct) {
            // Zero percent returns 0, not iMin; other values give an offset within the span, not
            // an absolute value.
            if (iPct == 0) { return 0; }

            double dPct = (iPct + 0.0) / 100;

            double dResult = (iMax - iMin) * dPct;

            return (int)dResult;
        }// END FUNC.

        /// <summary>
        /// Gets the value associated with a percent set (0-100) based on the maximum and minimum of a given set
        /// 
        /// Returns a value that is iPCT [0,100] percentage between iMin and iMax
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iPct">expressed as an integer in the range of [0,100]. Weighting value uses this factor </param>
        /// <returns></returns>
        private decimal GetPctValue_Dec(decimal iMin, decimal iMax, decimal iPct) {
            // Exact ends return the bounds without arithmetic; the result is always clamped into
            // [iMin,iMax].
            if (iPct == 0) { return iMin; }
            if (iPct == 100) { return iMax; }

            decimal dDiff = 0;

            if (iMin < 0) {
                dDiff = Math.Abs(iMin);
            }

            iMin += dDiff;
            iMax += dDiff;

            // the trick here is to figure out how to weight the output value
            decimal dPct = iPct / 100;
            decimal dResult = ((iMax - iMin) * dPct) - dDiff;

            iMin -= dDiff;
            iMax -= dDiff;

            if (dResult > iMax) {
                dResult = iMax;
            }
            if (dResult < iMin) {
                dResult = iMin;
            }

            return dResult;
        }// END FUNC

        /// <summary>
        /// Gets the value associated with a percent set( 0-100) expressed as a integer. Returns value percentage integer that is iVal [0,iMax]
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iVal">iVal is an int value, expressed as the percentage</param>
        /// <param name="iScale">the multiplier value, default value set to 100.</param>
        /// <returns></returns>
        private decimal GetScaleValue_Dec(decimal iMin, decimal iMax, decimal iVal, int iScale = 100) {
            if (iVal == 0) { return iMin; }
            if (iVal == 100) { return iMax; }

            decimal dDiff = 0;

            if (iMin < 0) {
                dDiff = Math.Abs(iMin);
            }

            iMin += dDiff;
            iMax += dDiff;

            // get the increment size
            decimal dPct = (iMax - iMin) / iScale;

            // the trick here is to figure out how to weight the output value
            decimal dResult = (iVal * dPct) + iMin - dDiff;

            iMin -= dDiff;
            iMax -= dDiff;

            if (dResult > iMax) {
                dResult = iMax;
            }
            if (dResult < iMin) {
                dResult = iMin;
            }

            return dResult;
        }// END FUNC

        /// <summary>
        /// Get a percentage of a value as an array index with lower bound iMin and upper bound iMax.
        /// Returns a value that is iPCT [0,100] percentage between iMin and iMax
        /// 
        /// This function will always return a positive value between the max and min range
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iPct"></param>
        /// <param name="bWeightedOutput">Preset to False. Applies a weighting value to the final return value. Only good for firm calculation.</param>
        /// <returns></returns>
        private float GetPctValue_flt(float iMin, float iMax, int iPct, bool bWeightedOutput = false) {
            // The 0 and 100 ends return the bounds exactly so the weighted form still meets the
            // range ends.
            if (iPct == 0) { return iMin; }
            if (iPct == 100) { return iMax; }

            double dResult = 0;
            double dPct = (iPct + 0.0) / 100;
            double dDiff = 0;
            if (iMin < 0) {
                dDiff = (float)Math.Abs(iMin);
            } else {
                dDiff = (float)(0 - iMin);
            }

            // dDiff is always -iMin, so this is (iMax - iMin)*pct and the returned value is iMin +
            // (iMax - iMin)*pct, e.g. 40..80 at 25% gives 50.
            dResult = (iMax + dDiff) * dPct;

            // Weighting squares the fraction, e.g. 0..40 at 50% gives 10 instead of 20, producing
            // a slow-start curve.
            if (bWeightedOutput) {
                // the trick here is to figure out how to weight the output value
                dResult = (float)dResult * (iPct / 100.0f);
            }

            // always return a positive value within the range
            return (float)(dResult - dDiff);
        }// END FUNC

        /// <summary>
        /// Returns an global integer value that represents a percentage of the subject value, rounded to the nearest int value.
        /// Returns a value that is iPCT [0,100] percentage between iMinand iMax
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iPct"></param>
        /// <returns></returns>
        public int GetPctValueInt(int iMin, int iMax, int iPct) {
            // Same as GetPctValue: the result is an offset of (iMax-iMin)*pct from zero,
            // truncated.
            if (iPct == 0) { return 0; }

            double dPct = (iPct + 0.0) / 100;

            double dResult = (iMax - iMin) * dPct;

            return (int)dResult;
        }// END FUNC

        /// <summary>
        /// Supply a measurement, scale and numeric range to get a percentage back.
        /// This is used to draw relative bars on graphs.
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="meas"></param>
        /// <returns></returns>
        public float pctOfScale(int min, int max, int meas) {
            // Integer arithmetic: meas*3/max truncates before conversion to float, and max of 0
            // throws DivideByZeroException.
            return (meas * 3 / max);
        }// END FUNC

        /// <summary>
        /// Returns a value rounded up to the next specified multiple, eg
        /// roundUp(3200,500) would return 3500.
        /// </summary>
        /// <param name="numToRound"></param>
        /// <param name="multiple"></param>
        /// <returns></returns>
        public int roundUp(int numToRound, int multiple) {
            if (multiple == 0) {
                return 0;
            }
            // Works for positive numToRound; roundUp(3200,500) = (3199/500+1)*500 = 3500, and an
            // exact multiple stays put.
            return ((numToRound - 1) / multiple + 1) * multiple;
        } // END FUNC

        /// <summary>
        /// Returns a value rounded up to the next specified multiple, eg
        /// roundUp(3200,500) would return 3500.
        /// </summary>
        /// <param name="numToRound"></param>
        /// <param name="multiple"></param>
        /// <returns></returns>
        public int roundUp1(int numToRound, int multiple) {
            if (multiple == 0) {
                return 0;
            }

            // Exact multiples are returned unchanged; others go to the next multiple above the
            // floor.
            if ((numToRound % multiple) == 0) {
                return numToRound;
            }

            int i1 = (int)(Math.Floor((double)numToRound / multiple) * multiple);
            return i1 + multiple;
        }// END FUNC

        /// <summary>
        /// Returns an percentage int, rounded to the nearest int value
        /// </summary>
        /// <param name="iMin"></param>
        /// <param name="iMax"></param>
        /// <param name="iVal"></param>
        /// <returns></returns>
        private int GetPct1(int iMin, int iMax, int iVal) {
            double dVal = iVal - iMin + 0.0;
            double dResult = dVal / (iMax - iMin) * 100.0;
            dResult = (int)dResult;

            // check bounds
            if (dResult > 100) {
                return 100;
            } else {
                return (int)dResult;
            }
        }// END FUNC.

        /// <summary>
        /// This function will address the bias adjustment given the position on a FIRM curve
        /// </summary>
        /// <param name="ScaleMin"></param>
        /// <param name="ScaleMax"></param>
        /// <param name="ScalePos"></param>
        /// <param name="BiasVal"></param>
        /// <param name="InputVal"></param>
        /// <param name="MinVal"></param>
        /// <param name="MaxVal"></param>
        /// <param name="bUseWC"></param>
        /// <returns></returns>
        private float GetBiasValue(int ScaleMin, int ScaleMax, int ScalePos, float BiasVal, float InputVal, float MinVal, float MaxVal, bool bUseWC) {
            double dResult = InputVal;
            // A zero bias returns the input as is, skipping the clamp to MinVal/MaxVal.
            if (BiasVal == 0) {
                return (float)dResult;
            }

            // BiasVal arrives in percent units; -5 becomes -0.05 here, so a midpoint input of 0.40
            // moves to 0.35.
            BiasVal = BiasVal / 100.0f;

            // GetPct truncates and clamps to [0,100], so dBiasOut runs 0.0 to 1.0 across the
            // scale; at the ends the curve term is zero and the input passes through unbiased.
            double dBiasOut = (float)(GetPct(ScaleMin, ScaleMax, ScalePos) / 100.0);
            double dInverse = (float)(1 - dBiasOut);
            // Parabola peaking at the scale midpoint: 4*x*(1-x) gives 0 at x=0 and x=1 and 1.0 at
            // x=0.5, e.g. x=0.25 gives 0.75.
            double dPerfectCurve = (float)(dInverse * dBiasOut * 4.0f);

            // With weighting the bias is also multiplied by the scale position, so it fades toward
            // the scale start; at x=0.25 a -0.05 bias adds only -0.05*0.75*0.25.
            if (bUseWC) {
                // modulated by a weighting function
                dResult = (float)dResult + ((dPerfectCurve * BiasVal) * dBiasOut);
            } else {
                // no weighting function
                dResult = (float)dResult + (BiasVal * dPerfectCurve);
            }

            // adjust for maximums
            if (dResult < MinVal / 100.0) { dResult = (MinVal / 100.0); }
            if (dResult > MaxVal / 100.0) { dResult = (MaxVal / 100.0); }

            return (float)dResult;
        }// END FUNC

        /// <summary>
        /// Returns the resulting value to control the firmness of the shock. nRes = [0,1]
        /// </summary>
        /// <param name="cGear">integer represents the current gear, otherwise known as the grey scaled RGB gear. [1 to 5]</param>
        /// <param name="cRampPos">the current position on the ramp</param>
        /// <param name="cRampStart">the ramp start position</param>
        /// <param name="cRampMid">the ramp mid position</param>
        /// <param name="cRampEnd">the ramp end position</param>
        /// <returns></returns>
        private double GetFirmnessVal(int cGear, int cRampPos, int cRampStart, int cRampMid, int cRampEnd) {
            // Gear 5 maps to index 4 like gear 4 (5-2+1), while gears 1 to 4 map to themselves
            // (g-1+1), so fifth gear reads the fourth gear's index entries.
            int j = cGear - 2;
            if (cGear == 5) {
                cGear = cGear - 2;
            } else {
                cGear = cGear - 1;
            }
            cGear++;
            // init vars
            float nRt = 0;
            float nRf = 0;
            float nRes = 0;

            // key from mdSave will use the gear value in a index array
            // the result USE_ will be interpreted as a fractional value between 0 and 1.0
            float USE_MIN = (float)Str.GetAssignValByIndex_Dbl(mdSave.USF_MIN, "[", "]", cGear);
            float USE_MID = (float)Str.GetAssignValByIndex_Dbl(mdSave.USF_MID, "[", "]", cGear);
            float USE_MAX = (float)Str.GetAssignValByIndex_Dbl(mdSave.USF_MAX, "[", "]", cGear);
            float USFR1_BIAS = (float)Str.GetAssignValByIndex_Dbl(mdSave.USFR1_BIAS, "[", "]", cGear);
            float USFR2_BIAS = (float)Str.GetAssignValByIndex_Dbl(mdSave.USFR2_BIAS, "[", "]", cGear);
            float USFR3_BIAS = (float)Str.GetAssignValByIndex_Dbl(mdSave.USFR3_BIAS, "[", "]", cGear);
            bool bUseWeightCurve = false;

            // Three ramp segments: start uses USE_MIN and USFR1_BIAS with the weighting curve, mid
            // uses MIN to MID with USFR2_BIAS, and past mid uses MID to MAX with USFR3_BIAS.
            if (cRampPos <= cRampStart) {
                bUseWeightCurve = true;
                // Example: cRampStart=1000, cRampPos=500, USE_MIN=40 gives GetPct 50, weighted
                // 40*0.5*0.5=10, so nRf=0.10.
                nRt = nRf = (float)((GetPctValue_flt(0, USE_MIN, GetPct(0, cRampStart, cRampPos), bUseWeightCurve)) / 100.0);
                nRt = GetBiasValue(0, cRampStart, cRampPos, USFR1_BIAS, nRt, 0, USE_MIN, bUseWeightCurve);
            } else if (cRampPos <= cRampMid) {
                bUseWeightCurve = false;
                // Past the start segment the interpolation is unweighted; a segment's position
                // percent is taken against its own start and end.
                nRt = nRf = (float)((GetPctValue_flt(USE_MIN, USE_MID, GetPct(cRampStart, cRampMid, cRampPos), bUseWeightCurve)) / 100.0);
                nRt = GetBiasValue(cRampStart, cRampMid, cRampPos, USFR2_BIAS, nRt, USE_MIN, USE_MID, bUseWeightCurve);
            } else {
                bUseWeightCurve = false;
                nRt = nRf = (float)((GetPctValue_flt(USE_MID, USE_MAX, GetPct(cRampMid, cRampEnd, cRampPos), bUseWeightCurve)) / 100.0);
                nRt = GetBiasValue(cRampMid, cRampEnd, cRampPos, USFR3_BIAS, nRt, USE_MID, USE_MAX, bUseWeightCurve);
            }

            nRes = nRt;

            return nRes;
        }// END FUNC
    }
}
