/*
 * Moves settings between INI files and the form's controls, using paired objects where the second
 * (cdSave, mdSave) holds edits and the first (cd, md) holds what was last loaded. Common vehicle
 * and app settings live in the comIniName file. Per-mode settings live in MODE<n>.txt, except each
 * mode's colors, which are kept in the common file. Each Set method writes only keys whose edited
 * value differs from the loaded one, then calls its Get counterpart. That counterpart rereads the
 * file, copies every value into both objects so they match again, and pushes them to the controls.
 * Values are written with a trailing ";" that reading strips.
 */
using System;

using System.Windows.Forms;

namespace VTCM_Manager {
    public partial class MainForm : Form {

        /// <summary>
        /// Returns the value to keep for a setting: sIn when sValNew is "NaN" or fails strIsNumber,
        /// otherwise sValNew. An accepted value is passed to sendMessage only when sMsgID is
        /// non-empty, as sMsgID followed by the value; e.g. sMsgID "R" with sValNew "42" sends
        /// "R42" and returns "42".
        /// </summary>
        public string UpdateValue(string sIn, string sValNew, string sMsgID = "") {
            //store in temp and change only that. Copy over later if a change event is valid
            string sBuffer = sIn;

            if (sValNew == "NaN") {
               return sBuffer;
            }
            if (strIsNumber(sValNew) == false) {
                return sBuffer;
            }
            else { 
                sBuffer = sValNew;

                // An empty message id makes this a local-only update; the accepted value is still
                // returned.
                if (sMsgID.Length > 0) {
                    string sSet = sMsgID + sValNew;
                    sendMessage(sSet);
                }

                return sBuffer;
            }
        }

        /// <summary>
        /// Writes each VEHICLE and APPS key whose cdSave value differs from cd, as the cdSave value
        /// plus ";", and leaves unchanged keys as they are in the file. Gear ratios are never
        /// written here.
        /// </summary>
        private void SetIniDataCom(bool bSendMsg) {
            comIni = new IniFile(LocalFilePath(comIniName));
            string sKEY = "VEHICLE";

            if (cd.RPM_MAX != cdSave.RPM_MAX) {
                comIni.IniWriteValue(sKEY, "RPM_MAX", cdSave.RPM_MAX.ToString() + ";");
            }
            if (cd.RPM_MIN != cdSave.RPM_MIN) {
                comIni.IniWriteValue(sKEY, "RPM_MIN", cdSave.RPM_MIN.ToString() + ";");
            }
            if (cd.MPH_MAX != cdSave.MPH_MAX) {
                comIni.IniWriteValue(sKEY, "MPH_MAX", cdSave.MPH_MAX.ToString() + ";");
            }
            if (cd.TIRE_DIA != cdSave.TIRE_DIA) {
                comIni.IniWriteValue(sKEY, "TIRE_DIA", cdSave.TIRE_DIA.ToString() + ";");
            }
            if (cd.REAR_GEAR != cdSave.REAR_GEAR) {
                comIni.IniWriteValue(sKEY, "REAR_GEAR", cdSave.REAR_GEAR.ToString() + ";");
            }

            sKEY = "APPS";
            if (cd.RPM_X != cdSave.RPM_X) {
                comIni.IniWriteValue(sKEY, "RPM_X", cdSave.RPM_X.ToString() + ";");
            }
            if (cd.PRD_FIRM != cdSave.PRD_FIRM) {
                comIni.IniWriteValue(sKEY, "PRD_FIRM", cdSave.PRD_FIRM.ToString() + ";");
            }
            if (cd.AUTO_ENGAGE != cdSave.AUTO_ENGAGE) {
                comIni.IniWriteValue(sKEY, "AUTO_ENGAGE", cdSave.AUTO_ENGAGE.ToString() + ";");
            }
            if (cd.FIRM_ENGAGE != cdSave.FIRM_ENGAGE) {
                comIni.IniWriteValue(sKEY, "FIRM_ENGAGE", cdSave.FIRM_ENGAGE.ToString() + ";");
            }
            if (cd.SHIFT_ENGAGE != cdSave.SHIFT_ENGAGE) {
                comIni.IniWriteValue(sKEY, "SHIFT_ENGAGE", cdSave.SHIFT_ENGAGE.ToString() + ";");
            }
            if (cd.FIRM_DRIVE != cdSave.FIRM_DRIVE) {
                comIni.IniWriteValue(sKEY, "FIRM_DRIVE", cdSave.FIRM_DRIVE.ToString() + ";");
            }

            // Rereading makes cd and cdSave equal again, so a second save with no edits writes
            // nothing; passing false refreshes the controls with sending off.
            GetIniDataCom(false);    
        }

