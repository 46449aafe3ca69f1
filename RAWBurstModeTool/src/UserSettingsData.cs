/*
 * Holds the last main window bounds and state and the preview ratio index; new instances start
 * with empty bounds, a minimized state and index 0.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RAWBurstModeTool
{
  public class UserSettingsData
  {
	/// File name
    public static readonly string FileName = "Jalletor4RBMTool.dat";

	/// Constructor
	public UserSettingsData()
	{
		LastMainWindowBounds = Rectangle.Empty;
		LastMainWindowState = FormWindowState.Minimized;
		PreviewRatioIndex = 0;
	}

    public Rectangle LastMainWindowBounds { get; set; }
    
    public FormWindowState LastMainWindowState { get; set; }

    public int PreviewRatioIndex { get; set; }
  }
}
