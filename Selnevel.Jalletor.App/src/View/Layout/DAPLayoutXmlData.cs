/*
 * Element and attribute names used in the layout XML, kept together so every user spells them from
 * one place. Because they are const, their values are compiled into each calling assembly, so
 * changing one requires rebuilding those callers.
 */
namespace Selnevel.Jalletor.App.View.Layout
{
    public static class DAPLayoutXmlData
    {
        /// <summary>
        /// Each constant's text equals its name without the Element or Attribute prefix. For
        /// example, ElementPane is "Pane" and AttributeDock is "Dock".
        /// </summary>
        public const string ElementDefaultLayout = "DefaultLayout";
        public const string ElementPane = "Pane";
        public const string ElementPalette = "Palette";
        public const string ElementFloatingWindow = "FloatingWindow";
        public const string ElementPaletteOrder = "PaletteOrder";
        /// <summary>
        /// AttributePalette below has the same text, "Palette", as ElementPalette, so only its
        /// position as element or attribute tells them apart.
        /// </summary>
        public const string AttributeDpi = "Dpi";
        public const string AttributeAutoSize = "AutoSize";
        public const string AttributeName = "Name";
        public const string AttributeSize = "Size";
        public const string AttributeIsOpen = "IsOpen";
        public const string AttributeOpenedSize = "OpenedSize";
        public const string AttributeDock = "Dock";
        public const string AttributeUsePaneSplitter = "UsePaneSplitter";
        public const string AttributeUsePaletteSplitter = "UsePaletteSplitter";
        public const string AttributeExistsPalettes = "ExistsPalettes";
        public const string AttributeLocation = "Location";
        public const string AttributeVisibile = "Visibile";
        public const string AttributeUseCaptionBar = "UseCaptionBar";
        public const string AttributeSelectedTabIndex = "SelectedTabIndex";
        public const string AttributeSavedDockStyle = "SavedDockStyle";
        public const string AttributeFloatingLocation = "FloatingLocation";
        public const string AttributeFloatingSize = "FloatingSize";
        public const string AttributeMainPaletteState = "MainPaletteState";
        public const string AttributePreviewPaletteState = "PreviewPaletteState";
        public const string AttributePalette = "Palette";
    }
}
