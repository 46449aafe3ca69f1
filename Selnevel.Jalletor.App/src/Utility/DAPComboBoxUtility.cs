/*
 * Fills the application's custom combo boxes with ID/label items and converts stored values back
 * into list positions or display names. Most Initialize methods share one sequence: suspend
 * drawing with BeginUpdate, clear the items, and add entries built from DAPRecipeTextManager
 * tables, resource strings or enum values. Some then pick a default index, and EndUpdate runs in a
 * finally block. The picture style and white balance lists also merge extra entries reported by
 * the image, and they skip the rebuild when the current list looks unchanged. The print and CMYK
 * profile lists enumerate a folder through DSFUtility behind a LOCAL0820 entry with an empty key,
 * and the matching Get...String methods turn a profile path back into its display name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.BizLogic.Color;
using Selnevel.Jalletor.Dsf.App.Export;
using Selnevel.Jalletor.Dsf.BizLogic.Movie;
using Selnevel.Jalletor.Dsf.BizLogic.History;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Design;
using Selnevel.Jalletor.Dsf.Recipe;
using Selnevel.Jalletor.Dsf.Assemble;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.Print;

namespace Selnevel.Jalletor.App.Utility
{
    public static class DAPComboBoxUtility
    {
        #region Get Index

        /// <summary>
        /// Scans the items in order and returns the index of the first DAPComboBoxUintItem whose
        /// Data equals id. A null id yields null, and an id that matches nothing yields 0, so a
        /// miss falls back to the first entry. Every item must be a DAPComboBoxUintItem, because
        /// the cast throws InvalidCastException for any other type.
        /// </summary>
        public static int? GetComboBoxItemIDIndex(ComboBox cb, uint? id)
        {
            if (id != null)
            {
                for (int i = 0; i < cb.Items.Count; i++)
                {
                    // Data is compared with the nullable id through lifted equality; id is known
                    // to be non-null here, so this acts as a plain uint comparison.
                    if (((DAPComboBoxUintItem)cb.Items[i]).Data == id)
                    {
                        return i;
                    }
                }
                return 0;
            }
            return null;
        }

        #endregion

        #region ColorSpace

        /// <summary>
        /// Lists every ColorSpaceString entry except the one keyed 48, in the dictionary's
        /// enumeration order, and leaves the selection to the caller.
        /// </summary>
        public static void InitializeColorSpaceComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                // BeginUpdate suspends repainting while the list is rebuilt, and the finally block
                // makes EndUpdate run even if building the items throws, so the control is not
                // left with drawing suspended.
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                // The pairs are projected into an array first, so AddRange inserts them in one
                // call, with one DAPComboBoxUintItem per key/value pair.
                comboBox.Items.AddRange(DAPRecipeTextManager.ColorSpaceString.Where(item => item.Key != 48u).Select(item => new DAPComboBoxUintItem(item.Key, item.Value)).ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region RawMovieColorSpace

        /// <summary>
        /// Same steps as the color space list, but the whole RawMovieColorSpaceString table is
        /// copied with no key excluded.
        /// </summary>
        public static void InitializeRawMovieColorSpaceComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(DAPRecipeTextManager.RawMovieColorSpaceString.Select(item => new DAPComboBoxUintItem(item.Key, item.Value)).ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region RawMovieColorSpaceSelnevelLog3

        /// <summary>
        /// Variant of the raw movie list filled from the SelnevelLog3 table; the caller decides
        /// which of the two to use.
        /// </summary>
        public static void InitializeRawMovieColorSpaceComboBoxData_SelnevelLog3(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(DAPRecipeTextManager.RawMovieColorSpaceString_SelnevelLog3.Select(item => new DAPComboBoxUintItem(item.Key, item.Value)).ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region CRAW

        /// <summary>
        /// Fills from CRAWString in table order and sets no default selection.
        /// </summary>
        public static void InitializeCRAWComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(DAPRecipeTextManager.CRAWString.Select(item => new DAPComboBoxUintItem(item.Key, item.Value)).ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region Peripheral Illumination

        public static void InitializeFilterEffectComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                // Entries follow FilterEffectString's enumeration order, so whatever comes first
                // there becomes the default picked below.
                comboBox.Items.AddRange(DAPRecipeTextManager.FilterEffectString.Select(item => new DAPComboBoxUintItem(item.Key, item.Value)).ToArray());

                // Selecting index 0 assumes FilterEffectString has at least one entry.
                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region Display Magnification

        /// <summary>
        /// Offers four fixed scales. The default is passed to the control's own SetSelectedItem as
        /// the Scale200 value rather than as an index.
        /// </summary>
        public static void InitializeDisplayMagnificationComboBoxData(ref DAPSmallWindowScaleComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPSmallWindowScales.Scale50, DAPStrings.Properties.Resources.LOCAL0236 ),
                    new DAPComboBoxUintItem( (uint)DAPSmallWindowScales.Scale100, DAPStrings.Properties.Resources.LOCAL0237 ),
                    new DAPComboBoxUintItem( (uint)DAPSmallWindowScales.Scale150, DAPStrings.Properties.Resources.LOCAL0238 ),
                    new DAPComboBoxUintItem( (uint)DAPSmallWindowScales.Scale200, DAPStrings.Properties.Resources.LOCAL0239 ) }
                );
                comboBox.SetSelectedItem(DAPSmallWindowScales.Scale200);
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region Picture Style

        /// <summary>
        /// Builds the full list before touching the control: the at-capture entry first, then every
        /// PictureStyleString entry, then any extra styles the image reports, each placed according
        /// to its ID.
        /// </summary>
        public static void InitializePictureStyleComboBoxData(ref DAPPictureComboBox comboBox, DSFImage image)
        {
            var items = new List<DAPComboBoxUintItem>();

            // The at-capture label is derived from the image, so it can differ from one image to
            // the next; it is one of the names the refill check below compares.
            items.Add(new DAPComboBoxUintItem(
                            (uint)(DAPRecipeEnum.PictureStyle.AtCapture),
                            DAPRecipeTextManager.GetPictureStyleAtCaptureInfo(image)));

            foreach (var item in DAPRecipeTextManager.PictureStyleString)
            {
                items.Add(new DAPComboBoxUintItem(item.Key, item.Value));
            }

            // The type test is also false for a null image, and in that case only the fixed
            // entries are used.
            if (image is DSFImage)
            {
                // Extra styles are merged only when the image reports Def.OK; otherwise the list
                // keeps just the fixed entries.
                if (image.GetAdditionalPictureStyles(out var additionalStyles) == Def.OK)
                {
                    // Each tuple carries an ID in Item1 and a label in Item2, and IDs not listed
                    // in the switch are ignored. Tuples are handled in the order returned, so two
                    // ID 135 entries would end up reversed, because each is inserted at index 1.
                    additionalStyles.ForEach(ps =>
                    {
                        switch (ps.Item1)
                        {
                            case 135:
                                // Index 1 puts this entry directly after the at-capture entry and
                                // ahead of every PictureStyleString entry.
                                items.Insert(1, new DAPComboBoxUintItem(ps.Item1, ps.Item2));
                                break;

                            case 136:
                                // Inserts at the current position of the entry whose Data is 132,
                                // so the new item sits immediately before it. For example, with
                                // [AtCapture, A, B, 132, C] the new item lands at index 3 and the
                                // 132 entry moves to index 4.
                                items.Insert(items.FindIndex(i => i.Data == 132), new DAPComboBoxUintItem(ps.Item1, ps.Item2));
                                break;

                            case 33:
                            case 34:
                            case 35:
                                // IDs 33 to 35 are appended after everything added so far, with
                                // their labels passed through Parenthesis().
                                items.Add(new DAPComboBoxUintItem(ps.Item1, ps.Item2.Parenthesis()));
                                break;

                            case 255:
                                // ID 255 is appended with its label passed through Bracket(); its
                                // final position depends on which other extras came before it in
                                // the returned list.
                                items.Add(new DAPComboBoxUintItem(ps.Item1, ps.Item2.Bracket()));
                                break;
                        }
                    });
                }
            }

            // 省略
            if (comboBox.Items.Count != items.Count ||
                (comboBox.Items.Count > 0 && ((DAPComboBoxUintItem)comboBox.Items[0]).Name != items[0].Name) ||
                (comboBox.Items.Count > 0 && ((DAPComboBoxUintItem)comboBox.Items[comboBox.Items.Count - 1]).Name != items[items.Count - 1].Name))
            {
                // Reached only when the item count, the first name or the last name differs from
                // the new list. Otherwise the existing items and the current selection stay in
                // place, which matters because Clear resets the selection. Only those three
                // properties are compared.
                try
                {
                    comboBox.BeginUpdate();

                    comboBox.Items.Clear();

                    comboBox.Items.AddRange(items.ToArray());
                }
                finally
                {
                    comboBox.EndUpdate();
                }
            }
        }

        #endregion

        #region Print Profile

        /// <summary>
        /// The first item always has an empty-string key and the LOCAL0820 label, so the box holds
        /// at least one entry even when no profiles are found. Each profile found then adds its
        /// file path as the key and its display name as the label.
        /// </summary>
        public static void InitializePrintProfileComboBoxData(ref DAPComboBox comboBox, string profilePath)
        {
            var items = new List<DAPComboBoxStringItem>();

            items.Add(new DAPComboBoxStringItem(string.Empty, DAPStrings.Properties.Resources.LOCAL0820)); // 指定しない
            // GetPrintProfiles has already cleared its list on any failure, so this loop simply
            // adds nothing in that case.
            GetPrintProfiles(profilePath).ForEach(t => { items.Add(new DAPComboBoxStringItem(t.Item1, t.Item2)); });

            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(items.ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Wraps DSFUtility.EnumPrintProfile so that both a non-OK status and an exception end in a
        /// cleared list. Callers see no profiles and never receive the error.
        /// </summary>
        private static List<Tuple<string, string>> GetPrintProfiles(string folder)
        {
            List<Tuple<string, string>> items = new List<Tuple<string, string>>();

            try
            {
                // The out argument replaces the list created above, so the list returned is the
                // one the enumeration produced.
                if (DSFUtility.EnumPrintProfile(folder, out items) != Def.OK)
                {
                    items.Clear();
                }
            }
            catch
            {
                items.Clear();
            }

            return items;
        }

        /// <summary>
        /// プリントスタイルの文字列を取得
        /// </summary>
        /// <param name="profile"></param>
        /// <returns></returns>
        public static string GetPrintProfileString(string profile)
        {
            // Falls back to the LOCAL0820 label, the same one used for the empty first entry of
            // the profile combo box, whenever the profile cannot be resolved.
            var name = DAPStrings.Properties.Resources.LOCAL0820;

            // A path whose file does not exist gets the fallback label without its folder being
            // enumerated.
            if (profile.IsNullOrEmpty() || !File.Exists(profile))
            {
                return name;
            }

            // Enumerates the profile's own folder and matches Item1 against the full path
            // case-insensitively by lowering both sides. For example, a path ending in Photo.ICC
            // matches an entry ending in photo.icc, and that entry's display name in Item2 is
            // returned.
            var item = GetPrintProfiles(Path.GetDirectoryName(profile))
                        .Find(i => i.Item1.ToLower().CompareTo(profile.ToLower()) == 0);

            return item != null ? item.Item2 : name;
        }

        #endregion

        #region CMYK Profile

        /// <summary>
        /// CMYKデータのICCプロファイルコンボボックスのリスト設定
        /// </summary>
        /// <remarks>
        /// 現在はプリントとCMYK保存で利用
        /// </remarks>
        public static void InitializeCMYKProfileComboBoxData(ref DAPComboBox comboBox, string profilePath)
        {
            // Same layout as the print profile list: the LOCAL0820 entry with an empty key first,
            // then one entry per CMYK profile found in profilePath.
            var items = new List<DAPComboBoxStringItem>();

            items.Add(new DAPComboBoxStringItem(string.Empty, DAPStrings.Properties.Resources.LOCAL0820)); // 指定しない
            GetCMYKProfiles(profilePath).ForEach(t => { items.Add(new DAPComboBoxStringItem(t.Item1, t.Item2)); });

            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(items.ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        /// <summary>
        /// 指定されたフォルダに存在するCMYKプロファイルを取得
        /// </summary>
        /// <param name="folder">CMYKプロファイルを取得するフォルダ</param>
        /// <returns>プロファイル名リスト[プロファイルのファイルパス,プロファイルの表示名]</returns>
        private static List<Tuple<string, string>> GetCMYKProfiles(string folder)
        {
            List<Tuple<string, string>> items = new List<Tuple<string, string>>();

            try
            {
                // A non-OK status or an exception from EnumCMYKProfile yields a cleared list
                // instead of propagating, so the combo box still receives its leading entry.
                if (DSFUtility.EnumCMYKProfile(folder, out items) != Def.OK)
                {
                    items.Clear();
                }
            }
            catch
            {
                items.Clear();
            }

            return items;
        }

        /// <summary>
        /// CMYKプロファイルの文字列を取得
        /// </summary>
        /// <param name="profile">プロファイルパス</param>
        /// <returns>CMYKプロファイルの表示名</returns>
        public static string GetCMYKProfileString(string profile)
        {
            var name = DAPStrings.Properties.Resources.LOCAL0820;

            // A null or empty path, or a path to a file that no longer exists, returns the
            // fallback label without enumerating any folder.
            if (profile.IsNullOrEmpty() || !File.Exists(profile))
            {
                return name;
            }

            // Uses the same case-insensitive full-path match as the print profile lookup, but
            // against the CMYK enumeration of the profile's folder.
            var item = GetCMYKProfiles(Path.GetDirectoryName(profile))
                        .Find(i => i.Item1.ToLower().CompareTo(profile.ToLower()) == 0);

            return item != null ? item.Item2 : name;
        }

        #endregion

        #region ToneCurve

        public static void InitializeToneCurveComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                // The four modes appear in this fixed order, so index 0 selects Normal.
                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ToneCurveMode.Normal, DAPStrings.Properties.Resources.LOCAL0325 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ToneCurveMode.ContrastPriority, DAPStrings.Properties.Resources.LOCAL0327 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ToneCurveMode.HighlightPriority, DAPStrings.Properties.Resources.LOCAL0328 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ToneCurveMode.ShadowPriority, DAPStrings.Properties.Resources.LOCAL0329 ) }
                );
                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region HistogramType

        public static void InitializeHistogramTypeComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.HistogramType.Individual, DAPStrings.Properties.Resources.LOCAL0330 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.HistogramType.Whole, DAPStrings.Properties.Resources.LOCAL0331 ),}
                );
                // Index 1 selects Whole, the second of the two entries, not the first.
                comboBox.SelectedIndex = 1;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region CoolChicTone

        public static void InitializeToningEffectComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                // Entries follow ToningEffectString's enumeration order, and its first entry
                // becomes the default below.
                comboBox.Items.AddRange(DAPRecipeTextManager.ToningEffectString.Select(item => new DAPComboBoxUintItem(item.Key, item.Value)).ToArray());

                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region White Balance

        /// <summary>
        /// Builds the list with two image-derived leading entries (IDs 255 and 0), then the listed
        /// IDs that exist in WhiteBalanceString, then a supported extra from the image.
        /// </summary>
        public static void InitializeWhiteBalanceComboBoxData(ref DAPPictureComboBox comboBox
            , DSFImage image)
        {
            var items = new List<DAPComboBoxUintItem>();

            // Both leading labels are produced from the image; the first one is the name the
            // refill check below compares.
            items.Add(new DAPComboBoxUintItem(255u, DAPRecipeTextManager.GetWhiteBalanceAtCaptureString(image)));
            items.Add(new DAPComboBoxUintItem(0u, DAPRecipeTextManager.GetWhiteBalanceAutoString(image)));

            // This list sets the display order independently of WhiteBalanceString's own order,
            // and uint.MaxValue is simply another key looked up in that table.
            var wbs = new List<uint> { 1u, 8u, 2u, 3u, 4u, 5u, 9u, uint.MaxValue };
            wbs.ForEach(itemID =>
            {
                // For example, if WhiteBalanceString has no key 9, the result is 255, 0, 1, 8, 2,
                // 3, 4, 5, uint.MaxValue.
                if (DAPRecipeTextManager.WhiteBalanceString.ContainsKey(itemID)) // 該当IDマスターが存在する場合のみ追加
                {
                    items.Add(new DAPComboBoxUintItem(itemID, DAPRecipeTextManager.WhiteBalanceString[itemID]));
                }
            });

            if (image is DSFImage)
            {
                // Of the image's extra white balances, only ID 23 is used; all other IDs are
                // dropped.
                if (image.GetAdditionalWhiteBalances(out var additionalWhiteBalances) == Def.OK)
                {
                    additionalWhiteBalances.ForEach(wb =>
                    {
                        switch (wb.Item1)
                        {
                            case 23:
                                // Placed at the current index of the entry with Data 1, so it
                                // appears just before that entry. When key 1 exists, that is index
                                // 2, right after the two image-derived entries.
                                items.Insert(items.FindIndex(i => i.Data == 1u), new DAPComboBoxUintItem(wb.Item1, wb.Item2));
                                break;
                        }
                    });
                }
            }

            // 省略
            if (comboBox.Items.Count != items.Count ||
                (comboBox.Items.Count > 0 && ((DAPComboBoxUintItem)comboBox.Items[0]).Name != items[0].Name))
            {
                // Unlike the picture style check, only the count and the first name are compared
                // here. If later entries change while the count and first label stay the same, the
                // old items and the selection are kept.
                try
                {
                    comboBox.BeginUpdate();

                    comboBox.Items.Clear();

                    comboBox.Items.AddRange(items.ToArray());
                }
                finally
                {
                    comboBox.EndUpdate();
                }
            }
        }

        #endregion

        #region Initialise Extender

        /// <summary>
        /// Both magnifications use IDs 1 and 3, and only the labels differ. Any value other than
        /// ExtenderX2_0 falls through to the ExtenderX1_4 labels, which are also the default when
        /// no argument is given. No selection is set.
        /// </summary>
        public static void InitialiseExtenderComboBoxData(ref DAPComboBox comboBox, JalletorExtenderMagnification magnification = JalletorExtenderMagnification.ExtenderX1_4)
        {
            var data = new List<DAPComboBoxUintItem>();

            switch (magnification)
            {
                case JalletorExtenderMagnification.ExtenderX2_0:
                    {
                        data.Add(new DAPComboBoxUintItem(1, DAPStrings.DAPNonLocalizedStrings.LOCAL0003));
                        data.Add(new DAPComboBoxUintItem(3, DAPStrings.DAPNonLocalizedStrings.LOCAL0004));
                        break;
                    }

                case JalletorExtenderMagnification.ExtenderX1_4:
                default:
                    {
                        data.Add(new DAPComboBoxUintItem(1, DAPStrings.DAPNonLocalizedStrings.LOCAL0001));
                        data.Add(new DAPComboBoxUintItem(3, DAPStrings.DAPNonLocalizedStrings.LOCAL0002));
                        break;
                    }
            }

            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(data.ToArray());
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region DistortionEffect

        public static void InitializeDistortionEffectComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.DistortionEffect.ExclusiveToMicroNikkor, DAPStrings.Properties.Resources.LOCAL0253 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.DistortionEffect.LensesOtherThanMicroNikkor, DAPStrings.Properties.Resources.LOCAL0254 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.DistortionEffect.MovieDistortion, DAPStrings.Properties.Resources.LOCAL0255 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.DistortionEffect.NonSphericalLens, DAPStrings.Properties.Resources.LOCAL0256 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.DistortionEffect.FisheyeLensCorrection, DAPStrings.Properties.Resources.LOCAL0257 ),}
                );
                // Index 0 selects the first of the five fixed entries listed above.
                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region Sharpness

        public static void InitializeSharpnessComboBoxData(ref DAPComboBox comboBox, int selectIndex = 0)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.Sharpness.DetailEmphasis, DAPStrings.Properties.Resources.LOCAL0259 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.Sharpness.EdgeEmphasis, DAPStrings.Properties.Resources.LOCAL0260 ),}
                );
                // selectIndex is an index into the two entries just added: 0 selects
                // DetailEmphasis and 1 selects EdgeEmphasis.
                comboBox.SelectedIndex = selectIndex;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region ImageCropAreaRaito

        public static void InitializeImageCropAreaRaitoComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                // Seventeen fixed ratios in display order, ending with the freestyle entry.
                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito16_9, DAPStrings.Properties.Resources.LOCAL0195 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito4_3, DAPStrings.Properties.Resources.LOCAL0196 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito3_2, DAPStrings.Properties.Resources.LOCAL0197 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito1_1, DAPStrings.Properties.Resources.LOCAL0198 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito5_4, DAPStrings.Properties.Resources.LOCAL0199 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito7_5, DAPStrings.Properties.Resources.LOCAL0200 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito6_17, DAPStrings.Properties.Resources.LOCAL0201 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito10_8, DAPStrings.Properties.Resources.LOCAL0202 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito24X36Film, DAPStrings.Properties.Resources.LOCAL1298 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito35mmFilm, DAPStrings.Properties.Resources.LOCAL1297 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito6X9Film, DAPStrings.Properties.Resources.LOCAL1302 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito6X7Film, DAPStrings.Properties.Resources.LOCAL1301 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito645Film, DAPStrings.Properties.Resources.LOCAL1300 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito6X6Film, DAPStrings.Properties.Resources.LOCAL1299 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito69_169, DAPStrings.Properties.Resources.LOCAL0203 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.Raito24_9, DAPStrings.Properties.Resources.LOCAL1032 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.ImageCropAreaRaito.RaitoFreestyle, DAPStrings.Properties.Resources.LOCAL0204 ),}
                );
                // Index 0 selects the Raito16_9 entry, the first in the list.
                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region SelnevelLog

        public static void InitializeSelnevelLogComboBoxData(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.SelnevelLog.Off, DAPStrings.Properties.Resources.LOCAL1549 ),
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.SelnevelLog.RecordOnly, DAPStrings.Properties.Resources.LOCAL1550 ),}
                );

                // Index 0 selects Off, the first of the two entries.
                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion

        #region SelnevelLog3

        /// <summary>
        /// Offers only RecordOnly, so index 0 means RecordOnly here but Off in the plain
        /// SelnevelLog list. Code that turns an index into a value has to know which initializer
        /// filled the box.
        /// </summary>
        public static void InitializeSelnevelLogComboBoxData_SelnevelLog3(ref DAPComboBox comboBox)
        {
            try
            {
                comboBox.BeginUpdate();

                comboBox.Items.Clear();

                comboBox.Items.AddRange(new DAPComboBoxUintItem[] {
                    new DAPComboBoxUintItem( (uint)DAPRecipeEnum.SelnevelLog.RecordOnly, DAPStrings.Properties.Resources.LOCAL1550 ),}
                );

                // With a single entry, index 0 is the only valid selection.
                comboBox.SelectedIndex = 0;
            }
            finally
            {
                comboBox.EndUpdate();
            }
        }

        #endregion
    }
}