        /// <summary>
        /// Loads VEHICLE and APPS into cd and cdSave with the same value, clearing any pending
        /// difference SetIniDataCom would otherwise write. It then applies the slider and spinner
        /// scales and fills the controls.
        /// </summary>
        private void GetIniDataCom(bool bSendMsg) {

            comIni = new IniFile(LocalFilePath(comIniName));
            string sKEY = "VEHICLE";

            // Each numeric setting passes its NumericUpDown's Maximum and Minimum as the bounds to
            // GetIniVal_Int. These are the same ranges SetIniCOMControls later assigns the values
            // into, and NumericUpDown throws for a Value outside Minimum..Maximum.
            cdSave.RPM_MIN = cd.RPM_MIN = GetIniVal_Int(comIni, sKEY, "RPM_MIN", (int)nud_MinRPM.Maximum, (int)nud_MinRPM.Minimum);
            cdSave.RPM_MAX = cd.RPM_MAX = GetIniVal_Int(comIni, sKEY, "RPM_MAX", (int)nud_MaxRPM.Maximum, (int)nud_MaxRPM.Minimum);
            cdSave.MPH_MAX = cd.MPH_MAX = GetIniVal_Int(comIni, sKEY, "MPH_MAX", (int)nud_MaxMPH.Maximum, (int)nud_MaxMPH.Minimum);
        
            // Gear ratios are kept as text for the labels, with the stored ";" stripped and
            // FixNullStr applied.
            cdSave._1ST_GEAR = cd._1ST_GEAR = Str.FixNullStr(comIni.IniReadValue(sKEY, "1ST_GEAR").Replace(";", ""));
            cdSave._2ND_GEAR = cd._2ND_GEAR = Str.FixNullStr(comIni.IniReadValue(sKEY, "2ND_GEAR").Replace(";", ""));
            cdSave._3RD_GEAR = cd._3RD_GEAR = Str.FixNullStr(comIni.IniReadValue(sKEY, "3RD_GEAR").Replace(";", ""));
            cdSave._4TH_GEAR = cd._4TH_GEAR = Str.FixNullStr(comIni.IniReadValue(sKEY, "4TH_GEAR").Replace(";", ""));
            cdSave._5TH_GEAR = cd._5TH_GEAR = Str.FixNullStr(comIni.IniReadValue(sKEY, "5TH_GEAR").Replace(";", ""));

            // REAR_GEAR and TIRE_DIA are read as decimals through GetIniVal_Dec, bounded by their
            // spinners like the integer settings.
            cdSave.REAR_GEAR = cd.REAR_GEAR = GetIniVal_Dec(comIni, sKEY, "REAR_GEAR", nud_RearGR.Maximum, nud_RearGR.Minimum);
            cdSave.TIRE_DIA = cd.TIRE_DIA = GetIniVal_Dec(comIni, sKEY, "TIRE_DIA", nud_TireDia.Maximum, nud_TireDia.Minimum);
            
            sKEY = "APPS";            
  
            // The four engage and drive flags use 1 and 0 as bounds and are later shown as checked
            // only when equal to 1. The last argument is "1" for the first three and "0" for
            // FIRM_DRIVE.
            cdSave.AUTO_ENGAGE = cd.AUTO_ENGAGE = GetIniVal_Int(comIni, sKEY, "AUTO_ENGAGE", 1, 0, "1");
            cdSave.FIRM_ENGAGE = cd.FIRM_ENGAGE = GetIniVal_Int(comIni, sKEY, "FIRM_ENGAGE", 1, 0, "1");
            cdSave.SHIFT_ENGAGE = cd.SHIFT_ENGAGE = GetIniVal_Int(comIni, sKEY, "SHIFT_ENGAGE", 1, 0, "1");
            cdSave.FIRM_DRIVE = cd.FIRM_DRIVE = GetIniVal_Int(comIni, sKEY, "FIRM_DRIVE", 1, 0, "0");

            cdSave.PRD_FIRM = cd.PRD_FIRM = GetIniVal_Int(comIni, sKEY, "PRD_FIRM", (int)nud_AeFirmness.Maximum, (int)nud_AeFirmness.Minimum, "10");
            // RPM_X is bounded by the fixed numbers 25 and 0 rather than by a control.
            cdSave.RPM_X = cd.RPM_X = GetIniVal_Int(comIni, sKEY, "RPM_X", 25, 0, "10");

            // Must run after cd is loaded, since the RPM scale of the S controls is taken from
            // cd.RPM_MIN and cd.RPM_MAX.
            SetMODEControlAttributes(bSendMsg);
        }

