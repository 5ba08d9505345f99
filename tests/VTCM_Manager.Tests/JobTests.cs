using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VTCM_Manager;
using Xunit;

/// <summary>One test a job, each run the way a user runs it, against the module stand-in where the job needs it.</summary>
public class JobTests
{
    [Fact]
    public void Start_OpensTheMainWindowWithItsTabsMenusAndStatus()
    {
        using (App app = new App())
        {
            TabControl tabs = app.Ctl<TabControl>("tabControl1");
            // The tab order is checked by index: the monitor tab is second and the sniffer tab is
            // fourth.
            Assert.Same(app.Ctl<TabPage>("tab_VTCM_Monitor"), tabs.TabPages[1]);
            Assert.Same(app.Ctl<TabPage>("tab_VTCM_Sniffer"), tabs.TabPages[3]);
            Assert.True(Harness.Pump(() => app.Ctl<ToolStripStatusLabel>("ssLabel1").Text == "Status: VTCM (Disabled)"));
            Assert.Equal("( Not Connected: )", app.Ctl<ToolStripMenuItem>("menuSerialPortRoot").Text);
            Assert.Equal("VTCM Disabled...", app.Ctl<Label>("lbl_SettingsWarning").Text);
        }
    }

    [Fact]
    public void SerialPort_ConnectSavesThePortAndAutoConnectUsesItAtTheNextStart()
    {
        using (Module module = new Module())
        {
            // A listed port that is not a serial device cannot be opened.
            string broken = module.Port + "0";
            // An empty regular file is offered as a port name but cannot be opened as a serial
            // device.
            File.WriteAllText(broken, "");
            using (App app = new App())
            {
                // Exactly one modal box, captioned ERROR, must appear for the broken port.
                Assert.Equal(new[] { "ERROR" }, Harness.Answering(() => app.Pick(broken)));
                app.Connect(module);
                Assert.True(module.Got("V?"));
                Assert.True(module.Got("CONFIG_REFRESH"));
                Assert.Equal(module.Port, Harness.Ini("VTCM_Manager.txt", "GENERAL", "PORT"));
                app.Click("menuSerialPortAutoConnect");
                Assert.Equal("True", Harness.Ini("VTCM_Manager.txt", "GENERAL", "AUTO_CONNECT"));
                app.Click("menuSerialPortDisconnect");
                Assert.False(app.Ctl<System.IO.Ports.SerialPort>("_serialPort").IsOpen);
            }
            // fresh: false keeps the settings saved above, so auto-connect opens the saved port
            // while the form starts.
            using (App app = new App(fresh: false))
            {
                Assert.True(app.Ctl<System.IO.Ports.SerialPort>("_serialPort").IsOpen);
                Assert.True(Harness.Pump(() => app.Ctl<ToolStripMenuItem>("menuSerialPortRoot").Text == "( " + module.Port + " )"));
            }
            // The saved port now points at the broken file, so the next start has to fail with one
            // ERROR box. failed is assigned inside the lambda so that it can still be disposed.
            new IniFile(Path.Combine(Harness.Dir, "VTCM_Manager.txt")).IniWriteValue("GENERAL", "PORT", broken);
            App failed = null;
            Assert.Equal(new[] { "ERROR" }, Harness.Answering(() => failed = new App(fresh: false)));
            using (failed)
            {
                Assert.False(failed.Ctl<System.IO.Ports.SerialPort>("_serialPort").IsOpen);
            }
            File.Delete(broken);
        }
    }

