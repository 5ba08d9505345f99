using System;
using System.Windows.Forms;
using VTCM_Manager.Properties;

namespace VTCM_Manager
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      // Visual styles must be enabled before any control is created.
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      // Blocks on the message loop until the main form closes.
      Application.Run(new MainForm());
    }
  }
}
