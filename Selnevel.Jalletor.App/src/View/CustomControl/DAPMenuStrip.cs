/*
 * A menu strip that drops WM_MOUSEACTIVATE before base processing, so that message never reaches
 * MenuStrip's handling.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// DAPMenuStrip
    /// </summary>
    public class DAPMenuStrip : MenuStrip
    {
        const int WM_MOUSEACTIVATE = 0x21;

        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            // Returning early skips base handling entirely.
            if (m.Msg == WM_MOUSEACTIVATE)
                return;
            base.WndProc(ref m);
        }
    }
}
