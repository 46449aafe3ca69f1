/*
 * Resets a fixed set of window, panel, thumbnail-table and layout settings in Settings.Default to
 * the default values declared on each settings property, then saves them.
 * ResetJALLETORLayoutBySetting only acts when the SettingDlgInitUILocSize flag is set, and it
 * clears that flag as part of the same reset. Each default is read as a string from the property's
 * DefaultValue and turned into the target type. Rectangle, SizeF, bool and int go through a
 * TypeDescriptor converter with invariant culture, enums go through Enum.Parse, layout strings are
 * copied as they are, and the StringCollection is deserialized from XML. The two preview-rectangle
 * resets are public, can be called on their own, and each saves immediately.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Utility
{
    /// <summary>
    /// Stateless helpers that read and write only Settings.Default, so every reset shows up at once
    /// for any code reading those settings.
    /// </summary>
    public static class DAPLayoutUtility
    {
        /// <summary>
        /// LayoutSwitching
        /// </summary>
        public static void ResetJALLETORLayoutBySetting()
        {
            // When the flag is false the method returns before touching anything, so no setting
            // changes and nothing is saved.
            if (!Settings.Default.SettingDlgInitUILocSize)
            {
                return;
            }

            // The flag is cleared before the resets, so the Save calls that follow persist it as
            // false and the reset does not repeat on the next call.
            Settings.Default.SettingDlgInitUILocSize = false;

            // The string from GetMemberName is used as the key into Settings.Default.Properties,
            // so it must match an existing settings property that has a default value.
            Settings.Default.LastWindowState = GetDefaultEnumValue<FormWindowState>(Settings.Default.GetMemberName(s => s.LastWindowState));
            Settings.Default.WindowRectangleMainWindow = GetDefaultValue<Rectangle>(Settings.Default.GetMemberName(s => s.WindowRectangleMainWindow));
            Settings.Default.WindowRectangleSecondWindow = GetDefaultValue<Rectangle>(Settings.Default.GetMemberName(s => s.WindowRectangleSecondWindow));
            // Each of these helpers calls Save itself, so the cleared flag and the values assigned
            // so far are written partway through, before the rest are reset.
            ResetWindowRectanglePreviewMulti();
            ResetWindowRectanglePreviewSingle();

            Settings.Default.WindowRectangleExifInfo = GetDefaultValue<Rectangle>(Settings.Default.GetMemberName(s => s.WindowRectangleExifInfo));
            // Layout strings are copied as they are. A default that is an empty string is stored
            // as an empty string.
            Settings.Default.JALLETORMainEditLayout = GetDefaultValueString(Settings.Default.GetMemberName(s => s.JALLETORMainEditLayout));
            Settings.Default.JALLETORSelectEditLayout = GetDefaultValueString(Settings.Default.GetMemberName(s => s.JALLETORSelectEditLayout));
            Settings.Default.JALLETORQuickCheckLayout = GetDefaultValueString(Settings.Default.GetMemberName(s => s.JALLETORQuickCheckLayout));
            Settings.Default.JALLETORTetherLayout = GetDefaultValueString(Settings.Default.GetMemberName(s => s.JALLETORTetherLayout));

            // Preview 表示パネルの表示設定
            Settings.Default.PreviewControlPanelVisible = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.PreviewControlPanelVisible));
            Settings.Default.ThumbnailControlPanelVisible = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.ThumbnailControlPanelVisible));

            // サムネイル&プレビュー設定
            Settings.Default.ThumbnailSizeIndices = GetStringCollectionValue(Settings.Default.GetMemberName(s => s.ThumbnailSizeIndices));
            Settings.Default.IsPreviewRightPaneShow = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsPreviewRightPaneShow));
            Settings.Default.SinglePreviewThumbnailLayoutMain = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.SinglePreviewThumbnailLayoutMain));
            Settings.Default.SinglePreviewThumbnailLayoutTether = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.SinglePreviewThumbnailLayoutTether));

            // 作業領域のレイアウト
            Settings.Default.LayoutTypeMain = GetDefaultEnumValue<DAPLayoutType>(Settings.Default.GetMemberName(s => s.LayoutTypeMain));
            Settings.Default.LayoutTypeSelect = GetDefaultEnumValue<DAPLayoutType>(Settings.Default.GetMemberName(s => s.LayoutTypeSelect));
            Settings.Default.LayoutTypeQuick = GetDefaultEnumValue<DAPLayoutType>(Settings.Default.GetMemberName(s => s.LayoutTypeQuick));
            Settings.Default.LayoutTypeTether = GetDefaultEnumValue<DAPLayoutType>(Settings.Default.GetMemberName(s => s.LayoutTypeTether));

            // サムネイルのパネル
            Settings.Default.DisplayDpi = GetDefaultValue<SizeF>(Settings.Default.GetMemberName(s => s.DisplayDpi));
            Settings.Default.SortFilterPaletteHeightMainThumbnail = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.SortFilterPaletteHeightMainThumbnail));
            Settings.Default.SortFilterPaletteHeightMainMulti1 = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.SortFilterPaletteHeightMainMulti1));
            Settings.Default.SortFilterPaletteHeightMainMulti2 = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.SortFilterPaletteHeightMainMulti2));

            Settings.Default.SortFilterPaletteHeightTetherThumbnail = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.SortFilterPaletteHeightTetherThumbnail));
            Settings.Default.SortFilterPaletteHeightTetherMulti1 = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.SortFilterPaletteHeightTetherMulti1));
            Settings.Default.SortFilterPaletteHeightTetherMulti2 = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.SortFilterPaletteHeightTetherMulti2));

            Settings.Default.IsSortFilterPaletteShowMainThumbnail = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsSortFilterPaletteShowMainThumbnail));
            Settings.Default.IsSortFilterPaletteShowMainMulti1 = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsSortFilterPaletteShowMainMulti1));
            Settings.Default.IsSortFilterPaletteShowMainMulti2 = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsSortFilterPaletteShowMainMulti2));

            Settings.Default.IsSortFilterPaletteShowTetherThumbnail = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsSortFilterPaletteShowTetherThumbnail));
            Settings.Default.IsSortFilterPaletteShowTetherMulti1 = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsSortFilterPaletteShowTetherMulti1));
            Settings.Default.IsSortFilterPaletteShowTetherMulti2 = GetDefaultValue<bool>(Settings.Default.GetMemberName(s => s.IsSortFilterPaletteShowTetherMulti2));

            //テーブルサイズ
            Settings.Default.ThumbnailTableApertureWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableApertureWidth));
            Settings.Default.ThumbnailTableCheckMarkWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableCheckMarkWidth));
            Settings.Default.ThumbnailTableExtensionWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableExtensionWidth));
            Settings.Default.ThumbnailTableFileNameWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableFileNameWidth));
            Settings.Default.ThumbnailTableFocalLengthWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableFocalLengthWidth));
            Settings.Default.ThumbnailTableImageSizeWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableImageSizeWidth));
            Settings.Default.ThumbnailTableIsoSpeedWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableIsoSpeedWidth));
            Settings.Default.ThumbnailTableLensNameWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableLensNameWidth));
            Settings.Default.ThumbnailTableModelNameWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableModelNameWidth));
            Settings.Default.ThumbnailTablePhotoDateWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTablePhotoDateWidth));
            Settings.Default.ThumbnailTableRatingWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableRatingWidth));
            Settings.Default.ThumbnailTableRawKindWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableRawKindWidth));
            Settings.Default.ThumbnailTableRecipeChangeWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableRecipeChangeWidth));
            Settings.Default.ThumbnailTableShutterSpeedWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTableShutterSpeedWidth));
            Settings.Default.ThumbnailTablePSFScoreWidth = GetDefaultValue<int>(Settings.Default.GetMemberName(s => s.ThumbnailTablePSFScoreWidth));

            // Writes the values assigned since the last Save inside the preview-rectangle helpers.
            // If any conversion above throws, this line is never reached.
            Settings.Default.Save();
        }

        /// <summary>
        /// Resets only the multi-preview rectangle and saves at once. The flag check in
        /// ResetJALLETORLayoutBySetting does not apply here.
        /// </summary>
        public static void ResetWindowRectanglePreviewMulti()
        {
            Settings.Default.WindowRectanglePreviewMulti = GetDefaultValue<Rectangle>(Settings.Default.GetMemberName(s => s.WindowRectanglePreviewMulti));
            Settings.Default.Save();
        }

        /// <summary>
        /// Same as the multi-preview reset, for the single-preview rectangle.
        /// </summary>
        public static void ResetWindowRectanglePreviewSingle()
        {
            Settings.Default.WindowRectanglePreviewSingle = GetDefaultValue<Rectangle>(Settings.Default.GetMemberName(s => s.WindowRectanglePreviewSingle));
            Settings.Default.Save();
        }
        /// <summary>
        /// Converts the default string with the type's TypeDescriptor converter. For a Rectangle,
        /// "10, 20, 300, 400" gives X=10, Y=20, Width=300, Height=400. There is no catch, so a
        /// string the converter rejects throws out to the caller.
        /// </summary>
        private static T GetDefaultValue<T>(string propertyName)
        {
            var defaultValue = GetDefaultValueString(propertyName);
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(defaultValue);
        }

        /// <summary>
        /// Enum.Parse with this overload is case-sensitive and accepts a member name,
        /// comma-separated flag names, or a numeric string. An unknown name throws
        /// ArgumentException.
        /// </summary>
        private static T GetDefaultEnumValue<T>(string propertyName)
        {
            var defaultValue = GetDefaultValueString(propertyName);
            return (T)Enum.Parse(typeof(T), defaultValue);
        }

        private static string GetDefaultValueString(string propertyName)
        {
            // A name not found in Properties, or a property whose DefaultValue is null, makes this
            // line throw. Every caller therefore needs a name that exists and has a default.
            return Settings.Default.Properties[propertyName].DefaultValue.ToString();
        }

        /// <summary>
        /// XML形式のStringからStringCollectionを取得します
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns>StringCollection</returns>
        private static StringCollection GetStringCollectionValue(string propertyName)
        {
            // Starts as an empty collection, so every early exit or failed parse still returns a
            // non-null value.
            var storeString = new StringCollection();
            var s = GetDefaultValueString(propertyName);
            // When this check is true, the empty collection is returned without creating a
            // serializer.
            if (s.IsNullOrEmpty()) return storeString;
            // XML形式の文字列から復元
            var serializer = new XmlSerializer(typeof(StringCollection));

            // Any exception during deserialization is caught and discarded. The assignment at 142
            // is then skipped, so the caller gets the empty collection from 130.
            try
            {
                using (var sr = new StringReader(s))
                using (var xtr = new XmlTextReader(sr))
                {
                    // With no resolver, the reader does not fetch external resources such as DTDs
                    // or entities referenced in the default string.
                    xtr.XmlResolver = null;
                    // The XML must be in the format XmlSerializer produces for StringCollection.
                    // Otherwise Deserialize throws and the catch below takes over.
                    storeString = (StringCollection)serializer.Deserialize(xtr);
                }
            }
            catch (Exception)
            {
            }

            // Returns either the deserialized collection or the empty one, never null.
            return storeString;
        }
    }
}
