/*
 * Wraps the Windows Forms MessageBox with overloads that fill in defaults: LOCAL0001 as the
 * caption, OK buttons and no icon. Each overload ends in one of two full Show methods, one with an
 * owner window and one without. Those two pad the first line of text before display. When no
 * default button is given for YesNo or OKCancel, they make the second button the default. A second
 * group of methods maps numeric error codes from save, export and script operations to warning
 * resources, shown with an exclamation icon.
 */
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Win32;

namespace Selnevel.Jalletor.App.Utility
{
    public class DAPMessageBox
    {
        #region Error codes
        /// <summary>
        /// Codes read by ShowWarningSaveFileOrScript and its pattern-print variant; any code not
        /// listed here gets the generic message.
        /// </summary>
        private const uint ErrorInternalBusy = 3;
        private const uint ErrorSameFileName = 34;
        private const uint ErrorDiskAbout = 41;
        private const uint ErrorDiskFull = 42;
        /// <summary>
        /// Separate code value (13, not 34) that the export, DPRAW and RBM Tool warnings compare
        /// against for the same-file-name case.
        /// </summary>
        private const uint JALLETOR_ERROR_SAME_FILENAME = 13;
        #endregion

        #region Methods

        #region Show

        #region Text
        /// <summary>
        /// Chain example: Show(text) calls Show(text, LOCAL0001), then Show(text, caption, OK),
        /// then Show(text, caption, OK, None), and ends in the full ownerless method with no
        /// default button.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Show(text, Resources.LOCAL0001);
        }

        /// <summary>
        /// Owner-window version of the shortest overload; it ends in the full owner method through
        /// the same chain of defaults.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text)
        {
            return Show(ownerWindow, text, Resources.LOCAL0001);
        }
        #endregion