        /// <summary>
        /// Resets the four S sliders to a 0–100 integer scale with step 1 and a tick every 5, and
        /// sets the four spinners to whole-number steps of 1. Spinner Maximum and Minimum are left
        /// for the caller to set.
        /// </summary>
        private void SetS_ModeControlAttributeDefaults() {

            nud_S1.Increment = nud_S2.Increment = nud_S3.Increment = nud_S4.Increment = 1;

            nud_S1.DecimalPlaces = nud_S2.DecimalPlaces = nud_S3.DecimalPlaces = nud_S4.DecimalPlaces = 0;

            tb_S1.Enabled = tb_S2.Enabled = tb_S3.Enabled = tb_S4.Enabled = true;

            tb_S1.Maximum = tb_S2.Maximum = tb_S3.Maximum = tb_S4.Maximum = 100;
            tb_S1.Minimum = tb_S2.Minimum = tb_S3.Minimum = tb_S4.Minimum = 0;
            tb_S1.SmallChange = tb_S2.SmallChange = tb_S3.SmallChange = tb_S4.SmallChange = 1;
            tb_S1.LargeChange = tb_S2.LargeChange = tb_S3.LargeChange = tb_S4.LargeChange = 1;
            tb_S1.TickFrequency = tb_S2.TickFrequency = tb_S3.TickFrequency = tb_S4.TickFrequency = 5;
        }

        /// <summary>
        /// Picks the scale of the four S sliders and spinners from the checked mode radio button.
        /// With rbSetS_MPH the range follows cd; e.g. RPM_MIN 500 and RPM_MAX 6500 give a 500–6500
        /// slider stepping 10 and 50 with a tick every 500. The percent modes give 0–100 stepping 1
        /// and 5, and Rise gives spinners of 0–2 in steps of 0.1 with two decimals. If none of
        /// these buttons is checked, the previous scales stay.
        /// </summary>
        private void SetMODEControlAttributes(bool bSendMsg) {

            // Changing Minimum or Maximum can move a control's Value and raise its ValueChanged
            // event. So sending follows the caller's flag, and bWrite2Save is held false until the
            // new ranges are in place.
            bAllowSendMsg = bSendMsg;
            bWrite2Save = false;

            // This branch does not call the defaults method, so it sets Increment and
            // DecimalPlaces itself.
            if (rbSetS_MPH.Checked) {
                tb_S1.Maximum = tb_S2.Maximum = tb_S3.Maximum = tb_S4.Maximum = cd.RPM_MAX;
                tb_S1.Minimum = tb_S2.Minimum = tb_S3.Minimum = tb_S4.Minimum = cd.RPM_MIN;

                tb_S1.SmallChange = tb_S2.SmallChange = tb_S3.SmallChange = tb_S4.SmallChange = 10;
                tb_S1.LargeChange = tb_S2.LargeChange = tb_S3.LargeChange = tb_S4.LargeChange = 50;
                tb_S1.TickFrequency = tb_S2.TickFrequency = tb_S3.TickFrequency = tb_S4.TickFrequency = 500;
                
                nud_S1.Maximum = nud_S2.Maximum = nud_S3.Maximum = nud_S4.Maximum = cd.RPM_MAX;
                nud_S1.Minimum = nud_S2.Minimum = nud_S3.Minimum = nud_S4.Minimum = cd.RPM_MIN;

                nud_S1.Increment = nud_S2.Increment = nud_S3.Increment = nud_S4.Increment = 10;
                nud_S1.DecimalPlaces = nud_S2.DecimalPlaces = nud_S3.DecimalPlaces = nud_S4.DecimalPlaces = 0;
            }

            if (rbSetS_DS_PCT.Checked || rbSetS_DS_PCT_BRK.Checked || rbSetS_KD_PCT.Checked || rbSetS_FLOAT.Checked ) {
                // Defaults run first so increments and decimals left by the RPM or Rise scales are
                // cleared before the percent values apply.
                SetS_ModeControlAttributeDefaults();

                tb_S1.SmallChange = tb_S2.SmallChange = tb_S3.SmallChange = tb_S4.SmallChange = 1;
                tb_S1.LargeChange = tb_S2.LargeChange = tb_S3.LargeChange = tb_S4.LargeChange = 5;

                nud_S1.Maximum = nud_S2.Maximum = nud_S3.Maximum = nud_S4.Maximum = 100;
                nud_S1.Minimum = nud_S2.Minimum = nud_S3.Minimum = nud_S4.Minimum = 0;
            }

            if (rbSetS_Rise.Checked) {
                SetS_ModeControlAttributeDefaults();

                nud_S1.DecimalPlaces = nud_S2.DecimalPlaces = nud_S3.DecimalPlaces = nud_S4.DecimalPlaces = 2;

                nud_S1.Increment = nud_S2.Increment = nud_S3.Increment = nud_S4.Increment = .1M;

                nud_S1.Maximum = nud_S2.Maximum = nud_S3.Maximum = nud_S4.Maximum = 2;
                nud_S1.Minimum = nud_S2.Minimum = nud_S3.Minimum = nud_S4.Minimum = 0;
            }
            
            // Both flags go back to true here even when bSendMsg is false; SetIniCOMControls below
            // lowers bAllowSendMsg again for its own updates.
            bAllowSendMsg = true;
            bWrite2Save = true;
            SetIniCOMControls(bSendMsg);
        }
        
