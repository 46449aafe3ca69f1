using System;
using System.Windows.Forms;
using System.IO;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Integration;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// This class hides the original MessageBox.Show() methods and shows message boxes
    /// with a default caption and a padded first line.
    /// </summary>
    class DAPMessageBox
    {
        #region Public Static Methods
        // Please refer to the MessageBox documents.

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text)
        {
            // Every overload without a caption uses this default caption and ends in one of the
            // two full Show overloads, where the padding and default-button rules are applied.
            return Show(text, DAPStrings.Properties.Resources.LOCAL0001, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text)
        {
            return Show(ownerWindow, text, DAPStrings.Properties.Resources.LOCAL0001, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption)
        {
            return Show(ownerWindow, text, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxButtons buttons)
        {
            return Show(text, DAPStrings.Properties.Resources.LOCAL0001, buttons);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxButtons buttons)
        {
            return Show(ownerWindow, text, DAPStrings.Properties.Resources.LOCAL0001, buttons);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxIcon icon)
        {
            // A null default button lets the full overload choose one from the button set.
            return Show(text, DAPStrings.Properties.Resources.LOCAL0001, MessageBoxButtons.OK, icon, null);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxIcon icon)
        {
            return Show(ownerWindow, text, DAPStrings.Properties.Resources.LOCAL0001, MessageBoxButtons.OK, icon, null);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, DAPStrings.Properties.Resources.LOCAL0001, buttons, icon, null);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(ownerWindow, text, DAPStrings.Properties.Resources.LOCAL0001, buttons, icon, null);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(text, DAPStrings.Properties.Resources.LOCAL0001, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(ownerWindow, text, DAPStrings.Properties.Resources.LOCAL0001, buttons, icon, defaultButton);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            // No icon is shown unless the caller passes one.
            return Show(text, caption, buttons, MessageBoxIcon.None, null);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(ownerWindow, text, caption, buttons, MessageBoxIcon.None, null);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, defaultButton);
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
        {
            return Show(ownerWindow, text, caption, buttons, MessageBoxIcon.None, defaultButton);
        }
        
        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton? defaultButton)
        {
            // An explicit default button always wins, so a caller can pass Button1 to keep the
            // first button as default on a Yes/No or OK/Cancel prompt.
            if (defaultButton != null)
            {
                return System.Windows.Forms.MessageBox.Show(PadText(text), caption, buttons, icon, (MessageBoxDefaultButton)defaultButton);
            }
            else if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.OKCancel)
            {
                return System.Windows.Forms.MessageBox.Show(PadText(text), caption, buttons, icon, MessageBoxDefaultButton.Button2);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(PadText(text), caption, buttons, icon);
            }
            
        }

        /// <summary>
        /// Apply to the same method in System.Windows.Forms.
        /// </summary>
        public static DialogResult Show(IWin32Window ownerWindow, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton? defaultButton)
        {
            // Same rule as the ownerless overload: an explicit default wins, otherwise Yes/No and
            // OK/Cancel start on the second button.
            if (defaultButton != null)
            {
                return System.Windows.Forms.MessageBox.Show(ownerWindow, PadText(text), caption, buttons, icon, (MessageBoxDefaultButton)defaultButton);
            }
            else if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.OKCancel)
            {
                return System.Windows.Forms.MessageBox.Show(ownerWindow, PadText(text), caption, buttons, icon, MessageBoxDefaultButton.Button2);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(ownerWindow, PadText(text), caption, buttons, icon);
            }
        }

        #endregion Public Static Methods
        #region Private Static Methods

        /// <summary>
        /// Pads only the first line with trailing spaces up to JALLETORConst.MessageBoxTextPaddingSize
        /// characters; later lines stay as they are. A first line already that long is left
        /// untouched, since PadRight never truncates.
        /// </summary>
        private static string PadText(string text)
        {
            string paddedText = string.Empty;

            // StringReader throws on null text, so every Show overload needs non-null text.
            using (StringReader reader = new StringReader(text))
            {
                string line = null;
                int cnt = 0;
                // ReadLine accepts CR, LF or CRLF breaks, and the lines are joined again with
                // Environment.NewLine. A trailing line break is dropped, and empty text gives an
                // empty result with no padding at all.
                while ((line = reader.ReadLine()) != null)
                {
                    bool isFirstLine = cnt == 0;
                    // The separator goes before every line except the first, so the result never
                    // starts or ends with a line break.
                    paddedText += isFirstLine ? string.Empty : Environment.NewLine;
                    paddedText += isFirstLine ? line.PadRight(JALLETORConst.MessageBoxTextPaddingSize) : line;
                    ++cnt;
                }
            }

            return paddedText;
        }

        /// <summary>
        /// Displays warning saving the file or script.
        /// </summary>
        /// <param name="errCode">Error code.</param>
        public static void ShowWarningSaveFileOrScriptForPatternPrint(uint errCode)
        {
            // Code 34 gets its own message here; any other code, 34 included when called
            // elsewhere, goes through the shared mapping below.
            if (errCode == 34u)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL1076, MessageBoxIcon.Exclamation);
                return;
            }

            ShowWarningSaveFileOrScript(errCode);
        }

        /// <summary>
        /// Displays warning saving the file or script.
        /// </summary>
        /// <param name="errCode">Error code</param>
        public static void ShowWarningSaveFileOrScript(uint errCode)
        {
			// Codes 42, 3, 41 and 34 each have their own message; every other code, zero included,
			// falls back to the general message.
			var msg = errCode == 42u ? DAPStrings.Properties.Resources.LOCAL0705
				: errCode == 3u ? DAPStrings.Properties.Resources.LOCAL0879
				: errCode == 41u ? DAPStrings.Properties.Resources.LOCAL1013
				: errCode == 34u ? DAPStrings.Properties.Resources.LOCAL0703
				: DAPStrings.Properties.Resources.LOCAL0707;

			DAPMessageBox.Show(msg, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Displays warning exporting the script to Expanded Composite Setting.
		/// </summary>
		/// <param name="errCode">Error code</param>
		public static void ShowWarningExpCompositeScript(uint errCode)
        {
            // Only code 13 shows a warning; any other code returns without showing anything.
            if (errCode == 13u)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Displays warning exporting the script to DPRAW.
        /// </summary>
        /// <param name="errCode">Error code</param>
        public static void ShowWarningDPRAWScript(uint errCode)
        {
            // Only code 13 shows a warning; any other code returns without showing anything.
            if (errCode == 13u)
            {
                DAPMessageBox.Show(DAPStrings.Properties.Resources.LOCAL0703, MessageBoxIcon.Exclamation);
            }
        }
        #endregion Private Static Methods
    }
}
