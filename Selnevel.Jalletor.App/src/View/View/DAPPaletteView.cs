using System.ComponentModel;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;

namespace Selnevel.Jalletor.App.View.View
{
    public class DAPPaletteView : DAPView
    {
        protected virtual bool IsEditing => false;

        public DAPPaletteView(DAPController mainController, string viewName)
            : base(mainController, viewName)
        {
        }

        internal DAPPaletteView()
        {
            // For Designer
        }

        /// <summary>
        /// While editing, returning false skips the base shortcuts, so the key goes on through
        /// normal processing to the control being edited.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (IsEditing)
            {
                return false;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// While editing, the window's key preview (its one-key shortcuts) is skipped as well, so a
        /// managed edit box (a label being renamed) gets the key itself.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (IsEditing)
            {
                return false;
            }

            return base.ProcessKeyPreview(ref m);
        }
    }
}
