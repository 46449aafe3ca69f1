/*
 * Re-exposes a fixed set of DAPStrings resource texts under the DAPResources name. Screens that
 * read DAPResources can then use these strings without referring to DAPStrings.
 */
namespace Selnevel.Jalletor.App
{
    /// <summary>
    /// DAPStrings の文言 (クラウド連携の画面が DAPResources の名前で読むもの)
    /// </summary>
    public static partial class DAPResources
    {
        /// <summary>
        /// Each entry is an expression-bodied getter, so every read goes back to the DAPStrings
        /// resource class and nothing is stored here. To add a text, add another getter with the
        /// same name as the DAPStrings entry.
        /// </summary>
        public static string LOCAL0001 => DAPStrings.Properties.Resources.LOCAL0001;
        public static string LOCAL0703 => DAPStrings.Properties.Resources.LOCAL0703;
        public static string LOCAL0705 => DAPStrings.Properties.Resources.LOCAL0705;
        public static string LOCAL0706 => DAPStrings.Properties.Resources.LOCAL0706;
        public static string LOCAL0707 => DAPStrings.Properties.Resources.LOCAL0707;
        public static string LOCAL1517 => DAPStrings.Properties.Resources.LOCAL1517;
        public static string LOCAL1615 => DAPStrings.Properties.Resources.LOCAL1615;
        public static string LOCAL1616 => DAPStrings.Properties.Resources.LOCAL1616;
        public static string LOCAL1617 => DAPStrings.Properties.Resources.LOCAL1617;
        public static string LOCAL1619 => DAPStrings.Properties.Resources.LOCAL1619;
        public static string LOCAL1625 => DAPStrings.Properties.Resources.LOCAL1625;
        public static string LOCAL1646 => DAPStrings.Properties.Resources.LOCAL1646;
        public static string LOCAL1648 => DAPStrings.Properties.Resources.LOCAL1648;
        public static string LOCAL1658 => DAPStrings.Properties.Resources.LOCAL1658;
        public static string LOCAL1659 => DAPStrings.Properties.Resources.LOCAL1659;
        public static string LOCAL1660 => DAPStrings.Properties.Resources.LOCAL1660;
        public static string LOCAL1661 => DAPStrings.Properties.Resources.LOCAL1661;
        public static string LOCAL1662 => DAPStrings.Properties.Resources.LOCAL1662;
        public static string LOCAL1663 => DAPStrings.Properties.Resources.LOCAL1663;
    }
}
