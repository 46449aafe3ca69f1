/*
 * Builds and draws the property overlay for a preview image: EXIF rows, then recipe rows, on a
 * translucent box at the preview drawing start point. Update reads the recipe from the preview
 * process, chooses which image to describe and turns the IDs from GetPreviewPropertyRecipe into
 * display rows. Draw paints those rows while Visible is true. A row turns red when its property ID
 * matches an entry of differentPropertyIDList, either directly or through one of the Different
 * predicates. Drawing also stores the painted box in OverlayPropertyRect, and it reads
 * PreviewProcess, which Update keeps, again for one row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Imaging;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
	/// <summary>
	/// プレビュー拡張属性用コントロールオーバーレイ
	/// </summary>
	public class DAPRecipeOverlay : IDAPImageOverlay
	{
		// 属性文字領域
		public Rectangle OverlayPropertyRect { get; set; }
		/// <summary>
		/// Draw checks these IDs to pick red rows. The default empty list leaves every row white,
		/// and null skips the check entirely.
		/// </summary>
		public List<uint> differentPropertyIDList { get; set; } = new List<uint>();

        public Func<string> GetPreviewPropertyRecipe { get; set; }
        public Func<string> GetPreviewPropertyExif { get; set; }

        public DSFPreviewProcess PreviewProcess { get; set; }

        public DSFImage preFocusedImage { get; set; }

        List<Tuple<uint, String, String>> exifPropStringList = new List<Tuple<uint, String, String>>();
		List<DAPRecipeTextManager.DAPRecipeDisplayText> recipePropStringList = new List<DAPRecipeTextManager.DAPRecipeDisplayText>();
		/// <summary>
		/// Kept between draws: if the colour space read fails, the text from an earlier draw is
		/// reused for the 66048 row.
		/// </summary>
		string atCaptureColorSpaceString = string.Empty;

		public DAPRecipeOverlay()
		{
		}

		#region IDAPImageOverlay メンバ

		/// <summary>
		/// ZOrder
		/// </summary>
		public int ZOrder
		{
			get { return (int)DAPImageOverlayZOrder.Recipe; }
		}

		public bool Visible
		{
			get;
			set;
		}

		/// <summary>
		/// マウスの移動に対するリアクションを設定
		/// </summary>
		public bool RespondToMouseMove
		{
			get { return false; }
		}

		/// <summary>
		/// Overlay描画
		/// </summary>
		/// <param name="g">描画先</param>
		/// <param name="overlayInfo">DAPOverlayInfo情報</param>
		public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
		{
			if (Visible)
			{
				DrawExifRecipe(g, differentPropertyIDList);
			}
		}

		/// <summary>
		/// Overlay描画更新
		/// </summary>
		/// <param name="previewProcess">プレビュー画像</param>
		public void Update(DSFPreviewProcess previewProcess)
		{
			// Stored before the null check, so a null process clears it too. Drawing the 66048 row
			// reads properties from this stored process.
			this.PreviewProcess = previewProcess;
			// With no process, the recipe rows are emptied so that nothing stale is drawn.
			if (previewProcess == null) { recipePropStringList = new List<DAPRecipeTextManager.DAPRecipeDisplayText>(); return; }

			DSFRecipe recipe = null;

			try
			{
				previewProcess.GetRecipe(out recipe);

				// When no recipe comes back, recipePropStringList keeps the rows from the previous
				// update.
				if (recipe != null)
				{

					List<uint> recipeIdList = DAPRecipeUtility.GetRecipeIdList(GetPreviewPropertyRecipe());

					DAPRecipeTextManager recipeTetxMgr = new DAPRecipeTextManager(recipe, previewProcess);
					DSFImage image = null;

					// ツリー上の画像選択⇔プレビュー画面（or 切り取り画面）切り替え時の属性表示の違いを補正
					if (previewProcess.ParentImage != null)
					{
						image = previewProcess.ParentImage;
					}
					else
					{
						// Falls back to preFocusedImage when the process has no parent image. The
						// IsMoveFile check below needs one of the two to be set.
						image = preFocusedImage;
					}

					// プレビュー画像に再生できない(ロードに失敗する)動画を選択した際、落ちる現象の対応
					//  Movieの場合、previewProcess.GetRecipe()でレシピの一部が取れずnullが返ってくるようなので、
					//  非現像ファイルであることをチェック
					if (!image.IsMoveFile())
					{
						// Rows are built from the settings IDs after
						// ConvertPropertyGroupIDToPropertyID, using this process and the chosen
						// image. Images for which IsMoveFile is true get an empty row list
						// instead.
						recipePropStringList = recipeTetxMgr.CreateDisplayTextListPreviewProcess(DAPRecipeTextManager.ConvertPropertyGroupIDToPropertyID(recipeIdList), previewProcess, image, false);
					}
					else
					{
						recipePropStringList = new List<DAPRecipeTextManager.DAPRecipeDisplayText>();
					}
				}

			}

			finally
			{
				// The recipe is disposed whether or not building the rows throws, so it is not
				// held past this call.
				if (recipe != null)
				{
					recipe.Dispose();
					recipe = null;
				}
			}
		}

		/// <summary>
		/// Rows whose property ID is in this list are drawn with two leading spaces, and their
		/// measured width grows by the width of two spaces so the box still fits them. Each value
		/// appears once, so a row is indented at most once.
		/// </summary>
		public static readonly List<uint> IndentRecipeId = new List<uint>(13)
		{
			131842u,
			131584u,
			131843u,
			131851u,
			131852u,
			131844u,
			131845u,
			132720u,
			132870u,
			132875u,
			4294903555u,
			268433154u,
			69385u,
			4294903809u
		};

		#endregion

		/// <summary>
		/// Draws only the recipe rows, using DAPConst.PreviewOverlayStringFont. A row turns red
		/// when a differing ID equals its property ID, or when its property ID is 131329, 131856,
		/// 10, 11 or 14 and the predicate for that ID accepts the differing ID.
		/// </summary>
		void DrawRecipe(Graphics g, List<uint> diffPropIDList = null)
		{
            SizeF maxStringSize = SizeF.Empty;
            recipePropStringList.ForEach(item =>
            {
                SizeF size = JALLETORUtility.MeasureString(g, item.FormatDisplayText, DAPConst.PreviewOverlayStringFont);
                maxStringSize = maxStringSize.Width > size.Width ? maxStringSize : size;
            });
            Rectangle rect = new Rectangle(JALLETORConst.PreviewPropertyDrawStartPoint, maxStringSize.ToSize());
            rect.Height = rect.Height * recipePropStringList.Count;
            g.FillRectangle(JALLETORConst.TranslucencyBrush, rect);
            foreach (var item in recipePropStringList.Select((recipeText, index) => new { recipeText, index }))
            {
                bool isDefaultRecipe = true;
                if (diffPropIDList != null && diffPropIDList.Exists(id =>
                {
                    return (id == item.recipeText.PropertyID || (item.recipeText.PropertyID == 131329u && DifferentWhiteBalance(item.recipeText.FormatDisplayText, id))
                    || ((item.recipeText.PropertyID == 131856u) && DifferentSharpness(item.recipeText.FormatDisplayText, id))
                    || ((item.recipeText.PropertyID == 10u) && DifferentColorAdjustment(id))
                    || ((item.recipeText.PropertyID == 11u) && DifferentLensAdjustment(id))
                    || ((item.recipeText.PropertyID == 14u) && DifferentDPRawOptimizer(id)))
                        ;
                }))
                {
                    isDefaultRecipe = false;
                }

                if (!item.recipeText.DisplayText.IsNullOrEmpty())
                    JALLETORUtility.DrawString(g, item.recipeText.FormatDisplayText, DAPConst.PreviewOverlayStringFont, isDefaultRecipe ? Color.White : Color.Red, Selnevel.Jalletor.Common.Utility.JALLETORConst.PreviewPropertyDrawStartPoint.X, Selnevel.Jalletor.Common.Utility.JALLETORConst.PreviewPropertyDrawStartPoint.Y + item.index * maxStringSize.ToSize().Height);
            }
        }

		void DrawExifRecipe(Graphics g, List<uint> diffPropIDList = null)
		{
            SizeF maxStringSize = SizeF.Empty;
            // The font is read from user settings on every draw, so a changed setting shows on the
            // next repaint.
            Font previewOverlayStringFontEx = new Font(Properties.Settings.Default.PreviewPropatyFontName, Properties.Settings.Default.PreviewPropatyFontSize, Properties.Settings.Default.PreviewPropatyFontStyle);

            exifPropStringList.ForEach(item =>
            {
                SizeF size = JALLETORUtility.MeasureString(g, item.Item3.ToString(), previewOverlayStringFontEx);
                maxStringSize = maxStringSize.Width > size.Width ? maxStringSize : size;
            });

            recipePropStringList.ForEach(item =>
            {
                SizeF size = JALLETORUtility.MeasureString(g, item.FormatDisplayText, previewOverlayStringFontEx);
                SizeF sizeIndent = SizeF.Empty;
                for(int i = 0; i < IndentRecipeId.Count; ++i)
				{
                    if(item.PropertyID == IndentRecipeId[i])
					{
                        sizeIndent = JALLETORUtility.MeasureString(g, "  ", previewOverlayStringFontEx);
						break;
					}
				}
                // The two-space width is added here to match the prefix added before drawing. For
                // example, a 100-pixel row with ID 131584 and a 6-pixel two-space width counts as
                // 106.
                size.Width += sizeIndent.Width;
                maxStringSize = maxStringSize.Width > size.Width ? maxStringSize : size;
            });

            // The height covers every EXIF and recipe row, including rows drawn empty, at the
            // widest row's height. The rectangle is stored in OverlayPropertyRect before it is
            // filled.
            Rectangle rect = new Rectangle(JALLETORConst.PreviewPropertyDrawStartPoint, maxStringSize.ToSize());
            rect.Height = rect.Height * (recipePropStringList.Count + exifPropStringList.Count);
			this.OverlayPropertyRect = rect;
            g.FillRectangle(JALLETORConst.TranslucencyBrush, rect);

			// exifIndex advances only for EXIF rows with text, so those rows are packed one after
			// another.
			int exifIndex = 0;
            exifPropStringList.ForEach(item =>{
                if (item.Item3 != null)
                {
                    JALLETORUtility.DrawString(g, item.Item3.ToString(), previewOverlayStringFontEx, Color.White, JALLETORConst.PreviewPropertyDrawStartPoint.X, JALLETORConst.PreviewPropertyDrawStartPoint.Y + exifIndex++ * maxStringSize.ToSize().Height);
                }
            });
            // Recipe rows start after all EXIF rows, at Y = start + (index + EXIF count) × row
            // height. For example, with 2 EXIF rows and a height of 15, recipe index 2 sits 60
            // pixels below the start.
            foreach (var item in recipePropStringList.Select((recipeText, index) => new { recipeText, index }))
            {
                bool isDefaultRecipe = true;
                // Exists stops at the first differing ID that matches. Besides equal IDs, some row
                // IDs map to one other ID (4294902017 to 131329, 287 to 133122, and so on), while
                // others defer to a predicate that accepts a set of IDs, so a change to any ID in
                // that set turns the row red.
                if (diffPropIDList != null && diffPropIDList.Exists(id =>
                {
                    return (id == item.recipeText.PropertyID
                    || (item.recipeText.PropertyID == 4294902017u && id == 131329u)
                    || (item.recipeText.PropertyID == 4294902017u && DifferentWhiteBalance(item.recipeText.FormatDisplayText, id))
                    || (item.recipeText.PropertyID == 4294902529u && id == 131841u)
                    || (item.recipeText.PropertyID == 4294903040u && id == 132352u)
                    || (item.recipeText.PropertyID == 69385u && id == 69385u)
                    || (item.recipeText.PropertyID == 4294902544u && id == 131856u)
                    || (item.recipeText.PropertyID == 4294902544u && DifferentSharpnessEx(item.recipeText.FormatDisplayText, id))
                    || (item.recipeText.PropertyID == 4294903809u && id == 133121u)
                    || (item.recipeText.PropertyID == 132096u && DifferentRGBGamma(id))
                    || (item.recipeText.PropertyID == 4294903296u && DifferentYCNoiseReduction(id))
                    || (item.recipeText.PropertyID == 268433154u && DifferenIlluminationDistortion(id))
                    || (item.recipeText.PropertyID == 4294903555u && DifferentColorAberrationBlur(id))
                    || (item.recipeText.PropertyID == 10u && DifferentColorAdjustment(id))
                    || (item.recipeText.PropertyID == 11u && DifferentLensAdjustment(id))
                    || (item.recipeText.PropertyID == 131584u && DifferentCaptureUserGamma(id))
                    || (item.recipeText.PropertyID == 131844u && id == 131847u)
                    || (item.recipeText.PropertyID == 131845u && id == 131846u)
                    || (item.recipeText.PropertyID == 287u && id == 133122u)
                    || (item.recipeText.PropertyID == 17u && id == 66128u)
                    || (item.recipeText.PropertyID == 66048u && id == 66128u)
                    || (item.recipeText.PropertyID == 18u && id == 134209u)
                    || (item.recipeText.PropertyID == 20u && id == 69384u)
                    || (item.recipeText.PropertyID == 285u && id == 66560u)
                    || (item.recipeText.PropertyID == 14u && DifferentDPRawOptimizer(id)))
                        ;
                }))
                {
                    isDefaultRecipe = false;
                }
				string str = string.Empty;

				// The 66048 row is rebuilt from live properties of PreviewProcess instead of using
				// only its stored text.
				if (item.recipeText.PropertyID == 66048u)
				{
					// PSDでWB表示しない暫定対策
					uint colorSpace = uint.MaxValue;
					// Property 66050 is read as the colour space. On success, property 2147549776
					// equal to 1 selects LOCAL1445; otherwise ColorSpaceString maps the value. If
					// no text results, the row falls through to LOCAL0782.
					uint err = this.PreviewProcess.GetPropertyDataWithID(66050u, out colorSpace);
					if (Selnevel.Jalletor.Dsf.DPPMWare.IsOK(err))
					{
						// DSFは、AdobeRGB=2になるが、DPPのダイアログでは、AdobeRGB=1
						// 拡張子替えでAdobeRGB=1になるので、コンバート指示したパターンはcolorspace=3＋isMigrationProcess=1で判断する。
						uint isMigrationProcess = 0;
						this.PreviewProcess.GetPropertyDataWithID(2147549776u, out isMigrationProcess);
						if (isMigrationProcess == 1)
						{
							atCaptureColorSpaceString = Resources.LOCAL1445;
						}
						else
						{
							atCaptureColorSpaceString = DAPRecipeTextManager.ColorSpaceString.GetValueOrDefault(colorSpace);
						}
					}

					if (!String.IsNullOrEmpty(atCaptureColorSpaceString))
					{
						uint isEachColorEnableBit = 0;
						// When property 66128 reads as 1, the row becomes the colour space text,
						// "/" and LOCAL1445, and for Move files the colour space part is also
						// replaced by LOCAL1445. Otherwise the row's own display text follows the
						// slash, or LOCAL0782 is used when that text is empty.
						err = this.PreviewProcess.GetPropertyDataWithID(66128u, out isEachColorEnableBit);
						if (Selnevel.Jalletor.Dsf.DPPMWare.IsOK(err) && isEachColorEnableBit == 1)
						{
							if (this.PreviewProcess.FileType == DSFFileType.Move)
							{
								// M:AdobeRGB / D/P/PS:WB
								atCaptureColorSpaceString = Resources.LOCAL1445;
							}
							str = atCaptureColorSpaceString + "/" + Resources.LOCAL1445;
						}
						else
						{
							if (item.recipeText.DisplayText.Length != 0)
							{
								str = atCaptureColorSpaceString + "/" + item.recipeText.DisplayText;
							}
							else
							{
								// 現像属性なし
								str = Resources.LOCAL0782; // なし
							}
						}
					}
					else
					{
						// 現像属性なし
						str = Resources.LOCAL0782; // なし
					}
				}
				else
				{
					str = item.recipeText.FormatDisplayText;
				}

                for(int i =0; i < IndentRecipeId.Count; ++i)
				{
                    if (item.recipeText.PropertyID == IndentRecipeId[i])
					{
                        str = "  " + str;
					}
				}
                // Rows with an empty DisplayText are not drawn but keep their slot, since Y is
                // based on the row index.
                if (!item.recipeText.DisplayText.IsNullOrEmpty())
                    JALLETORUtility.DrawString(g, str, previewOverlayStringFontEx, isDefaultRecipe ? Color.White : Color.Red, Selnevel.Jalletor.Common.Utility.JALLETORConst.PreviewPropertyDrawStartPoint.X, Selnevel.Jalletor.Common.Utility.JALLETORConst.PreviewPropertyDrawStartPoint.Y + (item.index + exifPropStringList.Count) * maxStringSize.ToSize().Height);
            }
        }

		/// <summary>
		/// If propValue contains LOCAL0289, IDs 131333, 131334 and 131330 mark the row. Otherwise
		/// only 131333 and 131334 do, and a null or empty propValue also takes this second branch.
		/// </summary>
		bool DifferentWhiteBalance(string propValue, uint id)
		{
            if (!propValue.IsNullOrEmpty() && (propValue.IndexOf(Resources.LOCAL0289)) >= 0) // "Auto"
            {
				return id == 131333u || id == 131334u || id == 131330u;
            }
            return id == 131333u || id == 131334u;
		}

		/// <summary>
		/// Only when propValue contains both LOCAL0262 and LOCAL0263 do IDs 131848 to 131850 count.
		/// Otherwise only 131857 does.
		/// </summary>
		bool DifferentSharpness(string propValue, uint id)
		{
			// 基本の鮮鋭度のみ強調して、他は普通
            if (!propValue.IsNullOrEmpty() && (propValue.IndexOf(Resources.LOCAL0262) >= 0 && propValue.IndexOf(Resources.LOCAL0263) >= 0)) // 強度 ディテール
            {

                return id == 131848u || id == 131849u || id == 131850u;
            }
			return id == 131857u; // DA用鮮鋭度切り替え
		}

		/// <summary>
		/// Same split as DifferentSharpness, except the test is only whether propValue contains a
		/// space character.
		/// </summary>
		bool DifferentSharpnessEx(string propValue, uint id)
		{
			// 拡張時鮮鋭度のみ強調して、他は普通
			if (!propValue.IsNullOrEmpty() && propValue.IndexOf(" ") >= 0) // 強度
			{
				return id == 131848u || id == 131849u || id == 131850u;
			}
			return id == 131857u; // DA用鮮鋭度切り替え
		}

		bool DifferentCaptureUserGamma(uint id)
		{
			// バラの中で撮影時ガンマのみ強調して、他は普通
			return id == 131617u;
		}

		bool DifferentRGBGamma(uint id)
		{
			// RGB調整の中でRGB合成用のガンマ表のポイント指定・補間特性のみ強調して、他は普通
			return id == 132112u || id == 132113u;
		}

		bool DifferentYCNoiseReduction(uint id)
		{
			// NRとマイクロコントラストの中でYC分配ノイズ低減とマイクロコントラストの配分のみ強調して、他は普通
			return id == 132608u || id == 132609u;
		}

		bool DifferenIlluminationDistortion(uint id)
		{
			// カメラ補正設定の中で周辺光量補正と歪曲収差補正
			return id == 132869u ||
				id == 132873u ||
				id == 132874u ||
				id == 132866u;
		}

		bool DifferentColorAberrationBlur(uint id)
		{
			// カメラ補正設定の中でデフォーカス/色収差補正と倍率色収差補正
			return id == 132867u ||
            id == 132871u ||
            id == 132872u ||
            id == 132868u;
        }

		bool DifferentColorAdjustment(uint id)
		{
			return id == 133376u ||
				id == 133377u ||
				id == 133392u ||
				id == 133393u ||
				id == 133394u ||
				id == 133395u ||
				id == 133396u ||
				id == 133397u ||
				id == 133398u ||
				id == 133399u;
		}

		/// <summary>
		/// Some IDs in this set also belong to narrower sets, such as 132866 and 132869 in
		/// DifferenIlluminationDistortion and 132867 in DifferentColorAberrationBlur. One differing
		/// ID can therefore turn several rows red.
		/// </summary>
		bool DifferentLensAdjustment(uint id)
		{
			return id == 132870u ||
				id == 132875u ||
				id == 132866u ||
				id == 132867u ||
				id == 132871u ||
				id == 132872u ||
				id == 132865u ||
				id == 132868u ||
				id == 132869u ||
				id == 132873u ||
				id == 132874u;
		}

		bool DifferentDPRawOptimizer(uint id)
		{
			return id == 133904u ||
				id == 133906u ||
				id == 133920u ||
				id == 133921u ||
				id == 133936u;
		}

    }
}