        /// <summary>
        /// Copies the loaded cdSave values into the checkboxes, spinners and gear labels while
        /// bAllowSendMsg follows bSendMsg, then sets it back to true. A flag checkbox is checked
        /// only for the value 1, so any other stored number shows unchecked.
        /// </summary>
        private void SetIniCOMControls(bool bSendMsg) {
            
            bAllowSendMsg = bSendMsg;

            cb_AutoEngage.Checked  = cdSave.AUTO_ENGAGE == 1;
            cb_FirmEngage.Checked  = cdSave.FIRM_ENGAGE == 1;
            cb_ShiftEngage.Checked = cdSave.SHIFT_ENGAGE == 1;
            cb_FirmInDrive.Checked = cdSave.FIRM_DRIVE == 1;
            nud_MinRPM.Value = cdSave.RPM_MIN;
            nud_MaxRPM.Value = cdSave.RPM_MAX;
            nud_MaxMPH.Value = cdSave.MPH_MAX;
            nud_AeFirmness.Value = cdSave.PRD_FIRM;
            lbl_1GR.Text = cdSave._1ST_GEAR;
            lbl_2GR.Text = cdSave._2ND_GEAR;
            lbl_3GR.Text = cdSave._3RD_GEAR;
            lbl_4GR.Text = cdSave._4TH_GEAR;
            lbl_5GR.Text = cdSave._5TH_GEAR;
            
            nud_RearGR.Value = cdSave.REAR_GEAR;
            nud_TireDia.Value = cdSave.TIRE_DIA;

            bAllowSendMsg = true;
        }
        
