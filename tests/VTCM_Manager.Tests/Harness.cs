using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using VTCM_Manager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs MainForm as Program.Main does, from its own output folder, and reaches its controls and
/// handlers the way the form's events do.
/// </summary>
static class Harness
{
    /// <summary>
    /// "__Internal" makes Mono look the function up in its own runtime, so the harness only runs
    /// under Mono.
    /// </summary>
    [DllImport("__Internal")]
    static extern int mono_runtime_set_main_args(int argc, string[] argv);

    public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
    public static readonly string Root = FindRoot();

    static Harness()
    {
        // The program finds its settings beside its exe (Application.ExecutablePath), not beside the test host.
        mono_runtime_set_main_args(1, new[] { Path.Combine(Dir, "VTCM_Manager.exe") });
    }

    static string FindRoot()
    {
        string d = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
        return d;
    }

    static FieldInfo Field(Type t, string name)
    {
        // Only fields declared on the object's own runtime type are found, apart from inherited
        // public and protected ones. A private field of a base class is not found, and Get then
        // throws NullReferenceException.
        return t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
    }

    public static T Get<T>(object o, string name) { return (T)Field(o.GetType(), name).GetValue(o); }

    public static void Set(object o, string name, object value) { Field(o.GetType(), name).SetValue(o, value); }

    public static object Call(object o, string name, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            // DeclaredOnly plus the walk up the base types finds the most derived declaration
            // first, including protected handlers such as OnMouseDown. Each argument must be
            // non-null, since its runtime type is read to pick the overload.
            MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                null, args.Select(a => a.GetType()).ToArray(), null);
            if (m != null) return m.Invoke(o, args);
        }
        throw new MissingMethodException(name);
    }

    /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
    public static bool Pump(Func<bool> until, double seconds = 8)
    {
        // The condition is checked once more after the deadline, so a state reached during the
        // last sleep still counts.
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            if (until()) return true;
            Thread.Sleep(10);
        }
        return until();
    }

    public static void Pump(double seconds) { Pump(() => false, seconds); }

    /// <summary>Runs the action, answering each modal box it shows with OK; returns their captions.</summary>
    public static List<string> Answering(Action action)
    {
        List<string> captions = new List<string>();
        // A WinForms timer ticks on the UI thread, and the modal box's own message loop keeps it
        // ticking while action is blocked. That is why the box can be closed from here.
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += (s, e) =>
            {
                // ToList is needed because closing a box changes OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { captions.Add(box.Text); box.Close(); }
            };
            timer.Start();
            action();
        }
        return captions;
    }

    public static string Ini(string file, string section, string key)
    {
        return new IniFile(Path.Combine(Dir, file)).IniReadValue(section, key);
    }

    public static string Desktop { get { return Environment.GetFolderPath(Environment.SpecialFolder.Desktop); } }

    /// <summary>Where the chart draws a value: the inverse of the program's LocationInChart.</summary>
    public static System.Drawing.Point Pixel(System.Windows.Forms.DataVisualization.Charting.Chart chart, double x, double y)
    {
        System.Windows.Forms.DataVisualization.Charting.ChartArea a = chart.ChartAreas[0];
        double fx = (x - a.AxisX.ScaleView.ViewMinimum) / (a.AxisX.ScaleView.ViewMaximum - a.AxisX.ScaleView.ViewMinimum);
        double fy = (y - a.AxisY.ScaleView.ViewMinimum) / (a.AxisY.ScaleView.ViewMaximum - a.AxisY.ScaleView.ViewMinimum);
        // Example with Position 1,2,80,96, InnerPlotPosition 14,3,84,82 and fx 0.5: px = 1 + 80 ×
        // (14 + 42) / 100 = 45.8 percent. On a 500-pixel-wide chart that gives 229.
        double px = a.Position.X + a.Position.Width * (a.InnerPlotPosition.X + a.InnerPlotPosition.Width * fx) / 100;
        double py = a.Position.Y + a.Position.Height * (a.InnerPlotPosition.Y + a.InnerPlotPosition.Height * (1 - fy)) / 100;
        return new System.Drawing.Point((int)Math.Round(px * chart.Width / 100), (int)Math.Round(py * chart.Height / 100));
    }

    public static MouseEventArgs Mouse(MouseButtons b, System.Drawing.Point p) { return new MouseEventArgs(b, 1, p.X, p.Y, 0); }
}

