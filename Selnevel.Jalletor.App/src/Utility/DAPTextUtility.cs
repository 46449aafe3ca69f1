/*
 * Formats text for display: one helper turns a label's numeric Tag, written in invariant culture,
 * into a one-decimal string in the current thread's culture; the other picks a format string
 * resource by print mode.
 */
using System.Globalization;
using System.Threading;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.View.CustomControl;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.Utility
{
    public static class DAPTextUtility
    {
        /// <summary>
        /// Set text with float format to DAPLable.
        /// </summary>
        /// <param name="floatLabel">Destination component.</param>
        public static void SetFloatLabelString(ref DAPLabel floatLabel)
        {
            float parseValue = 0;
            // Tag must be a non-empty string that parses as a float in invariant culture, such as
            // "2.50"; in any other case the label text stays unchanged.
            if (floatLabel.Tag != null &&
                floatLabel.Tag is string &&
                !string.IsNullOrEmpty(floatLabel.Tag as string) &&
                float.TryParse(floatLabel.Tag as string, NumberStyles.Float, CultureInfo.InvariantCulture, out parseValue))
            {
                // N1 rounds to one decimal and adds group separators, so 1234.56 shows as
                // "1,234.6" under en-US.
                floatLabel.Text = parseValue.ToString("N1", Thread.CurrentThread.CurrentCulture);
            }
        }

        /// <summary>
        /// Get Print Information display style.
        /// </summary>
        /// <param name="printMode"></param>
        /// <returns></returns>
        public static string GetPluginPrintStringFormat(uint printMode)
        {
            string result = Resources.LOCAL0802;
            // Only WRITE_BINARY selects LOCAL1067; every other mode value returns LOCAL0802.
            if (printMode == (uint)PrintCmdMode.WRITE_BINARY)
            {
                result = Resources.LOCAL1067;
            }
            else
            {
                // Same as default.
                result = Resources.LOCAL0802;
            }
            return result;
        }
    }
}
