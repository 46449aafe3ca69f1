using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;

namespace Jalletor4RawMovieTool.View
{
    /// <summary>
    /// The tool's main window. It is an empty frame: MainController docks the image view,
    /// toolbar, movie player and tool palette into it, names it, and shows it modally to the
    /// App's window. It opens transparent; MainController makes it opaque shortly after Shown,
    /// once the first layout has been drawn.
    /// </summary>
    public class MainForm : Form
    {
        private DAPController dapController;

        public MainForm(DAPController dapController)
        {
            this.dapController = dapController;

            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1280, 860);
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "MainForm";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MainForm";
            this.ResumeLayout(false);
        }
    }
}