    [Fact]
    public void Terminal_ShowsTheModuleLinesSendsTypedAndMenuCommandsAndClears()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            TextBox data = app.Ctl<TextBox>("tbData");
            module.Type("TEST=hello;");
            Assert.True(Harness.Pump(() => data.Text.Contains("TEST=hello;")));
            app.Type("menuSendTextBox", "CONFIG_REPORT");
            Assert.True(module.Got("CONFIG_REPORT"));
            app.Click("cAN1MsgsToolStripMenuItem");
            Assert.True(module.Got("CAN1=1"));
            app.Click("menuTerminalMsgsTestRPM");
            // Choosing the test RPM messages first turns the CAN1 messages off.
            Assert.True(module.Got("CAN1=0"));
            Assert.True(module.Got("TEST_RPM=1"));
            app.Click("menuCommandsFlush");
            Assert.True(module.Got("flush"));
            app.Click("menuTerminalClear");
            Assert.Equal("", data.Text);
        }
    }

    [Fact]
    public void Monitor_ShowsTheReadingsInTheBarsLabelsAndStatusStrip()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(1);
            app.Type("menuSendTextBox1", "MPH=40");
            app.Type("menuSendTextBox1", "RPM=50");
            int[] monitor = app.Ctl<int[]>("DataVtcmMonitor");
            // Both typed values arrive through the module; the test expects the typed RPM=50 to
            // show as 3000.
            Assert.True(Harness.Pump(() => monitor[8] == 40 && monitor[10] == 3000));
            Assert.Equal(new[] { 15, 30, 45, 60 }, monitor.Take(4));
            Assert.True(Harness.Pump(() => monitor[16] == 3));
            Assert.Equal("3000", app.Ctl<Label>("lbl_MonotorRPM").Text);
            Assert.Equal("D-3-L", app.Ctl<Label>("lbl_GSP").Text);
            Assert.Equal("Status: VTCM (Enabled)", app.Ctl<ToolStripStatusLabel>("ssLabel1").Text);
        }
    }

    [Fact]
    public void Modes_TheModuleModeReplyLoadsTheModeFile()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(2);
            Assert.True(module.Got("MODE=2"));
            // These values come from the copied MODE2.txt, loaded once the module confirms mode 2.
            Assert.Equal(20, app.Ctl<NumericUpDown>("nud_S1").Value);
            Assert.Equal(10, app.Ctl<NumericUpDown>("nud_RAMP_START").Value);
            Assert.Equal(-5, app.Ctl<NumericUpDown>("nud_RAMP_BIAS").Value);
            Assert.True(Harness.Pump(() => app.Ctl<Button>("cmdColorMode").BackColor.ToArgb() == Color.FromArgb(255, 0, 0).ToArgb()));
            // Trim removes the brackets and padding that the menu puts around the mode text.
            Assert.Equal("MODE=2", app.Ctl<ToolStripMenuItem>("menuModesRoot").Text.Trim('(', ')', ' '));
        }
    }

    [Fact]
    public void VehicleSettings_AChangeIsSentSaveWritesOnlyChangedKeysAndCancelReloads()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(1);
            app.Ctl<TabControl>("tabControl2").SelectedIndex = 0;
            NumericUpDown mph = app.Ctl<NumericUpDown>("nud_MaxMPH");
            Assert.Equal(120, mph.Value);
            mph.Value = 130;
            Assert.True(module.Got("MPH_MAX=130"));
            Assert.True(Harness.Pump(() => app.Ctl<ToolStripMenuItem>("menuSave").Enabled));
            string before = File.ReadAllText(Path.Combine(Harness.Dir, "COMMON.txt"));
            app.Click("menuSave");
            // Save rewrites only the changed key; every other byte of COMMON.txt must stay the
            // same.
            Assert.Equal(before.Replace("MPH_MAX=120;", "MPH_MAX=130;"), File.ReadAllText(Path.Combine(Harness.Dir, "COMMON.txt")));
            mph.Value = 140;
            app.Click("menuCancel");
            // Cancel reloads the last saved value, 130, not the unsaved 140.
            Assert.Equal(130, mph.Value);
        }
        // Without fresh copies, the new window reads the COMMON.txt saved above.
        using (App app = new App(fresh: false))
        {
            app.Ctl<TabControl>("tabControl2").SelectedIndex = 0;
            Assert.Equal(130, app.Ctl<NumericUpDown>("nud_MaxMPH").Value);
        }
    }

    [Fact]
    public void ShiftTables_TheRadiosPickTheTableBoxAndBarStayInStepSaveWritesTheModeFile()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(1);
            app.Ctl<RadioButton>("rbSetS_DS_PCT").PerformClick();
            Assert.True(module.Got("BRK=OFF"));
            NumericUpDown box = app.Ctl<NumericUpDown>("nud_S2");
            Assert.Equal(20, box.Value);
            box.Value = 35;
            Assert.Equal(35, app.Ctl<TrackBar>("tb_S2").Value);
            // I[1] is the index of the second table entry, matching 1[35] in the saved table
            // below.
            Assert.True(module.Got("DS_PCT_MIN=I[1]V[35]"));
            Assert.True(Harness.Pump(() => app.Ctl<ToolStripMenuItem>("menuSave").Enabled));
            app.Click("menuSave");
            Assert.Equal("0[20]1[35]2[20]3[20];", Harness.Ini("MODE1.txt", "VTCM", "DS_PCT_MIN"));

            app.Ctl<RadioButton>("rbSetS_MPH").PerformClick();
            Assert.Equal(30, box.Value);
            // 17 is still sent to the module, but it is out of limits, so Save is disabled and the
            // warning is shown.
            box.Value = 17;
            Assert.True(module.Got("US23=17"));
            Assert.True(Harness.Pump(() => !app.Ctl<ToolStripMenuItem>("menuSave").Enabled));
            Assert.Equal("Settings Out Of Limits!", app.Ctl<Label>("lbl_SettingsWarning").Text);
        }
    }

    [Fact]
    public void FirmnessChart_DraggingABreakpointSendsAndStoresItAndTheBiasBarSendsTheBias()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(1);
            app.ShowTab("tab_SettingsChart");
            Chart chart = app.Ctl<Chart>("chart1");
            // The drag only works once the curve has its 100 points and the breakpoint at X 20
            // carries a Tag.
            Assert.True(Harness.Pump(() => chart.Series[1].Points.Count == 100 && chart.Series[1].Points[20].Tag != null));
            Harness.Call(chart, "OnMouseDown", Harness.Mouse(MouseButtons.Left, Harness.Pixel(chart, 20, 20)));
            Harness.Call(chart, "OnMouseMove", Harness.Mouse(MouseButtons.Left, Harness.Pixel(chart, 30, 35)));
            Harness.Call(chart, "OnMouseUp", Harness.Mouse(MouseButtons.Left, Harness.Pixel(chart, 30, 35)));
            Assert.True(module.Got("USFR1=I[0]V[30]"));
            Assert.True(Harness.Pump(() => module.Last("USF_MIN=I[0]V[") != null));
            // Pixel rounds to whole pixels, so the stored value may be off 35 by up to 0.5.
            // Substring(14) skips the 14 characters of "USF_MIN=I[0]V[".
            Assert.InRange(double.Parse(module.Last("USF_MIN=I[0]V[").Substring(14).TrimEnd(']')), 34.5, 35.5);
            Assert.StartsWith("0[30]", app.Ctl<MainForm.ModeData>("mdSave").USFR1);
            Assert.True(Harness.Pump(() => chart.Series[1].Points.Count == 100 && chart.Series[1].Points[30].Tag != null));

            // A right press on the moved breakpoint at X 30 shows the bias bar.
            Harness.Call(chart, "OnMouseDown", Harness.Mouse(MouseButtons.Right, Harness.Pixel(chart, 30, chart.Series[1].Points[30].YValues[0])));
            VScrollBar bias = app.Ctl<VScrollBar>("vScrollSet1");
            Assert.True(bias.Visible);
            bias.Value = -25;
            // The test expects bar value -25 to be sent as 2.5.
            Assert.True(module.Got("USFB1=I[0]V[2.5]"));
        }
    }

    [Fact]
    public void LedColours_TheColourFormSendsTheSlidersAndSaveStoresThemForTheMode()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Mode(1);
            app.Ctl<Button>("cmdColorMode").PerformClick();
            Assert.True(module.Got("RGBMODE=M"));
            frm_Color colours = app.Ctl<frm_Color>("frmColor");
            Assert.True(colours.Visible);
            TrackBar red = Harness.Get<TrackBar>(colours, "tb_Red");
            red.Value = 200;
            // Setting Value does not raise Scroll, so OnScroll is called to run the handler the
            // way a drag would.
            Harness.Call(red, "OnScroll", EventArgs.Empty);
            Assert.True(module.Got("RGBM=I[0]V[200]"));
            // The pause lets the sent colour settle before Save reads it.
            Harness.Pump(0.3);
            app.Click("menuSave");
            // For mode 1 the red slider is index 0, now 200; the other two channels keep their
            // values.
            Assert.Equal("0[200]1[0]2[255];", Harness.Ini("COMMON.txt", "MODE_COLORS", "RGBM1"));
        }
    }

    [Fact]
    public void Simulator_ItsSlidersAndBrakeDriveTheModuleAndCloseResetsIt()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Click("menuModeSim");
            frm_Sim sim = app.Ctl<frm_Sim>("frmSim");
            Assert.True(sim.Visible);
            Assert.True(module.Got("SIM=1"));
            TrackBar mph = Harness.Get<TrackBar>(sim, "tb_SimulatorMPH");
            mph.Value = 40;
            Harness.Call(mph, "OnScroll", EventArgs.Empty);
            Assert.True(Harness.Pump(() => MainForm.vtcm.__MPH == 40));
            Harness.Get<Button>(sim, "cmd_SimulatorBrake").PerformClick();
            Assert.True(Harness.Pump(() => app.Ctl<Label>("lbl_MonotorGAS").Text == "BRK"));
            sim.Close();
            Assert.True(module.Got("SIM=0"));
            // Closing the simulator has to reset speed and brake in the program's state, not only
            // send SIM=0.
            Assert.True(Harness.Pump(() => MainForm.vtcm.__MPH == 0 && MainForm.vtcm.PEDAL_BRAKE == "OFF"));
        }
    }

    [Fact]
    public void CanSniffer_ListsTheIdsFiltersSixAndDrawsTheirBytes()
    {
        using (Module module = new Module())
        {
            using (App app = new App())
            {
                app.Connect(module);
                app.ShowTab("tab_VTCM_Sniffer");
                app.Click("cAN1MsgsToolStripMenuItem");
                ListBox ids = app.Ctl<ListBox>("listBoxMsgs");
                Assert.True(Harness.Pump(() => ids.Items.Count == 3));
                Assert.Equal(new[] { "C1:002", "C1:003", "C1:02C" }, ids.Items.Cast<string>());
                ids.SelectedIndex = 0;
                Harness.Call(ids, "OnMouseDoubleClick", Harness.Mouse(MouseButtons.Left, Point.Empty));
                // The double-click sends all three listed ids as filters, not just the selected
                // one.
                Assert.True(module.Got("MSG_FLTRS=F0[C1:002]F1[C1:003]F2[C1:02C]"));
                Assert.True(Harness.Pump(() => Harness.Get<string>(app.Ctl<object>("cd3"), "data") == "000000"));
                Assert.Equal("CAN Filters:  [C1:002] [C1:003] [C1:02C]", app.Ctl<Label>("lbl_CanMessageSelectios").Text);
            }
            using (App app = new App(fresh: false))
            {
                // fresh: false does not delete CAN_IDs.txt, so the three ids are read back at
                // start.
                Assert.Equal(3, app.Ctl<ListBox>("listBoxMsgs").Items.Count);
            }
        }
    }

    [Fact]
    public void Graph_ScrollsWhileTheEngineRunsAndItsPictureGoesToTheDesktop()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.ShowTab("tab_VTCM_Graph");
            app.Type("menuSendTextBox1", "RPM=50");
            // nX1 moves on only while RPM is non-zero, so a value above 3 shows the graph
            // scrolling.
            Assert.True(Harness.Pump(() => Harness.Get<int>(app.Ctl<object>("gdRpm"), "nX1") > 3));
            TrackBar scale = app.Ctl<TrackBar>("tb_GraphScaleW");
            scale.Value = 200;
            Harness.Call(scale, "OnScroll", EventArgs.Empty);
            Assert.Equal(200, Harness.Get<int>(app.Ctl<object>("gdRpm"), "nXPoints"));
            // Pictures already on the desktop are counted first, so the test only needs exactly
            // one more.
            int pictures = Directory.GetFiles(Harness.Desktop, "*.bmp").Length;
            Harness.Call(app.Ctl<TabPage>("tab_VTCM_Graph"), "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(pictures + 1, Directory.GetFiles(Harness.Desktop, "*.bmp").Length);
        }
    }

    [Fact]
    public void Logs_WriteRecordsTheLinesAndReadReplaysThem()
    {
        using (Module module = new Module())
        using (App app = new App())
        {
            app.Connect(module);
            app.Click("menuLogsWriteOut");
            string log = app.Ctl<string>("LogRunFileName");
            Assert.StartsWith(Path.Combine(Harness.Desktop, "vtcmLog_"), log);
            // The pause lets some module lines be logged before the second click stops writing.
            Harness.Pump(0.5);
            app.Click("menuLogsWriteOut");
            Assert.Contains("RPM=0;", File.ReadAllText(log));

            app.Click("menuSerialPortDisconnect");
            app.Click("menuTerminalClear");
            app.Ctl<TrackBar>("tb_ReadLogSpeed").Value = 1;
            // The file name is set directly so that LogReadClick skips its file dialog.
            Harness.Set(app.Form, "StreamInFileName", log);
            Harness.Call(app.Form, "LogReadClick");
            Assert.True(Harness.Pump(() => !app.Form.IsLogReading() && app.Ctl<ToolStripMenuItem>("menuLogsReadIn_Again").Available));
            Assert.Contains("GRP=[D][1][1];", app.Ctl<TextBox>("tbData").Text);
        }
    }

    [Fact]
    public void AppSize_PlusGrowsAndMinusShrinksTheWindowTheSizeIsSavedAndAMonitorPictureGoesToTheDesktop()
    {
        using (App app = new App())
        {
            int width = app.Ctl<TabControl>("tabControl1").Width;
            app.Click("menuAppSizePlus");
            // The width is truncated: for example, 801 × 1.05 = 841.05 gives 841.
            Assert.Equal((int)(width * 1.05), app.Ctl<TabControl>("tabControl1").Width);
            Assert.Equal("1.05", Harness.Ini("VTCM_Manager.txt", "GENERAL", "APP_SIZE"));
            app.Click("menuAppSizeMinus");
            // Shrinking back may leave the width one pixel short, for example 841 / 1.05 = 800.95
            // truncated to 800.
            Assert.InRange(app.Ctl<TabControl>("tabControl1").Width, width - 1, width);
            Assert.Equal("1", Harness.Ini("VTCM_Manager.txt", "GENERAL", "APP_SIZE"));
            int pictures = Directory.GetFiles(Harness.Desktop, "TestRun_*.bmp").Length;
            Harness.Call(app.Ctl<TabPage>("tab_VTCM_Monitor"), "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(pictures + 1, Directory.GetFiles(Harness.Desktop, "TestRun_*.bmp").Length);
        }
    }

    [Fact]
    public void DeveloperTabs_StayOnlyForTheDeveloperUser()
    {
        // What is expected depends on the user name the tests run under.
        bool developer = Environment.UserName == "devuser";
        using (App app = new App())
        {
            app.ShowTab("tab_SettingsChart");
            Assert.Equal(developer, app.Ctl<TabControl>("tabControl1").TabPages.Contains(app.Ctl<TabPage>("tab_Testing")));
            Assert.Equal(developer, app.Ctl<TabControl>("tabControl3").TabPages.Contains(app.Ctl<TabPage>("tab_OthSettings")));
            Assert.Equal(developer, app.Ctl<CheckBox>("cb_mbedTest").Visible);
        }
    }
}
