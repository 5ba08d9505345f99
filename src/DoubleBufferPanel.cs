#region Using statements
using System.Windows.Forms;
#endregion

#region Class: DoubleBufferPanel
/// <summary>
/// Panel that is created with the transparent extended window style and
/// does not paint its own background.
/// </summary>
public class DoubleBufferPanel : Panel
{
	#region Methods

	/// <summary>
	/// Overridden. Set the creation parameters for this control.
	/// </summary>
	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams cp = base.CreateParams;
			// 0x20 is WS_EX_TRANSPARENT, so windows beneath are painted before this panel.
			cp.ExStyle |= 0x20;
			return cp;
		}
	}

	/// <summary>
	/// Background painting is suppressed. Call the base if you want to paint the background.
	/// </summary>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
	}

	#endregion
}
#endregion