        #region Text and Caption
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption)
        {
            return Show(ownerWindow, text, caption, MessageBoxButtons.OK);
        }
        #endregion

        #region Text, Button
        public static DialogResult Show(string text, MessageBoxButtons buttons)
        {
            return Show(text, Resources.LOCAL0001, buttons);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxButtons buttons)
        {
            return Show(ownerWindow, text, Resources.LOCAL0001, buttons);
        }
        #endregion

        #region Text, Icon
        public static DialogResult Show(string text, MessageBoxIcon icon)
        {
            return Show(text, Resources.LOCAL0001, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Argument order differs here: the icon comes before the caption, unlike the other caption
        /// overloads.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxIcon icon, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxIcon icon)
        {
            return Show(ownerWindow, text, Resources.LOCAL0001, MessageBoxButtons.OK, icon);
        }
        #endregion

        #region Text, Button, Icon
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, Resources.LOCAL0001, buttons, icon);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(ownerWindow, text, Resources.LOCAL0001, buttons, icon);
        }
        #endregion

        #region Text, Button, Icon, DefaultButton
        /// <summary>
        /// An explicit default button is passed on as a non-null value, so the Button2 rule for
        /// YesNo and OKCancel does not apply.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(text, Resources.LOCAL0001, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(ownerWindow, text, Resources.LOCAL0001, buttons, icon, defaultButton);
        }
        #endregion

        #region Text, Caption, Button
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(ownerWindow, text, caption, buttons, MessageBoxIcon.None);
        }
        #endregion

        #region Text, Caption, Button, DefaultButton
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, defaultButton);
        }

        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            return Show(ownerWindow, text, caption, buttons, MessageBoxIcon.None, defaultButton);
        }
        #endregion

        #region Text, Caption, Button, Icon, DefaultButton
        /// <summary>
        /// Every ownerless overload ends here. An explicit defaultButton always wins. Otherwise
        /// YesNo and OKCancel start focused on Button2, so pressing Enter picks No or Cancel. Other
        /// button sets use the platform default.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton? defaultButton = null)
        {
            if (defaultButton.HasValue)
            {
                return System.Windows.Forms.MessageBox.Show(PadText(text), caption, buttons, icon, defaultButton.Value);
            }
            else
            {
                // Example: YesNo with no default gives Button2 (No); YesNoCancel or OK falls
                // through to the call without a default button.
                if (!defaultButton.HasValue && (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.OKCancel))
                {
                    return System.Windows.Forms.MessageBox.Show(PadText(text), caption, buttons, icon, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    return System.Windows.Forms.MessageBox.Show(PadText(text), caption, buttons, icon);
                }
            }
        }

        /// <summary>
        /// Owner-window version of the method above, with the same default-button rule; the owner
        /// is passed straight to MessageBox.Show.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton? defaultButton = null)
        {
            if (defaultButton.HasValue)
            {
                return System.Windows.Forms.MessageBox.Show(ownerWindow, PadText(text), caption, buttons, icon, defaultButton.Value);
            }
            else
            {
                if (!defaultButton.HasValue && (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.OKCancel))
                {
                    return System.Windows.Forms.MessageBox.Show(ownerWindow, PadText(text), caption, buttons, icon, MessageBoxDefaultButton.Button2);
                }
                else
                {
                    return System.Windows.Forms.MessageBox.Show(ownerWindow, PadText(text), caption, buttons, icon);
                }
            }
        }
        #endregion

        /// <summary>
        /// Pads only the first line to JALLETORConst.MessageBoxTextPaddingSize characters, widening the
        /// box for short messages; PadRight never truncates longer lines. Lines are rejoined with
        /// Environment.NewLine, so "\n" and "\r\n" input give the same result. Empty text yields an
        /// empty string.
        /// </summary>
        private static string PadText(string text)
        {
            string strRet = string.Empty;

            // ReadLine splits on \r, \n or \r\n and drops the line endings. A trailing newline
            // adds no empty line, so "a\n" yields only the padded "a".
            using (StringReader sr = new StringReader(text))
            {
                string s = null;
                int cnt = 0;
                while ((s = sr.ReadLine()) != null)
                {
                    // Example with padding size N: "Hi\nThere" becomes "Hi" followed by N-2
                    // spaces, then a newline, then "There" unpadded.
                    bool isFirstTime = cnt == 0;
                    strRet += isFirstTime ? string.Empty : Environment.NewLine;
                    strRet += isFirstTime ? s.PadRight(JALLETORConst.MessageBoxTextPaddingSize) : s;
                    cnt++;
                }
            }
            return strRet;
        }

        // Show Warning Message for Saving File/Script
        public static void ShowWarningSaveFileOrScriptForPatternPrint(uint errCode)
        {
            // Pattern print shows LOCAL1076 for the same-file-name code, not LOCAL0703; every
            // other code goes through the general mapping below.
            if (errCode == ErrorSameFileName)
            {
                Show(Resources.LOCAL1076, MessageBoxIcon.Exclamation);
                return;
            }
            ShowWarningSaveFileOrScript(errCode);
        }
        public static void ShowWarningSaveFileOrScript(uint errCode)
        {
            // Holds the message text to display, taken from the resource chosen by the switch.
            string msgIndex;

            switch (errCode)
            {
                case ErrorInternalBusy:
                    msgIndex = Resources.LOCAL0879;
                    break;

                case ErrorDiskFull:
                    msgIndex = Resources.LOCAL0705;
                    break;

                case ErrorSameFileName:
                    msgIndex = Resources.LOCAL0703;
                    break;

                case ErrorDiskAbout:
                    msgIndex = Resources.LOCAL1013;
                    break;

                // Any code not listed, including 0, shows the generic LOCAL0707; no code value
                // skips the dialog here.
                default:
                    msgIndex = Resources.LOCAL0707;
                    break;
            }


            // Ownerless overload: the box has no owner window and uses the default LOCAL0001
            // caption.
            Show(msgIndex, MessageBoxIcon.Exclamation);
        }

        // Show Warning Message for Exporting composite script
        public static void ShowWarningExpCompositeScript(uint errCode)
        {
            // Only JALLETOR_ERROR_SAME_FILENAME produces a message; any other code returns silently.
            if (errCode == JALLETOR_ERROR_SAME_FILENAME)
            {
                Show(Resources.LOCAL0703, MessageBoxIcon.Exclamation);
            }
        }

        // Show Warning Message for execution of DPRAW script
        public static void ShowWarningDPRAWScript(uint errCode)
        {
            // Same check and message as the composite-script export warning; any other code shows
            // nothing.
            if (errCode == JALLETOR_ERROR_SAME_FILENAME)
            {
                Show(Resources.LOCAL0703, MessageBoxIcon.Exclamation);
            }


        }

        // Show Warning Message for execution of RBM Tool script
        public static void ShowWarningRBMToolScript(uint errCode)
        {
            // The same-file-name code shows its own resource, LOCAL1504, instead of LOCAL0703; any
            // other code shows nothing.
            if (errCode == JALLETOR_ERROR_SAME_FILENAME)
            {
                Show(Resources.LOCAL1504, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #endregion
    }
}
