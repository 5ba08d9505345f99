/*
 * Part of the main form that moves saved settings into on-screen controls and draws the firmness
 * charts. Setting strings in mdSave use an "index[value]" layout such as "0[25]1[40]". The Str
 * helpers pick entries out of these strings, and the values are clamped to the control or caller
 * range before they are assigned. Reflection helpers find child controls by name and Tag group and
 * read or write their "Value" property. The chart code adds the series once in
 * ChartsFirmness_Initialization. It later refills them per gear from mdSave, with mdChart acting
 * as the last-drawn copy that decides when a redraw is needed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;

namespace VTCM_Manager
{
    //-------------------------------------------------------
    //  Start of MainForm
    //-------------------------------------------------------
    //
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region VTCM Manager Form Handlers

        /// <summary>
        /// Copies the saved ramp settings into their three numeric controls. It then picks one
        /// saved string, chosen by which mode radio button is checked, and spreads its entries 0 to
        /// 3 over nud_S1 to nud_S4. Gear labels and the auto-engage box are filled from cd last.
        /// </summary>
        private void SetS_MODEControlValues(bool bSendMsg)
        {
            // bAllowSendMsg holds the caller's flag only while the controls are written, because
            // it is set back to true at the end whatever was passed in.
            bAllowSendMsg = bSendMsg;

            string sValues = "";

            // A saved value that strIsNumber rejects leaves the control at its current value
            // instead of throwing in Convert.
            if (strIsNumber(mdSave.RAMP_START))
            {
                nud_RAMP_START.Value = (Decimal)Convert.ToInt32(mdSave.RAMP_START);
            }
            if (strIsNumber(mdSave.RAMP_END))
            {
                nud_RAMP_END.Value = (Decimal)Convert.ToInt32(mdSave.RAMP_END);
            }
            if (strIsNumber(mdSave.RAMP_BIAS))
            {
                nud_RAMP_BIAS.Value = Convert.ToDecimal(mdSave.RAMP_BIAS);
            }

            // The first checked button in this chain wins. If none is checked, sValues stays empty
            // and the S controls are not written.
            if (rbSetS_DS_PCT.Checked)
            {
                sValues = mdSave.DS_PCT_MIN;
            }
            else if (rbSetS_KD_PCT.Checked)
            {
                sValues = mdSave.DS_PCT_MAX;
            }
            else if (rbSetS_MPH.Checked)
            {
                sValues = mdSave.US_RPM;
            }
            else if (rbSetS_DS_PCT_BRK.Checked)
            {
                sValues = mdSave.DS_PCT_BRK;
            }

            // Each control's Maximum and Minimum are passed to the extractor so the result stays
            // inside the range a NumericUpDown accepts. Assigning an out-of-range Value would
            // throw ArgumentOutOfRangeException.
            if (sValues.Length > 0)
            {

                nud_S1.Value = Str.GetAssignVal_Int(sValues, "0[", "]", Convert.ToInt32(nud_S1.Maximum), Convert.ToInt32(nud_S1.Minimum));
                nud_S2.Value = Str.GetAssignVal_Int(sValues, "1[", "]", Convert.ToInt32(nud_S2.Maximum), Convert.ToInt32(nud_S2.Minimum));
                nud_S3.Value = Str.GetAssignVal_Int(sValues, "2[", "]", Convert.ToInt32(nud_S3.Maximum), Convert.ToInt32(nud_S3.Minimum));
                nud_S4.Value = Str.GetAssignVal_Int(sValues, "3[", "]", Convert.ToInt32(nud_S4.Maximum), Convert.ToInt32(nud_S4.Minimum));
            }

            // The reset stops the second chain from writing the first chain's string again when
            // neither Rise nor FLOAT is checked.
            sValues = "";
            if (rbSetS_Rise.Checked)
            {
                sValues = mdSave.RISE;
            }
            else if (rbSetS_FLOAT.Checked)
            {
                sValues = mdSave.FLT;
            }
            // The decimal extractor is used for RISE and FLT so fractional entries keep their
            // digits, unlike the integer path above.
            if (sValues.Length > 0)
            {

                nud_S1.Value = Str.GetAssignVal_Dec(sValues, "0[", "]", Convert.ToDecimal(nud_S1.Maximum), Convert.ToDecimal(nud_S1.Minimum));
                nud_S2.Value = Str.GetAssignVal_Dec(sValues, "1[", "]", Convert.ToDecimal(nud_S2.Maximum), Convert.ToDecimal(nud_S2.Minimum));
                nud_S3.Value = Str.GetAssignVal_Dec(sValues, "2[", "]", Convert.ToDecimal(nud_S3.Maximum), Convert.ToDecimal(nud_S3.Minimum));
                nud_S4.Value = Str.GetAssignVal_Dec(sValues, "3[", "]", Convert.ToDecimal(nud_S4.Maximum), Convert.ToDecimal(nud_S4.Minimum));
            }

            // Only an AUTO_ENGAGE of exactly 1 checks the box; any other number clears it.
            cb_AutoEngage.Checked = cd.AUTO_ENGAGE == 1 ? true : false;
            lbl_1GR.Text = cd._1ST_GEAR;
            lbl_2GR.Text = cd._2ND_GEAR;
            lbl_3GR.Text = cd._3RD_GEAR;
            lbl_4GR.Text = cd._4TH_GEAR;
            lbl_5GR.Text = cd._5TH_GEAR;

            bAllowSendMsg = true;
        }

        /// <summary>
        /// Hides the vertical scroll control, using the same bAllowSendMsg bracket as the S-mode
        /// version.
        /// </summary>
        void SetF_MODEControlValues(bool bSendMsg)
        {
            bAllowSendMsg = bSendMsg;

            vScrollSet1.Visible = false;

            bAllowSendMsg = true;
        }

        /// <summary>
        /// Writes entry i of sValues into the control named sCtlPrefix+i, for i from 0 to
        /// ControlCount-1, inside ControlContainer and limited to controls whose Tag holds sTag.
        /// Entries are parsed as double and then converted to int, which rounds to nearest with
        /// ties to even. For example, "12.7" becomes 13 and "12.5" becomes 12.
        /// </summary>
        private void SetControlArrayValues(
            string sValues,
            string sTag,
             string sCtlPrefix,
             Control ControlContainer,
             int ControlCount)
        {
            // An empty value string leaves every control unchanged.
            if (sValues.Length == 0)
            {
                return;
            }

            for (int i = 0; i < ControlCount; i++)
            {
                // A missing or non-numeric entry for index i only skips that one control; the loop
                // goes on with the next index.
                string sVal = Str.GetAssignVal(sValues, i.ToString() + "[", false, "]");

                if (strIsNumber(sVal))
                {
                    SetControlValue(sTag, sCtlPrefix + i.ToString(),
                          Convert.ToInt32(Convert.ToDouble(sVal)),
                          ControlContainer);
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of ctl, not nested containers. It writes iVal to every
        /// child that has the exact name and a Tag that contains sTagGroup. Children without a
        /// public "Value" property are passed over silently.
        /// </summary>
        public void SetControlValue(
                    string sTagGroup,
                    string sControlName,
                    int iVal,
                    Control ctl)
        {
            string chkString  = "";

            foreach (Control p in ctl.Controls)
            {
                if ( p.Tag == null )
                    continue;

                // An underscore is put before the Tag text, so a group name starting with "_" also
                // matches a tag that begins with the rest of that name. The match is a plain
                // substring test, so a short group name can match many tags.
                chkString = "_" + p.Tag.ToString();

                if ( chkString.IndexOf(sTagGroup) == -1 )
                    continue;

                if ( p.Name == sControlName )
                {
                    Type t = p.GetType();

                    PropertyInfo pV = t.GetProperty("Value");

                    if (pV != null)
                    {
                        // The int is converted to the property's type, e.g. decimal for a
                        // NumericUpDown.
                        pV.SetValue(p, Convert.ChangeType(iVal, pV.PropertyType), null);
                    }
                }
            }

        }

        /// <summary>
        /// Uses sValues only as a template: a control is read only when sValues has a numeric entry
        /// for its index. For example, sValues "0[5]2[7]" with ControlCount 3 reads controls
        /// prefix0 and prefix2 and returns "0[..]2[..]" filled with their current values. Index 1
        /// is left out.
        /// </summary>
        private string GetControlArrayValues(
            string sValues,
            string sTag,
             string sCtlPrefix,
             Control ControlContainer,
             int ControlCount)
        {
            string sReturn = "";

            for (int i = 0; i < ControlCount; i++)
            {
                string sVal = Str.GetAssignVal(sValues, i.ToString() + "[", false, "]");

                if (strIsNumber(sVal))
                {
                    sReturn = sReturn + GetControlValue(sTag, 
                        sCtlPrefix + i.ToString(), i, ControlContainer);
                }
            }
            return sReturn;
        }

        /// <summary>
        /// Returns "" when no child matches. Unlike SetControlValue, the Tag is tested without a
        /// leading underscore. The value is written as "index[value]" using the property value's
        /// own text form.
        /// </summary>
        private string GetControlValue(
            string sTagGroup,
            string sControlName,
            int iIndex,
            Control ctl)
        {
            string sReturn  = "";
            string chkString  = "";

            foreach (Control p in ctl.Controls)
            {
                if (p.Tag == null)
                    continue;

                chkString = p.Tag.ToString();
                if (chkString.IndexOf(sTagGroup) == -1)
                    continue;

                if (p.Name == sControlName)
                {
                    Type t = p.GetType();

                    PropertyInfo pV = t.GetProperty("Value");

                    if (pV != null)
                    {
                        sReturn = sReturn + iIndex.ToString() + "[" + pV.GetValue(p, null) + "]";
                    }
                }
            }

            return sReturn;
        }

        /// <summary>
        /// Clamps iVal to the range Min..Max. For example, (150, 100, 0) gives 100 and (-5, 100, 0)
        /// gives 0. If Min is greater than Max, Max wins because it is tested last.
        /// </summary>
        private int GetMaxMinVal_Int(int iVal, int Max, int Min)
        {
            int iMyVal = iVal;

            if (iMyVal < Min)
            {
                iMyVal = Min;
            }

            if (iMyVal > Max)
            {
                iMyVal = Max;
            }

            return iMyVal;
        }

        /// <summary>
        /// Reads an integer from the INI file in this order: the stored value if it parses, else
        /// sDfault if it parses, else Min. Whichever is chosen is then clamped, so the default is
        /// clamped too. For example, "45;" with Max 40 becomes 45 and then 40.
        /// </summary>
        private int GetIniVal_Int(IniFile Ini,
            string Section,
            string Key,
            int Max,
            int Min,
            string sDfault = null)
        {
            int iVal = Min;
            string sVal = "";

            // Every ';' anywhere in the text is removed, so a stored "45;" parses as 45.
            sVal = Str.FixNullStr(Ini.IniReadValue(Section, Key).Replace(";", ""));

            if ( isNumeric(sVal, System.Globalization.NumberStyles.Integer))
            {
                iVal = Convert.ToInt32(sVal);
            }
            else if (isNumeric(sDfault, System.Globalization.NumberStyles.Integer))
            {
                iVal = Convert.ToInt32(sDfault);
            }

            if (iVal < Min)
            {
                iVal = Min;
            }
            if ( iVal > Max)
            {
                iVal = Max;
            }

            return iVal;
        }

        /// <summary>
        /// Decimal counterpart of GetIniVal_Int. The Float number style lets a decimal point
        /// through, so "12.5" is accepted where the integer version would fall back to the default.
        /// </summary>
        private decimal GetIniVal_Dec(IniFile Ini,
            string Section,
            string Key,
            decimal Max,
            decimal Min,
            string sDfault = null)
        {
            decimal iVal = Min;
            string sVal = "";

            sVal = Str.FixNullStr(Ini.IniReadValue(Section, Key).Replace(";", ""));

            if (isNumeric(sVal, System.Globalization.NumberStyles.Float))
            {
                iVal = Convert.ToDecimal(sVal);
            }
            else if (isNumeric(sDfault, System.Globalization.NumberStyles.Float))
            {
                iVal = Convert.ToDecimal(sDfault);
            }

            if (iVal < Min)
            {
                iVal = Min;
            }
            if (iVal > Max)
            {
                iVal = Max;
            }

            return iVal;
        }

        /// <summary>
        /// Only an integer value of exactly 1 yields true. The words TRUE and FALSE are mapped to 1
        /// and 0, in any case, for the default only. For example, an INI value of "true" is not an
        /// integer, so the default decides. A value of "2" gives false, and a missing key with no
        /// default gives false.
        /// </summary>
        private bool GetIniVal_Bool(IniFile Ini,
            string Section,
            string Key,
            string sDfault = null)
        {
            string sVal = "";
            int iVal = 0;

            if (sDfault != null && sDfault.ToUpper() == "FALSE")
                sDfault = "0";

            if (sDfault != null && sDfault.ToUpper() == "TRUE")
                sDfault = "1";

            sVal = Str.FixNullStr(Ini.IniReadValue(Section, Key).Replace(";", ""));

            if (isNumeric(sVal, System.Globalization.NumberStyles.Integer))
            {
                iVal = Convert.ToInt32(sVal);
            }
            else if (isNumeric(sDfault, System.Globalization.NumberStyles.Integer))
            {
                iVal = Convert.ToInt32(sDfault);
            }

            return iVal == 1;
        }

        #endregion

        #region FirmCharts

        /// <summary>
        /// Must run before SetFirmChartSeries or SetFirmChartRamp, because those look series up by
        /// position and by the name "Ramp" among the series added here.
        /// </summary>
        private void ChartsFirmness_Initialization()
        {
            LoadChart1();
            LoadChart2();
        }

        /// <summary>
        /// Turns a mouse position in chart1 pixels into axis values of ca, returning (NaN, NaN)
        /// when the point lies outside the plot. Chart areas are positioned in percent of the
        /// chart, and inner plots in percent of their area. For example, on an 800x400 chart, (400,
        /// 200) is 50%,50%. With an area at X 0 and width 100, an inner plot at X 10 and width 80,
        /// and a view of 0 to 100, x becomes (50-10)/80 = 0.5, which maps to 50.
        /// </summary>
        private PointD LocationInChart(System.Windows.Forms.DataVisualization.Charting.ChartArea ca, double xMouse, double yMouse)
        {
            // Divides by chart1's size, so ca has to belong to chart1 for the percentages to be
            // right.
            PointD posInPixels = new PointD(xMouse / chart1.Width * 100.0,
                                            yMouse / chart1.Height * 100.0);

            if (posInPixels.X < ca.Position.X || posInPixels.X > ca.Position.Right || posInPixels.Y < ca.Position.Y || posInPixels.Y > ca.Position.Bottom)
                return new PointD(double.NaN, double.NaN);

            PointD posChartAreaInPixels = new PointD((posInPixels.X - ca.Position.X) / ca.Position.Width * 100,
                                                     (posInPixels.Y - ca.Position.Y) / ca.Position.Height * 100);

            if (posChartAreaInPixels.X < ca.InnerPlotPosition.X || posChartAreaInPixels.X > ca.InnerPlotPosition.Right || posChartAreaInPixels.Y < ca.InnerPlotPosition.Y || posChartAreaInPixels.Y > ca.InnerPlotPosition.Bottom)
                return new PointD(double.NaN, double.NaN);

            // This yields a 0 to 1 fraction across the inner plot, which is then scaled to the
            // currently zoomed view range rather than the full axis.
            PointD posInvChartArea = new PointD((posChartAreaInPixels.X - ca.InnerPlotPosition.X) / ca.InnerPlotPosition.Width,
                                                (posChartAreaInPixels.Y - ca.InnerPlotPosition.Y) / ca.InnerPlotPosition.Height);

            double x = posInvChartArea.X * (ca.AxisX.ScaleView.ViewMaximum - ca.AxisX.ScaleView.ViewMinimum) + ca.AxisX.ScaleView.ViewMinimum;
            // Pixel Y grows downward while axis Y grows upward, so the fraction is inverted.
            double y = (1 - posInvChartArea.Y) * (ca.AxisY.ScaleView.ViewMaximum - ca.AxisY.ScaleView.ViewMinimum) + ca.AxisY.ScaleView.ViewMinimum;

            return new PointD(x, y);
        }

        /// <summary>
        /// Redraws the firmness chart only while the tab tagged "SFC" is in focus and one of the
        /// nine firmness settings differs from the copy in mdChart. Returning early leaves mdChart
        /// unchanged, so an edit made on another tab is still caught the next time this runs with
        /// SFC shown.
        /// </summary>
        private void UpdateFirmnessChart()
        {
            if (CurTabInFocusTag(tabControl1) != "SFC")
                return;

            bool bUpdateChart = false;

            if (mdSave.USF_MIN != mdChart.USF_MIN)
            {
                mdChart.USF_MIN = mdSave.USF_MIN;
                bUpdateChart = true;
            }

            if (mdSave.USF_MID != mdChart.USF_MID)
            {
                mdChart.USF_MID = mdSave.USF_MID;
                bUpdateChart = true;
            }

            if (mdSave.USF_MAX != mdChart.USF_MAX)
            {
                mdChart.USF_MAX = mdSave.USF_MAX;
                bUpdateChart = true;
            }

            if (mdSave.USFR1 != mdChart.USFR1)
            {
                mdChart.USFR1 = mdSave.USFR1;
                bUpdateChart = true;
            }

            if (mdSave.USFR2 != mdChart.USFR2)
            {
                mdChart.USFR2 = mdSave.USFR2;
                bUpdateChart = true;
            }

            if (mdSave.USFR3 != mdChart.USFR3)
            {
                mdChart.USFR3 = mdSave.USFR3;
                bUpdateChart = true;
            }
            if (mdSave.USFR1_BIAS != mdChart.USFR1_BIAS)
            {
                mdChart.USFR1_BIAS = mdSave.USFR1_BIAS;
                bUpdateChart = true;
            }

            if (mdSave.USFR2_BIAS != mdChart.USFR2_BIAS)
            {
                mdChart.USFR2_BIAS = mdSave.USFR2_BIAS;
                bUpdateChart = true;
            }

            if (mdSave.USFR3_BIAS != mdChart.USFR3_BIAS)
            {
                mdChart.USFR3_BIAS = mdSave.USFR3_BIAS;
                bUpdateChart = true;
            }
            // Several changed fields still cause one refresh. PerformClick raises Click only when
            // the button can be selected, meaning it is enabled and visible.
            if (bUpdateChart)
            {
                cmd_RefreshChart_Firm.PerformClick();
            }
        }

        /// <summary>
        /// Adds six line series in a fixed order. Index 0 is the Gas reference line, indexes 1 to 4
        /// are the gears addressed by csIndex, and index 5 is Ramp. Reordering the names would
        /// break the position lookups in SetFirmChartSeries.
        /// </summary>
        private void LoadChart1()
        {
            string[] SeriesNames = { "Gas", "1st", "2nd", "3rd", "4th-5th", "Ramp" };
            System.Drawing.Color[] SeriesColors = { Color.Black, Color.Blue, Color.Green, Color.DarkOrange, Color.Maroon, Color.DarkGray };

            chart1.ChartAreas[0].BackColor = Color.White;

            chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
            chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;

            chart1.ChartAreas[0].AxisX.Title = "<-- Gas Pedal Pos -->";
            chart1.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 12);
            chart1.ChartAreas[0].AxisX.TitleForeColor = Color.White;

            chart1.ChartAreas[0].AxisY.Title = "<-- Firmness Applied -->";
            chart1.ChartAreas[0].AxisY.TitleFont = new Font("Arial", 12);
            chart1.ChartAreas[0].AxisY.TitleForeColor = Color.White;

            chart1.Legends[0].Font = new Font("Arial", 12);

            chart1.ChartAreas[0].AxisX.Minimum = 0;
            chart1.ChartAreas[0].AxisY.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Maximum = 100;
            chart1.ChartAreas[0].AxisY.Maximum = 100;

            chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;

            // Markers start off and transparent; single points later turn into red circles to mark
            // breakpoints.
            for (int i = 0; i < SeriesNames.Length; i++)
            {
                System.Windows.Forms.DataVisualization.Charting.Series s = chart1.Series.Add(SeriesNames[i]);
                s.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                s.Color = SeriesColors[i];
                s.BorderWidth = 2;
                s.SmartLabelStyle.Enabled = true;

                s.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.None;
                s.MarkerSize = 14;
                s.MarkerColor = Color.Transparent;
            }

            //Load control data
            for (int ii = 0; ii < 100; ii++)
            {
                // The Gas series is the identity line y = x for x from 0 to 99, giving 100 points
                // that match the 100 samples drawn per gear.
                chart1.Series[0].Points.AddXY(ii, ii);
            }
        }

        /// <summary>
        /// Builds a column chart of three series with four fixed points each. X-axis custom labels
        /// span i-0.5 to i+0.5, so each label is centred on the whole value i. The first label is
        /// empty.
        /// </summary>
        private void LoadChart2()
        {
            string[] SeriesNames = { "0", "1", "2", "3", "4" };
            System.Drawing.Color[] SeriesColors = { Color.Black, Color.Blue, Color.Green, Color.DarkOrange, Color.Maroon };

            chart2.ChartAreas[0].BackColor = Color.White;

            chart2.ChartAreas[0].AxisX.LabelStyle.ForeColor = Color.White;
            chart2.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;

            chart2.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 14);

            chart2.Legends[0].Font = new Font("Arial", 12);

            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Maximum = 100;

            chart2.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart2.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;

            chart2.ChartAreas[0].AxisX.Interval = 1;

            System.Windows.Forms.DataVisualization.Charting.Series s = chart2.Series.Add("1st");
            s.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            s.Name = "1st";
            s.Points.Add(new double[] { 55 });
            s.Points.Add(new double[] { 10 });
            s.Points.Add(new double[] { 50 });
            s.Points.Add(new double[] { 50 });

            s = chart2.Series.Add("2nd");
            s.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            s.Name = "2nd";
            s.Points.Add(new double[] { 80 });
            s.Points.Add(new double[] { 90 });
            s.Points.Add(new double[] { 10 });
            s.Points.Add(new double[] { 10 });

            s = chart2.Series.Add("3rd");
            s.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            s.Name = "3rd";
            s.Points.Add(new double[] { 80 });
            s.Points.Add(new double[] { 90 });
            s.Points.Add(new double[] { 10 });
            s.Points.Add(new double[] { 10 });

            string[] sLabel = { "", "AE_FIRM", "MOD_PCT", "DSF_PCT"};
            for (int i = 0; i < 4; i++)
            {
                chart2.ChartAreas[0].AxisX.CustomLabels.Add(new System.Windows.Forms.DataVisualization.Charting.CustomLabel(i - 0.5, i + 0.5,
                    sLabel[i], 0, System.Windows.Forms.DataVisualization.Charting.LabelMarkStyle.None));
            }
        }

        /// <summary>
        /// Draws gear iGear as the active series in the comparison mode, where the Ramp series
        /// shows the FVB values copied in for that gear.
        /// </summary>
        private void RunMbedFirmDataCheck(int iGear)
        {
            SetFirmChartSeries(iGear, true, true);
        }

        /// <summary>
        /// Redraws gear series csIndex over 100 pedal positions, where 1 to 4 are the gear lines.
        /// It first copies that gear's FV and FVB into FVd; other indexes leave FVd as it was.
        /// Breakpoints on the active series get red markers with a tag and a bias label. In
        /// comparison mode every series but Gas is cleared, and Ramp is drawn thick and holds FVB.
        /// Otherwise the Ramp line width is set to 0.
        /// </summary>
        private void SetFirmChartSeries(int csIndex, bool bActiveSeries, bool bDoMbedTest = false)
        {

            chart1.Series["Ramp"].Points.Clear();

            if (csIndex == 1)
            {
                FVd.FV = FVd1.FV;
                FVd.FVB = FVd1.FVB;
            }

            if (csIndex == 2)
            {
                FVd.FV = FVd2.FV;
                FVd.FVB = FVd2.FVB;
            }

            if (csIndex == 3)
            {
                FVd.FV = FVd3.FV;
                FVd.FVB = FVd3.FVB;
            }

            if (csIndex == 4)
            {
                FVd.FV = FVd4.FV;
                FVd.FVB = FVd4.FVB;
            }

            if (bDoMbedTest)
            {
                // Starts at 1 so the Gas reference line is kept.
                for (int i = 1; i < chart1.Series.Count; i++)
                {
                    chart1.Series[i].Points.Clear();
                }
            }
            else
            {
                chart1.Series[csIndex].Points.Clear();
            }

            if (bActiveSeries)
            {
                chart1.Series[csIndex].BorderWidth = 4;
            }

            // Only the csIndex series is touched, and only when it is not active, where it is
            // thinned to 1.
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                if (!bActiveSeries && csIndex == i)
                {
                    chart1.Series[i].BorderWidth = 1;
                }
            }

            if (bDoMbedTest)
            {
                chart1.Series["Ramp"].BorderWidth = 4;
                chart1.Series[csIndex].BorderWidth = 2;
            }
            else
            {
                chart1.Series["Ramp"].BorderWidth = 0;
            }

            // These are the gear's three breakpoint positions, read from the csIndex entry of each
            // setting and later compared with the pedal step ii.
            int ImmovableFirm = Str.GetAssignValByIndex_Int32(mdSave.USFR1, "[", "]", csIndex);
            int RentrantFirm = Str.GetAssignValByIndex_Int32(mdSave.USFR2, "[", "]", csIndex);
            int KickDownFirm = Str.GetAssignValByIndex_Int32(mdSave.USFR3, "[", "]", csIndex);

            int iCount = -1;
            string sVal = "FV" + csIndex.ToString() + "=";
            for (int ii = 0; ii < 100; ii++)
            {
                double d = 0;
                double d2 = 0;
                // The firmness value is scaled by 100 and rounded to one decimal through
                // formatting, for example 45.67 becomes "45.7" and then 45.7. Formatting and
                // parsing both use the current culture, so the round trip agrees.
                d = Convert.ToDouble(GetFirmnessVal(csIndex, ii, ImmovableFirm, RentrantFirm, KickDownFirm) * 100);
                d = Convert.ToDouble(string.Format("{0:0.#}", d));
                sVal = sVal + ii.ToString() + "[" + d.ToString() + "]";

                if ( bDoMbedTest)
                {
                    // FVB entry ii+1 is plotted at x = ii.
                    d2 = Str.GetAssignValByIndex_Dbl(FVd.FVB, "[", "]", ii + 1);
                    d2 = Convert.ToDouble(string.Format("{0:0.#}", d2));
                    chart1.Series["Ramp"].Points.AddXY(ii, d2);
                }

                chart1.Series[csIndex].Points.AddXY(ii, d);
                // Points[ii] is the point just added only because this series was cleared before
                // the loop.
                System.Windows.Forms.DataVisualization.Charting.DataPoint p = chart1.Series[csIndex].Points[ii];

                // iCount starts at -1, so value labels appear at ii = 10, 20, ..., 90 and not at
                // 0.
                if (bActiveSeries)
                {
                    ++iCount;
                    if (iCount == 10)
                    {
                        iCount = 0;
                        p.LabelForeColor = chart1.Series[csIndex].Color;
                        p.IsValueShownAsLabel = true;
                    }

                    // The value 99 means "not a breakpoint". When two breakpoints share a
                    // position, the later test wins: kick-down over re-entrant over immovable.
                    int IFR = 99;
                    if (ii == ImmovableFirm)
                    {
                        IFR = 0;
                    }
                    if (ii == RentrantFirm)
                    {
                        IFR = 1;
                    }
                    if (ii == KickDownFirm)
                    {
                        IFR = 2;
                    }

                    if (IFR != 99)
                    {
                        // The tag, such as "S=2;I=1;T=FIRM;A=USFB;", records on the point which
                        // gear and which breakpoint it marks.
                        string sTag = "S=" + csIndex.ToString() + ";";
                        sTag = sTag + "I=" + IFR.ToString() + ";";
                        sTag = sTag + "T=FIRM;";
                        sTag = sTag + "A=USFB;";

                        string sBias = "";
                        switch (IFR)
                        {
                            case 0: sBias = Str.GetAssignValByIndex(mdSave.USFR1_BIAS, "[", "]", csIndex); break;
                            case 1: sBias = Str.GetAssignValByIndex(mdSave.USFR2_BIAS, "[", "]", csIndex); break;
                            case 2: sBias = Str.GetAssignValByIndex(mdSave.USFR3_BIAS, "[", "]", csIndex); break;
                        }

                        // The label shows the value over its bias in brackets, for example "45.7"
                        // then "(5)" on the next line.
                        sBias = p.YValues[0].ToString() + "\r\n(" + sBias + ")";

                        Color Highlight = Color.Red;

                        p.MarkerColor = Highlight;
                        p.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;

                        p.Tag = sTag;
                        p.LabelForeColor = Highlight;
                        p.Label = sBias;

                        p.Font = new System.Drawing.Font(p.Font.Name, 14, System.Drawing.FontStyle.Bold);
                    }
                }
            }
        }

        /// <summary>
        /// Shows only the ramp curve. It clears every series except Gas, thins them, and plots Ramp
        /// thickly over 100 pedal steps. Start, end and bias fall back to 20, 80 and 0 when the
        /// saved text is not numeric. Labels appear every tenth step, and the start and end points
        /// get red markers.
        /// </summary>
        private void SetFirmChartRamp()
        {
            for (int i = 1; i < chart1.Series.Count; i++)
            {
                chart1.Series[i].Points.Clear();
                chart1.Series[i].BorderWidth = 1;
            }

            chart1.Series["Ramp"].BorderWidth = 4;

            int iCount = -1;

            int StartRamp = 20;
            if (strIsNumber(mdSave.RAMP_START))
            {
                StartRamp = Convert.ToInt32(mdSave.RAMP_START);
            }
            int EndRamp = 80;
            if (strIsNumber(mdSave.RAMP_END))
            {
                EndRamp = Convert.ToInt32(mdSave.RAMP_END);
            }
            Decimal Bias = 0;
            if (strIsNumber(mdSave.RAMP_BIAS))
            {
                Bias = Convert.ToDecimal(mdSave.RAMP_BIAS);
            }

            for (int ii = 0; ii < 100; ii++)
            {
                // The pedal step is turned into a percent along the start-to-end range. It is then
                // scaled to a fraction, biased, and scaled back to 0 to 100 before being rounded
                // to one decimal.
                int pct = GetPct(StartRamp, EndRamp, ii);

                float fPct = 0;
                fPct = (float)(GetPctValue_flt(0, 100, pct, false) / 100d);
                fPct = (float)(GetBiasValue(0, 100, pct,
                    (float)Bias, fPct, 0, 100, false) * 100);

                double d = Convert.ToDouble(string.Format("{0:0.#}", fPct));
                chart1.Series["Ramp"].Points.AddXY(ii, d);

                System.Windows.Forms.DataVisualization.Charting.DataPoint p = chart1.Series["Ramp"].Points[ii];

                ++iCount;
                if (iCount == 10)
                {
                    iCount = 0;
                    p.LabelForeColor = Color.DarkRed;
                    p.IsValueShownAsLabel = true;
                    p.Font = new System.Drawing.Font(p.Font.Name, 14, System.Drawing.FontStyle.Bold);
                }

                int IFR = 99;
                // If start and end are equal, the end test runs second and the point is tagged
                // I=1.
                if (ii == StartRamp)
                {
                    IFR = 0;
                }
                if (ii == EndRamp)
                {
                    IFR = 1;
                }

                if (IFR != 99)
                {
                    // The ramp tag has no gear part, such as "I=0;T=RAMP;A=RAMP;". The label is
                    // just the plotted value.
                    string sTag = "I=" + IFR.ToString() + ";";
                    sTag = sTag + "T=RAMP;";
                    sTag = sTag + "A=RAMP;";

                    string sBias = "";
                    switch (IFR)
                    {
                        case 0: break;
                        case 1: break;
                        case 2: break;
                    }

                    sBias = p.YValues[0].ToString();

                    Color Highlight = Color.Red;

                    p.MarkerColor = Highlight;
                    p.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;

                    p.Tag = sTag;
                    p.LabelForeColor = Highlight;
                    p.Label = sBias;

                    p.Font = new System.Drawing.Font(p.Font.Name, 14, System.Drawing.FontStyle.Bold);
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Removes the monitor tab and shows a modal message box, which blocks until it is closed.
        /// The tab is then put back at position 0, so it ends up first whatever its earlier place.
        /// </summary>
        public void SetManagerMode()
        {
            tabControl1.TabPages.Remove(tab_VTCM_Monitor);
            System.Windows.Forms.MessageBox.Show("Now it comes Back");
            tabControl1.TabPages.Insert(0, tab_VTCM_Monitor);
        }

        #endregion

    }
    //
    //-------------------------------------------------------
    //  End of MainForm
    //
}