/// <summary>The program's main window over fresh copies of the shipped settings files.</summary>
sealed class App : IDisposable
{
    public static readonly string[] Files = { "VTCM_Manager.txt", "COMMON.txt", "MODE1.txt", "MODE2.txt" };
    public readonly MainForm Form;

    public App(bool fresh = true, string missing = "CAN_IDs.txt")
    {
        if (fresh)
        {
            foreach (string f in Files) File.Copy(Path.Combine(Harness.Root, "src", "VTCM_Manager", f), Path.Combine(Harness.Dir, f), true);
            // Deleting the file makes each fresh App start without it; by default that file is the
            // stored list of sniffer ids.
            File.Delete(Path.Combine(Harness.Dir, missing));
        }
        Form = new MainForm();
        Form.Show();
        // The short pump lets the form's load, shown and timer handlers run before the test reads
        // any control.
        Harness.Pump(0.3);
    }

    public T Ctl<T>(string name) { return Harness.Get<T>(Form, name); }

    public void Click(string item) { Ctl<ToolStripItem>(item).PerformClick(); }

    public void ShowTab(string page) { Ctl<TabControl>("tabControl1").SelectedTab = Ctl<TabPage>(page); }

    /// <summary>Hovers Serial Port > Connect and picks the port.</summary>
    public void Pick(string port)
    {
        ToolStripMenuItem connect = Ctl<ToolStripMenuItem>("menuSerialPortConnect");
        Harness.Call(connect, "OnMouseEnter", EventArgs.Empty);
        // Single throws if the port is listed zero times or more than once after the hover.
        connect.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == port).PerformClick();
    }

    /// <summary>Picks the module's port and waits for its state.</summary>
    public void Connect(Module module)
    {
        Pick(module.Port);
        Assert.True(Harness.Pump(() => MainForm.vtcm.KEY_Position == "OUT"), "no reply from the module");
    }

    public void Mode(int n)
    {
        Click("menuMode" + n);
        Assert.True(Harness.Pump(() => Ctl<NumericUpDown>("nud_RAMP_END").Value > 0 && MainForm.vtcm.__MODE_NBR == n));
    }

    public void Type(string box, string text)
    {
        ToolStripTextBox tb = Ctl<ToolStripTextBox>(box);
        tb.Text = text;
        // The Enter key press is what makes the box send its text.
        Harness.Call(tb, "OnKeyPress", new KeyPressEventArgs('\r'));
    }

    public void Dispose()
    {
        // ToList is needed because closing a form changes OpenForms.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        Form.Dispose();
        Harness.Pump(0.1);
    }
}

/// <summary>The module stand-in of stubs/ on its own /dev/ttyUSB port; it prints each command it gets.</summary>
sealed class Module : IDisposable
{
    readonly Process process;
    readonly List<string> received = new List<string>();
    public readonly string Port;

    public Module()
    {
        int n = 90;
        while (File.Exists("/dev/ttyUSB" + n)) n++;
        Port = "/dev/ttyUSB" + n;
        process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Harness.Root, "stubs", "vtcm_module.py") + "\" --link " + Port)
        {
            UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
        });
        // This handler runs on another thread, hence the lock. At end of output Data is null,
        // which Last skips.
        process.OutputDataReceived += (s, e) => { lock (received) received.Add(e.Data); };
        process.BeginOutputReadLine();
        Assert.True(Harness.Pump(() => { lock (received) return received.Count > 0; }), "the module stand-in did not start");
    }

    public bool Got(string command) { return Harness.Pump(() => { lock (received) return received.Contains(command); }); }

    public string Last(string prefix) { lock (received) return received.LastOrDefault(l => l != null && l.StartsWith(prefix)); }

    /// <summary>Sends a line to the program as the module.</summary>
    public void Type(string line) { process.StandardInput.WriteLine(line); }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
        File.Delete(Port);
    }
}
