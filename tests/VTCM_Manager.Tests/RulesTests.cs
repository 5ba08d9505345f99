/*
 * Checks the rules the manager's jobs depend on: INI read and write, bracketed-list parsing,
 * control value scaling, settings loading, CAN message filtering, mode replies, firmness charts
 * and log start. Each test builds a fresh App, and some also build a Module, inside using blocks
 * so both are disposed at the end. Harness.Pump waits until its condition holds and returns
 * whether it ever did, so assertions on it cover work that finishes later.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VTCM_Manager;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RulesTests
{
    [Fact]
    public void IniFile_ReadsAndWritesProfileSectionsAndKeys()
    {
        // A GUID-named folder keeps each run's file apart from earlier runs.
        string path = Path.Combine(Path.GetTempPath(), "vtcm_ini_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(path);
        IniFile ini = new IniFile(path + "\\test.txt");
        // A key that was never written reads back as an empty string, not null.
        Assert.Equal("", ini.IniReadValue("VEHICLE", "RPM_MAX"));
        ini.IniWriteValue("VEHICLE", "RPM_MAX", "6000;");
        ini.IniWriteValue("VEHICLE", "MPH_MAX", "120;");
        ini.IniWriteValue("APPS", "RPM_X", "10;");
        ini.IniWriteValue("vehicle", "rpm_max", "5000;");
        Assert.Equal("5000;", ini.IniReadValue("Vehicle", "RPM_MAX"));
        // A key is looked up only in its own section, so MPH_MAX under APPS is empty.
        Assert.Equal("", ini.IniReadValue("APPS", "MPH_MAX"));
        ini.IniWriteValue("VEHICLE", "MPH_MAX", null);
        Assert.Equal("", ini.IniReadValue("VEHICLE", "MPH_MAX"));
        Assert.Equal("10;", ini.IniReadValue("APPS", "RPM_X"));
        // The file text is lowercased before comparison, so only the structure and values are
        // checked, not the case of the names.
        Assert.Equal("[vehicle]\nrpm_max=5000;\n[apps]\nrpm_x=10;\n", File.ReadAllText(Path.Combine(path, "test.txt")).ToLower());
        ini.IniWriteValue("APPS", "LONG", new string('7', 300));
        // A 300-character value reads back as only its first 254 characters.
        Assert.Equal(new string('7', 254), ini.IniReadValue("APPS", "LONG"));
        Directory.Delete(path, true);
    }

    [Fact]
    public void BracketedLists_AnEntryPastTheEndIsEmptyAFractionIsReadAndABigValueIsClamped()
    {
        // Index 1 is the first bracketed value, so index 2 on "0[20]1[25]" gives "25"; index 3
        // runs past the end and gives "".
        Assert.Equal("25", MainForm.Str.GetAssignValByIndex("0[20]1[25]", "[", "]", 2));
        Assert.Equal("", MainForm.Str.GetAssignValByIndex("0[20]1[25]", "[", "]", 3));
        // Index 0 gives "" even when the list starts with a bracket.
        Assert.Equal("", MainForm.Str.GetAssignValByIndex("[20][25]", "[", "]", 0));
        // "20.4" is read and comes back as the integer 20.
        Assert.Equal(20, MainForm.Str.GetAssignValByIndex_Int32("0[20.4]", "[", "]", 1));
        // 99999999999 does not fit in an Int32, and the result is 99, the same as the fourth
        // argument.
        Assert.Equal(99, MainForm.Str.GetAssignVal_Int("I=99999999999;", "I=", ";", 99, 0));
    }

    [Fact]
    public void ControlValues_ABoxTakesAListEntryAndPercentsCountFromTheRangeStart()
    {
        using (App app = new App())
        {
            Panel panel = new Panel();
            NumericUpDown box = new NumericUpDown { Name = "nud_S0", Tag = "MODE" };
            panel.Controls.Add(box);
            // The list "0[5]" and the name prefix "nud_S" put 5 into the box named nud_S0, whose
            // Tag matches "MODE".
            Harness.Call(app.Form, "SetControlArrayValues", "0[5]", "MODE", "nud_S", panel, 1);
            Assert.Equal(5, box.Value);
            // 60 lies 50 of the 100 units between 10 and 110, which is 50 %.
            Assert.Equal(50, Harness.Call(app.Form, "GetPct_Dec", 10m, 110m, 60m));
            // This is the reverse step: 50 % of the 10..110 range on a scale of 100 gives 10 + 50
            // = 60.
            Assert.Equal(60m, Harness.Call(app.Form, "GetScaleValue_Dec", 10m, 110m, 50m, 100));
        }
    }

    [Fact]
    public void MissingSettingsFile_WarnsAndKeepsSaveOff()
    {
        // The App starts without MODE2.txt.
        using (App app = new App(missing: "MODE2.txt"))
        {
            Assert.True(Harness.Pump(() => app.Ctl<Label>("lbl_SettingsWarning").Text == "Config Files Are Missing!"));
            Assert.False(app.Ctl<ToolStripMenuItem>("menuSave").Enabled);
        }
    }

    [Fact]
    public void VehicleSettings_OutOfRangeValuesAreClampedAndMissingKeysTakeTheirDefaults()
    {
        using (App app = new App())
        {
            // The file is rewritten after start-up, and selecting tab 0 makes the form read it
            // again.
            File.WriteAllText(Path.Combine(Harness.Dir, "COMMON.txt"), "[VEHICLE]\nRPM_MAX=99999;\nTIRE_DIA=abc;\n");
            app.Ctl<TabControl>("tabControl2").SelectedIndex = 0;
            // 99999 is clamped to 10000, and the non-numeric TIRE_DIA falls back to 15.
            Assert.Equal(10000, app.Ctl<NumericUpDown>("nud_MaxRPM").Value);
            Assert.Equal(15, app.Ctl<NumericUpDown>("nud_TireDia").Value);
            // The three keys absent from the file take their defaults: true, false and 10.
            Assert.True(app.Ctl<CheckBox>("cb_AutoEngage").Checked);
            Assert.False(app.Ctl<CheckBox>("cb_FirmInDrive").Checked);
            Assert.Equal(10, app.Ctl<NumericUpDown>("nud_AeFirmness").Value);
        }
    }

    [Fact]
    public void CanLines_FillTheListButOnlyWellFormedFilteredFramesReachTheirSlot()
    {
        using (App app = new App())
        {
            // This frame comes in before any filter is set, so it only adds its ID to the list.
            Harness.Call(app.Form, "ProcessMessage", "C2=1A62AB01;");
            Harness.Set(app.Form, "sCanMsgFilter", "F0[C2:1A6]");
            // This frame differs from the accepted one only in the digit after the ID, and it
            // leaves the slot's data null.
            Harness.Call(app.Form, "ProcessMessage", "C2=1A63AB01;");
            Assert.Null(Harness.Get<string>(app.Ctl<object>("cd1"), "data"));
            Harness.Call(app.Form, "ProcessMessage", "C2=1A62AB01;");
            Assert.Equal("AB01", Harness.Get<string>(app.Ctl<object>("cd1"), "data"));
            // After three frames the list and CAN_IDs.txt each hold the ID "C2:1A6" just once.
            Assert.Equal("C2:1A6", app.Ctl<ListBox>("listBoxMsgs").Items[0]);
            Assert.Equal(1, app.Ctl<ListBox>("listBoxMsgs").Items.Count);
            Assert.Equal("C2:1A6" + Environment.NewLine, File.ReadAllText(Path.Combine(Harness.Dir, "CAN_IDs.txt")));
        }
    }

    [Fact]
    public void ModeReplies_ParseTheBracketedFieldsAndADisabledModeLoadsNothing()
    {
        using (App app = new App())
        {
            // The second and third bracketed fields of the GAS reply go to the ramp and filter
            // values, 25 and 30.
            Harness.Call(app.Form, "ProcessMessage", "GAS=[40][25][30];");
            // The third SFV field, 20, becomes MF_VPct, and the second is kept as the text "6.30".
            Harness.Call(app.Form, "ProcessMessage", "SFV=[45][6.30][20][2.80];");
            // One line can carry several KEY=value; pairs, and D gives the speed delta of -2.
            Harness.Call(app.Form, "ProcessMessage", "MPH=33;D=-2;");
            Assert.Equal(25, MainForm.vtcm.PEDAL_GAS_RAMP);
            Assert.Equal(30, MainForm.vtcm.PEDAL_GAS_FLT);
            Assert.Equal(20, MainForm.vtcm.MF_VPct);
            Assert.Equal("6.30", MainForm.vtcm.SF_Volt);
            Assert.Equal(-2, MainForm.vtcm.__MPH_DELTA);
            // A disabled mode reply sets the ramp end to 0 and shows Disabled in the status bar.
            Harness.Call(app.Form, "ProcessMessage", "MOD=[0][Disabled][0];");
            Harness.Pump(0.5);
            Assert.Equal(0, app.Ctl<NumericUpDown>("nud_RAMP_END").Value);
            Assert.Equal("Status: VTCM (Disabled)", app.Ctl<ToolStripStatusLabel>("ssLabel1").Text);
        }
    }

    [Fact]
    public void FirmnessCurve_PassesThroughTheBreakpointsAndTheBiasBendsIt()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(2);
            app.ShowTab("tab_SettingsChart");
            Chart chart = app.Ctl<Chart>("chart1");
            // All 100 points must be drawn before the values are checked.
            Assert.True(Harness.Pump(() => chart.Series[2].Points.Count == 100));
            Assert.Equal(40, chart.Series[2].Points[15].YValues[0]);
            Assert.Equal(70, chart.Series[2].Points[40].YValues[0]);
            Assert.Equal(100, chart.Series[2].Points[70].YValues[0]);
            Assert.Equal(100, chart.Series[2].Points[95].YValues[0]);
            // Pedal 28 lies 52 % along the middle part (55.6); USFB2 of 2 adds 2 x 4 x 0.52 x 0.48.
            Assert.Equal(57.6, chart.Series[2].Points[28].YValues[0], 1);
            // Switching to the ramp view redraws the "Ramp" series, which reads 0 at pedal 10 and
            // 100 at pedal 70.
            app.Ctl<RadioButton>("rbF_Ramp").PerformClick();
            Assert.True(Harness.Pump(() => chart.Series["Ramp"].Points.Count == 100));
            Assert.Equal(0, chart.Series["Ramp"].Points[10].YValues[0]);
            Assert.Equal(100, chart.Series["Ramp"].Points[70].YValues[0]);
        }
    }

    [Fact]
    public void FirmnessChart_TheModuleCurveIsDrawnBesideTheLocalOneAndADropOutsideThePlotChangesNothing()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(1);
            app.ShowTab("tab_SettingsChart");
            Chart chart = app.Ctl<Chart>("chart1");
            // While the box is ticked, the refresh asks the module for its curve with "FV=1", and
            // the module curve must equal the local one at pedal 50.
            app.Ctl<CheckBox>("cb_mbedTest").Checked = true;
            app.Ctl<Button>("cmd_RefreshChart_Firm").PerformClick();
            Assert.True(module.Got("FV=1"));
            Assert.True(Harness.Pump(() => chart.Series["Ramp"].Points.Count == 100));
            Assert.Equal(chart.Series[1].Points[50].YValues[0], chart.Series["Ramp"].Points[50].YValues[0]);

            app.Ctl<CheckBox>("cb_mbedTest").Checked = false;
            app.Ctl<Button>("cmd_RefreshChart_Firm").PerformClick();
            // USFR1 is saved before the drag so that it can be compared afterwards.
            string usfr1 = app.Ctl<MainForm.ModeData>("mdSave").USFR1;
            Assert.True(Harness.Pump(() => chart.Series[1].Points.Count == 100));
            // The drag starts inside the plot but is released in the chart's bottom-right corner,
            // outside it, so USFR1 stays the same and nothing is sent to the module.
            Harness.Call(chart, "OnMouseDown", Harness.Mouse(MouseButtons.Left, Harness.Pixel(chart, 20, 20)));
            Harness.Call(chart, "OnMouseUp", Harness.Mouse(MouseButtons.Left, new Point(chart.Width - 2, chart.Height - 2)));
            Harness.Pump(0.3);
            Assert.Equal(usfr1, app.Ctl<MainForm.ModeData>("mdSave").USFR1);
            Assert.Null(module.Last("USFR1="));
        }
    }

    [Fact]
    public void StartLog_FromTheModuleStartsWritingOnlyWhenNoLogRuns()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            // START_LOG from the module begins a log when none is being written.
            module.Type("START_LOG=;");
            Assert.True(Harness.Pump(() => app.Form.IsLogWriting()));
            string log = app.Ctl<string>("LogRunFileName");
            // A second START_LOG during a run keeps the same file name.
            module.Type("START_LOG=;");
            Harness.Pump(0.5);
            Assert.True(app.Form.IsLogWriting());
            Assert.Equal(log, app.Ctl<string>("LogRunFileName"));
            // The menu item stops the log.
            app.Click("menuLogsWriteOut");
            Assert.False(app.Form.IsLogWriting());
        }
    }
}