        /// <summary>
        /// Saves the current mode. Colors go to the common file under MODE_COLORS with the mode
        /// number appended to each key, and the rest go to MODE&lt;n&gt;.txt; e.g. mode 3 uses keys
        /// RGBM3, RGBS3 and RGBP3 and the file MODE3.txt. Only values where mdSave differs from md
        /// are written, then the mode is reloaded.
        /// </summary>
        private void SetIniDataMode(bool bSendMsg) {

            // Mode number 0 stops the save before any file is opened.
            if (vtcm.__MODE_NBR == 0) {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            
            string v = vtcm.__MODE_NBR.ToString();
            
            sMode = "MODE" + v;
            comIni = new IniFile(LocalFilePath(comIniName));
            modeIni = new IniFile(LocalFilePath(sMode + ".txt"));
            string sKEY;

            sKEY = "MODE_COLORS";
            if (md.RGBM != mdSave.RGBM) { comIni.IniWriteValue(sKEY, "RGBM" + v, mdSave.RGBM + ";"); }
            if (md.RGBS != mdSave.RGBS) { comIni.IniWriteValue(sKEY, "RGBS" + v, mdSave.RGBS + ";"); }
            if (md.RGBP != mdSave.RGBP) { comIni.IniWriteValue(sKEY, "RGBP" + v, mdSave.RGBP + ";"); }

            sKEY = "VTCM";
            if (md.RAMP != mdSave.RAMP) { modeIni.IniWriteValue(sKEY, "RAMP", mdSave.RAMP + ";"); }
            if (md.RAMP_START != mdSave.RAMP_START) { modeIni.IniWriteValue(sKEY, "RAMP_START", mdSave.RAMP_START + ";"); }
            if (md.RAMP_END != mdSave.RAMP_END) { modeIni.IniWriteValue(sKEY, "RAMP_END", mdSave.RAMP_END + ";"); }
            if (md.RAMP_BIAS != mdSave.RAMP_BIAS) { modeIni.IniWriteValue(sKEY, "RAMP_BIAS", mdSave.RAMP_BIAS + ";"); }

            // File keys do not all match the field names: US_RPM is stored as "RPM" and the
            // USFRn_BIAS fields as "USFBn". GetIniDataMode reads the same keys.
            if (md.US_RPM != mdSave.US_RPM) { modeIni.IniWriteValue(sKEY, "RPM", mdSave.US_RPM + ";"); }
            if (md.FLT != mdSave.FLT) { modeIni.IniWriteValue(sKEY, "FLT", mdSave.FLT + ";"); }

            if (md.DS_PCT_MIN != mdSave.DS_PCT_MIN) { modeIni.IniWriteValue(sKEY, "DS_PCT_MIN", mdSave.DS_PCT_MIN + ";"); }
            if (md.DS_PCT_BRK != mdSave.DS_PCT_BRK) { modeIni.IniWriteValue(sKEY, "DS_PCT_BRK", mdSave.DS_PCT_BRK + ";"); }
            if (md.DS_PCT_MAX != mdSave.DS_PCT_MAX) { modeIni.IniWriteValue(sKEY, "DS_PCT_MAX", mdSave.DS_PCT_MAX + ";"); }

            if (md.RISE != mdSave.RISE) { modeIni.IniWriteValue(sKEY, "RISE", mdSave.RISE + ";"); }

            sKEY = "SFC";
            if (md.USFR1 != mdSave.USFR1) { modeIni.IniWriteValue(sKEY, "USFR1", mdSave.USFR1 + ";"); }
            if (md.USFR2 != mdSave.USFR2) { modeIni.IniWriteValue(sKEY, "USFR2", mdSave.USFR2 + ";"); }
            if (md.USFR3 != mdSave.USFR3) { modeIni.IniWriteValue(sKEY, "USFR3", mdSave.USFR3 + ";"); }

            if (md.USFR1_BIAS != mdSave.USFR1_BIAS) { modeIni.IniWriteValue(sKEY, "USFB1", mdSave.USFR1_BIAS + ";"); }
            if (md.USFR2_BIAS != mdSave.USFR2_BIAS) { modeIni.IniWriteValue(sKEY, "USFB2", mdSave.USFR2_BIAS + ";"); }
            if (md.USFR3_BIAS != mdSave.USFR3_BIAS) { modeIni.IniWriteValue(sKEY, "USFB3", mdSave.USFR3_BIAS + ";"); }

            if (md.USF_MIN != mdSave.USF_MIN) { modeIni.IniWriteValue(sKEY, "USF_MIN", mdSave.USF_MIN + ";"); }
            if (md.USF_MID != mdSave.USF_MID) { modeIni.IniWriteValue(sKEY, "USF_MID", mdSave.USF_MID + ";"); }
            if (md.USF_MAX != mdSave.USF_MAX) { modeIni.IniWriteValue(sKEY, "USF_MAX", mdSave.USF_MAX + ";"); }

            if (md.DSF_PCT != mdSave.DSF_PCT) { modeIni.IniWriteValue(sKEY, "DSF_PCT", mdSave.DSF_PCT + ";"); }
            if (md.MOD_PCT != mdSave.MOD_PCT) { modeIni.IniWriteValue(sKEY, "MOD_PCT", mdSave.MOD_PCT + ";"); }
            
            // The cursor is reset before the reload, which sets the wait cursor again for its own
            // work.
            Cursor.Current = Cursors.Default;
            GetIniDataMode(bSendMsg);
        }
        
        /// <summary>
        /// Loads the current mode into md and mdSave with equal values, so nothing stays pending
        /// for SetIniDataMode. The values are then handed to the S and F control value methods.
        /// </summary>
        private void GetIniDataMode(bool bSendMsg) {

            // Any open color form is closed first, even when the mode number is 0 and nothing is
            // loaded.
            if (!frmColor.IsDisposed) { frmColor.Close(); }

            if (vtcm.__MODE_NBR == 0) {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // A description of "?" shows the message and ends the load without reading either
            // file.
            if (vtcm.__MODE_DESC == "?") {
                MessageBox.Show("VTCM Manager is not in a Known Mode? \r\n\r\n Please be sure you are connected to the VTCM device and a Mode is selected...");
                return;
            }

            string v = vtcm.__MODE_NBR.ToString();
            
            sMode = "MODE" + v;
            comIni = new IniFile(LocalFilePath(comIniName));
            modeIni = new IniFile(LocalFilePath(sMode + ".txt"));
            string sKEY;
            string s;

            sKEY = "MODE_COLORS";
            // Each color is also kept in sRGBM, sRGBS or sRGBP, alongside md and mdSave.
            mdSave.RGBM = md.RGBM = s = Str.FixNullStr(comIni.IniReadValue(sKEY, "RGBM" + v).Replace(";", ""));
            sRGBM = s;
            mdSave.RGBS = md.RGBS = s = Str.FixNullStr(comIni.IniReadValue(sKEY, "RGBS" + v).Replace(";", ""));
            sRGBS = s;
            mdSave.RGBP = md.RGBP = s = Str.FixNullStr(comIni.IniReadValue(sKEY, "RGBP" + v).Replace(";", ""));
            sRGBP = s;

            sKEY = "VTCM";
            // Unlike the colors and RPM, these VTCM and SFC values have only the ";" removed, with
            // no FixNullStr call.
            mdSave.RAMP = md.RAMP = modeIni.IniReadValue(sKEY, "RAMP").Replace(";", "");
            mdSave.RAMP_START = md.RAMP_START = modeIni.IniReadValue(sKEY, "RAMP_START").Replace(";", "");
            mdSave.RAMP_END = md.RAMP_END = modeIni.IniReadValue(sKEY, "RAMP_END").Replace(";", "");
            mdSave.RAMP_BIAS = md.RAMP_BIAS = modeIni.IniReadValue(sKEY, "RAMP_BIAS").Replace(";", "");
            mdSave.RISE = md.RISE = modeIni.IniReadValue(sKEY, "RISE").Replace(";", "");
            mdSave.FLT = md.FLT = modeIni.IniReadValue(sKEY, "FLT").Replace(";", "");
            mdSave.DS_PCT_MIN = md.DS_PCT_MIN = modeIni.IniReadValue(sKEY, "DS_PCT_MIN").Replace(";", "");
            mdSave.DS_PCT_BRK = md.DS_PCT_BRK = modeIni.IniReadValue(sKEY, "DS_PCT_BRK").Replace(";", "");
            mdSave.DS_PCT_MAX = md.DS_PCT_MAX = modeIni.IniReadValue(sKEY, "DS_PCT_MAX").Replace(";", "");
            mdSave.US_RPM = md.US_RPM = Str.FixNullStr(modeIni.IniReadValue(sKEY, "RPM").Replace(";", ""));
            
            sKEY = "SFC";
            mdSave.USFR1 = md.USFR1 = modeIni.IniReadValue(sKEY, "USFR1").Replace(";", "");
            mdSave.USFR2 = md.USFR2 = modeIni.IniReadValue(sKEY, "USFR2").Replace(";", "");
            mdSave.USFR3 = md.USFR3 = modeIni.IniReadValue(sKEY, "USFR3").Replace(";", "");
            mdSave.USFR1_BIAS = md.USFR1_BIAS = modeIni.IniReadValue(sKEY, "USFB1").Replace(";", "");
            mdSave.USFR2_BIAS = md.USFR2_BIAS = modeIni.IniReadValue(sKEY, "USFB2").Replace(";", "");
            mdSave.USFR3_BIAS = md.USFR3_BIAS = modeIni.IniReadValue(sKEY, "USFB3").Replace(";", "");
            mdSave.USF_MIN = md.USF_MIN = modeIni.IniReadValue(sKEY, "USF_MIN").Replace(";", "");
            mdSave.USF_MID = md.USF_MID = modeIni.IniReadValue(sKEY, "USF_MID").Replace(";", "");
            mdSave.USF_MAX = md.USF_MAX = modeIni.IniReadValue(sKEY, "USF_MAX").Replace(";", "");
            mdSave.DSF_PCT = md.DSF_PCT = modeIni.IniReadValue(sKEY, "DSF_PCT").Replace(";", "");
            mdSave.MOD_PCT = md.MOD_PCT = modeIni.IniReadValue(sKEY, "MOD_PCT").Replace(";", "");

            // S controls are filled before F controls; both read the md values loaded above.
            SetS_MODEControlValues(bSendMsg);
            SetF_MODEControlValues(bSendMsg);

            Cursor.Current = Cursors.Default;
        }
    }
}
