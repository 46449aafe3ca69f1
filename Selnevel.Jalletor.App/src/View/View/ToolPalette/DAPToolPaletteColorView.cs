/*
 * Shows and edits an image's colour settings in one tool palette tab: an overall hue and
 * saturation pair, plus eight per-band HSL panels. Values read from an image with
 * GetPropertyDataWithID go first into PropertiesValidChecker fields. SetPropertyDataToControls
 * later copies them into the controls and enables each control group by its checker's validity.
 * Edits travel the other way, from the slider helpers and band panels through
 * EventSetPropertyData.Request, each carrying its recipe tag. The clear buttons revert recipe
 * tags, and the monochrome button writes saturation -10.0 into all eight bands of one or more
 * images. Controller subscriptions made in the constructor are removed in Dispose.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dcf.Utility;
using Selnevel.Jalletor.Dcf.View.CustomControl.Helper;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.App.View.View.ToolPalette
{
	/// <summary>
	/// 色調整 タブView
	/// </summary>
	public class DAPToolPaletteColorView : DAPToolPaletteView
	{
		#region フィールド

		/// <summary>
		/// 全体の色 - 色相ヘルパー
		/// </summary>
		private DCFSliderEditHelper toneHelper;
		/// <summary>
		/// 全体の色 - 彩度ヘルパー
		/// </summary>
		private DCFSliderEditHelper saturationHelper;

		/// <summary>
		/// These are the enable groups. The overall group holds eight controls: the two buttons,
		/// plus the hue and saturation label, slider and numeric. Each band group holds only its
		/// panel. Every enable or disable call in this view goes through these arrays, so a control
		/// added to the layout but left out of them keeps whatever Enabled state it already has.
		/// </summary>
		private Control[] totalColorControls;
		private Control[] redControls;
		private Control[] orangeControls;
		private Control[] yellowControls;
		private Control[] greenControls;
		private Control[] aquaControls;
		private Control[] blueControls;
		private Control[] purpleControls;
		private Control[] magentaControls;

		#endregion // フィールド

		#region 表示メンバ

		/// <summary>
		/// Each checker holds the last value read from an image together with whether the read
		/// succeeded. The controls are filled and enabled from these.
		/// </summary>
		private PropertiesValidChecker<double> toneChecker = new PropertiesValidChecker<double>();
		private PropertiesValidChecker<double> saturationChecker = new PropertiesValidChecker<double>();

		/// <summary>
		/// Band checkers store a whole JalletorHSL. Hue, saturation and luminance of one band
		/// therefore share one validity flag, and the band's panel is enabled or disabled as a
		/// unit.
		/// </summary>
		private PropertiesValidChecker<JalletorHSL> redChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> orangeChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> yellowChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> greenChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> aquaChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> blueChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> purpleChecker = new PropertiesValidChecker<JalletorHSL>();
		private PropertiesValidChecker<JalletorHSL> magentaChecker = new PropertiesValidChecker<JalletorHSL>();

		/// <summary>
		/// bottomPanel is a hidden marker at the foot of the layout. Its Top, 790 in the designer,
		/// is the minimum height the palette may shrink to.
		/// </summary>
		public override int DispMinHeight { get { return this.bottomPanel.Top; } }

		/// <summary>
		/// Only focus on the two numerics counts here, not focus on the two overall track bars. The
		/// band panels decide for themselves whether they are editing.
		/// </summary>
		protected override bool IsEditing
		{
			get
			{
				// The view counts as editing while either overall numeric has focus or any band
				// panel reports editing.
				return this.totalColorToneNumeric.Focused
					|| this.totalColorSaturationNumeric.Focused
					|| this.redSpecificColorPanel.IsEditing					
					|| this.orangeSpecificColorPanel.IsEditing
					|| this.yellowSpecificColorPanel.IsEditing
					|| this.greenSpecificColorPanel.IsEditing
					|| this.aquaSpecificColorPanel.IsEditing
					|| this.blueSpecificColorPanel.IsEditing
					|| this.purpleSpecificColorPanel.IsEditing
					|| this.magentaSpecificColorPanel.IsEditing;
			}
		}

		#endregion
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="name"></param>
		public DAPToolPaletteColorView(DAPController mainController, string name)
			: base(mainController, name, JalletorToolPaletteTabID.TabID_COLOR)
		{
			// Order matters. DefaultViewHeight reads bottomPanel, so the designer controls must
			// exist first. The helpers and panel IDs must be set before any value arrives.
			this.InitializeComponent();
			// DefaultViewHeight and DispMinHeight both come from bottomPanel.Top, so at start the
			// default height equals the minimum height.
			this.DefaultViewHeight = this.bottomPanel.Top;
			this.SetBackColor();
			this.SetControlText();
			this.SetToolTip();
			// Each subscription added here has a matching removal in RemoveNotifyEventHadler,
			// which Dispose calls. A subscription added in one method needs its removal added in
			// the other.
			this.AddNotifyEventHadler();
			this.InitControlHelper();
			this.InitSpecificColorPanel();
			// These arrays are what every enable and disable call in this view works on, so they
			// are built once at construction.
			this.CreateEnableControls();

			// The button is passed by ref, so the helper may replace the field's control.
			DAPImageUtility.SetBitmapImage20(ref this.setMonoTuningButton);
		}

		#region イベントハンドラ

		/// <summary>
		/// 色調整のクリアボタンクリック
		/// </summary>
		private void btnClearColorTuning_Click(object sender, EventArgs e)
		{
			// Reverts all ten colour tags together: overall hue, overall saturation, and the eight
			// bands.
			this.RevertRecipeItems(
				(uint)JalletorEditRecipeID.RECIPE_TAG_TOTALCOLOR_HUE,
				(uint)JalletorEditRecipeID.RECIPE_TAG_TOTALCOLOR_SAT,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE,
				(uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER);
		}

		/// <summary>
		/// Sets saturation to -10.0 in all eight colour bands. The focused image supplies the
		/// values shown in the controls. Which images receive the change depends on the
		/// preview-select state checked near the end.
		/// </summary>
		private void btnSetMonoTuning_Click(object sender, EventArgs e)
		{
			// Nothing happens without a focused image, even when other thumbnails are selected.
			DSFImage selectedImage = this.mainController.FocusThumbnail;
			if (selectedImage == null) { return; }
			DSFRecipe recipe = null;
			// A recipe that cannot be created ends the click before any checker or control
			// changes.
			if (DSFRecipe.Create(out recipe) != (uint)Jalletor.Dfw.ResultType.SUCCESS) { return; }

			// err only ever holds the result of the most recent read. Its starting value is never
			// tested.
			uint err = (uint)Jalletor.Dfw.ResultType.UNKNOWN_ERROR;
			JalletorHSL red;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED, out red);
			// Only saturation is forced to -10.0. Hue and luminance keep the image's current
			// values, so the monochrome setting keeps earlier per-band hue and luminance edits.
			// The value is stored in the checker whether or not the read succeeded.
			red.saturation = -10.0f;
			// Validity still follows the read. A band whose read failed has its panel disabled
			// when the posted update runs, yet its value is still written into the recipe below.
			this.redChecker.Set(red, err.IsOK());
			JalletorHSL orange;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE, out orange);
			orange.saturation = -10.0f;
			this.orangeChecker.Set(orange, err.IsOK());
			JalletorHSL yellow;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW, out yellow);
			yellow.saturation = -10.0f;
			this.yellowChecker.Set(yellow, err.IsOK());
			JalletorHSL green;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN, out green);
			green.saturation = -10.0f;
			this.greenChecker.Set(green, err.IsOK());
			JalletorHSL aqua;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA, out aqua);
			aqua.saturation = -10.0f;
			this.aquaChecker.Set(aqua, err.IsOK());
			JalletorHSL blue;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE, out blue);
			blue.saturation = -10.0f;
			this.blueChecker.Set(blue, err.IsOK());
			JalletorHSL purple;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE, out purple);
			purple.saturation = -10.0f;
			this.purpleChecker.Set(purple, err.IsOK());
			JalletorHSL magenta;
			err = selectedImage.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER, out magenta);
			magenta.saturation = -10.0f;
			this.magentaChecker.Set(magenta, err.IsOK());

			// The controls show the new values before the recipe is applied to any image. The
			// display update is posted, so it may run after SetRecipe below.
			this.SetPropertyDataToControls();

			// Only the eight band tags go into this recipe. The overall hue and saturation tags
			// are left out, so the monochrome button never writes them.
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED, red);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE, orange);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW, yellow);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN, green);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA, aqua);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE, blue);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE, purple);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER, magenta);

			// In the preview-select case only the focused image gets the recipe built above.
			// Otherwise each selected image is rebuilt from its own HSL values by applyMonoTuning,
			// so hue and luminance per image are kept rather than copied from the focused one.
			if (this.mainController.EventGetPreviewImageIsSelectPreview.Request())
			{
				// In this branch only the focused image changes. It gets its own hue and luminance
				// back, with saturation -10.0 in every band.
				selectedImage.SetRecipe(recipe, false);
			}
			else
			{
				// In this branch the recipe built above is not used. Each image in the list, which
				// may include the focused image, gets a fresh recipe from applyMonoTuning.
				DSFImage[] selectedImages = this.thumbnailIdValidator.GetSelectedImageList();
				// A null selection list applies nothing. The controls have already been updated
				// above.
				if (selectedImages != null)
				{
					// Each image is handled on its own. If recipe creation fails for one image,
					// applyMonoTuning returns for that image only and the loop goes on with the
					// rest.
					Array.ForEach(selectedImages, image => {
						this.applyMonoTuning(image);
					});
				}
			}
		}

		/// <summary>
		/// 全体の色 - 色相・彩度 更新後のイベント
		/// </summary>
		private void numericUpDown_ValueChanged(object sender, DCFSliderEditSpinHelperEventArgs e)
		{
			// propertyId and value start at 0 only to satisfy definite assignment. Senders are
			// compared by reference, and the else branch returns, so Request never sees these
			// starting values.
			uint propertyId = 0;
			double value = 0.0;
			if (sender == this.totalColorToneNumeric)
			{
				propertyId = (uint)JalletorEditRecipeID.RECIPE_TAG_TOTALCOLOR_HUE;
				// Value is a decimal from the numeric, which the designer limits to -30.0 to 30.0
				// in steps of 0.1. For example, 12.5m is sent as 12.5.
				value = (double)this.totalColorToneNumeric.Value;
			}
			else if (sender == this.totalColorSaturationNumeric)
			{
				propertyId = (uint)JalletorEditRecipeID.RECIPE_TAG_TOTALCOLOR_SAT;
				// The designer limits this numeric to 0.0 to 200.0 in steps of 0.1, so 150.3m is
				// sent as 150.3.
				value = (double)this.totalColorSaturationNumeric.Value;
			}
			else { return; }
			// e.IsChanging is passed on, so the controller can tell a value still being dragged
			// from a final one. Senders other than the two numerics are ignored.
			this.mainController.EventSetPropertyData.Request(propertyId, value, e.IsChanging);
		}

		/// <summary>
		/// 各色の色調整値変更
		/// </summary>
		private void specificColorPanel_ValueChanged(object sender, DCFTripleSliderEditSpinHelperEventArgs e)
		{
			// Only the eight band panels are accepted. The tag comes from the event, which relies
			// on the ColorId each panel was given in InitSpecificColorPanel.
			if ((sender == this.redSpecificColorPanel) ||
				(sender == this.orangeSpecificColorPanel) ||
				(sender == this.yellowSpecificColorPanel) ||
				(sender == this.greenSpecificColorPanel) ||
				(sender == this.aquaSpecificColorPanel) ||
				(sender == this.blueSpecificColorPanel) ||
				(sender == this.purpleSpecificColorPanel) ||
				(sender == this.magentaSpecificColorPanel))
			{
				// The three slider values map in fixed order: first hue, second saturation, third
				// luminance.
				uint propertyId = e.PropertyId;
				// The struct is built only from the three event values and is not merged with the
				// stored checker. All three components of the band are sent together, even when
				// only one slider moved.
				JalletorHSL hsl = new JalletorHSL()
				{
					hue = e.ChangedValue1,
					saturation = e.ChangedValue2,
					luminance = e.ChangedValue3,
				};
				// The checkers are not updated by this edit. They change only when values are read
				// from an image or when the monochrome button is clicked.
				this.mainController.EventSetPropertyData.Request(propertyId, hsl, e.IsChanging);
			}
		}

		/// <summary>
		/// 各色の色調整クリアボタンクリック
		/// </summary>
		private void specificColorPanel_ClearButtonClicked(object sender, DCFTripleSliderEditSpinHelperEventArgs e)
		{
			// Reverts only the band whose tag the panel's event carries.
			this.RevertRecipeItems(e.PropertyId);
		}

		/// <summary>
		/// The designer hooks this to all eight band panels, so it runs whenever a panel's Enabled
		/// value changes, including through the enable groups.
		/// </summary>
		private void specificColorPanel_EnabledChanged(object sender, EventArgs e)
		{
			// Events from anything other than a DAPSpecificColorPanel are ignored.
			DAPSpecificColorPanel panel = sender as DAPSpecificColorPanel;
			if (panel == null) { return; }
			// Panels are matched by reference against the eight fields. A panel that matches none
			// of them keeps its current icon.
			if (panel == this.redSpecificColorPanel)
			{
				// Each band swaps between its normal and disabled icon, so the icon always follows
				// the panel's enabled state.
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Red_N : Resources.Palette_Tool_Color_Red_D;
			}
			else if (panel == this.orangeSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Orange_N : Resources.Palette_Tool_Color_Orange_D;
			}
			else if (panel == this.yellowSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Yellow_N : Resources.Palette_Tool_Color_yellow_D;
			}
			else if (panel == this.greenSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Green_N : Resources.Palette_Tool_Color_Green_D;
			}
			else if (panel == this.aquaSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Aqua_N : Resources.Palette_Tool_Color_Aqua_D;
			}
			else if (panel == this.blueSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Blue_N : Resources.Palette_Tool_Color_Blue_D;
			}
			else if (panel == this.purpleSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Purple : Resources.Palette_Tool_Color_Purple_D;
			}
			else if (panel == this.magentaSpecificColorPanel)
			{
				panel.ImageResource = panel.Enabled ? Resources.Palette_Tool_Color_Magenta_N : Resources.Palette_Tool_Color_Magenta_D;
			}
		}

		#endregion

		#region インスタンスメソッド

		/// <summary>
		/// 各コントロールの文字列をセットする
		/// </summary>
		private void SetControlText()
		{
			// Tag copies Name as it stands after InitializeComponent, which set Name to the
			// designer value.
			this.Tag	= this.Name;

			// Each label, the monochrome button and every band panel get their text from the
			// localised resources here. This replaces the text set in InitializeComponent.
			this.colorTuningLabel.Text = DAPStrings.Properties.Resources.LOCAL0340;
			this.totalColorToneLabel.Text = DAPStrings.Properties.Resources.LOCAL0774;
			this.totalColorSaturationLabel.Text = DAPStrings.Properties.Resources.LOCAL0775;
			this.setMonoTuningButton.Text = DAPStrings.Properties.Resources.LOCAL0301;
			this.redSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0341;
			this.orangeSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0342;
			this.yellowSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0343;
			this.greenSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0344;
			this.aquaSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0345;
			this.blueSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0346;
			this.purpleSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0347;
			this.magentaSpecificColorPanel.ColorString = DAPStrings.Properties.Resources.LOCAL0348;
		}

		/// <summary>
		/// ツールチップを設定する
		/// </summary>
		private void SetToolTip()
		{
			// Only the two buttons get tooltips. The clear button shows no text, because
			// VisibleText is false in the designer, so its tooltip is its only visible label.
			DAPToolTipManager.Instance.SetToolTip(this.clearColorTuningButton, DAPStrings.Properties.Resources.LOCAL1053);
			DAPToolTipManager.Instance.SetToolTip(this.setMonoTuningButton, DAPStrings.Properties.Resources.LOCAL1227);
		}

		/// <summary>
		/// NotifyEventのAdd
		/// </summary>
		private void AddNotifyEventHadler()
		{
			// RemoveNotifyEventHadler removes this handler using a new delegate for the same
			// method and target. Delegate equality compares method and target, so that removal
			// matches this subscription.
			this.mainController.EventThumbnailSelectChanged.Notify += new Action<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs>(this.NotifyThumbnailSelectChanged);
			this.mainController.NotifyReadyPropertyThumbnail += this.NotifyReadyPropertyThumbnail;
			this.mainController.NotifyPropertyChangedThumbnail += this.NotifyPropertyChangedThumbnail;
		}

		/// <summary>
		/// NotifyEventのRemove
		/// </summary>
		private void RemoveNotifyEventHadler()
		{
			//画像表示更新通知
			this.mainController.EventThumbnailSelectChanged.Notify -= new Action<DSFImage, DSFImage[], JALLETORThumbnailSelectChangedArgs>(this.NotifyThumbnailSelectChanged);
			this.mainController.NotifyReadyPropertyThumbnail -= this.NotifyReadyPropertyThumbnail;
			this.mainController.NotifyPropertyChangedThumbnail -= this.NotifyPropertyChangedThumbnail;
		}

		/// <summary>
		/// 画像の選択変更通知のサブメソッド
		/// </summary>
		protected override void NotifyThumbnailSelectChangedSubAction(DSFImage image, DSFImage[] images)
		{
			// On a selection change every group is disabled until the new image's values are read.
			// SetPropertyDataToControls later re-enables each group by its checker.
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.totalColorControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.redControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.orangeControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.yellowControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.greenControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.aquaControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.blueControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.purpleControls);
			DAPControlDisableInvisibleManager.SetControlEnable(false, this.magentaControls);
		}
		#endregion // インスタンスメソッド

		#region 内部メソッド

		/// <summary>
		/// ヘルパーの初期化
		/// </summary>
		private void InitControlHelper()
		{
			// Tone slider and numeric share one scale. Integer track positions become floats
			// rounded to one decimal, for example 12 becomes 12.0. The reverse cast truncates
			// toward zero, so -3.7 becomes -3.
			Converter<int, float> trackFromFormat = (i) => { return (float)Math.Round((float)i / 1, 1, MidpointRounding.AwayFromZero); };
			Converter<float, int> formatFromTrack = (f) => { return (int)f; };
			// The designer gives the track bar -30 to 30 and the numeric -30.0 to 30.0 in steps of
			// 0.1. With these one-to-one converters, one track step equals 1.0 in the numeric.
			this.toneHelper = new DCFSliderEditHelper(this.totalColorToneTrackBar, this.totalColorToneNumeric, trackFromFormat, formatFromTrack, this.totalColorToneNumeric);
			// Both helpers feed the same handler. It tells them apart by sender and ignores
			// anything else.
			this.toneHelper.ValueChanged += new EventHandler<DCFSliderEditSpinHelperEventArgs>(this.numericUpDown_ValueChanged);
			// Same mapping for saturation as for tone. Unlike tone, this helper gets
			// DAPConst.SaturationDefaultValue, which SetDefaultValue in ClearPropertyItems falls
			// back to.
			Converter<int, float> sTrackFromFormat = (i) => { return (float)Math.Round((float)i / 1f, 1, MidpointRounding.AwayFromZero); };
			Converter<float, int> sFormatFromTrack = (f) => { return (int)f; };
			// The designer gives this track bar 0 to 200, with a large change of 10, and the
			// numeric 0.0 to 200.0. A track position of 100 therefore shows as 100.0.
			this.saturationHelper = new DCFSliderEditHelper(this.totalColorSaturationTrackBar, this.totalColorSaturationNumeric, sTrackFromFormat, sFormatFromTrack, this.totalColorSaturationNumeric, (float)DAPConst.SaturationDefaultValue);
			this.saturationHelper.ValueChanged += new EventHandler<DCFSliderEditSpinHelperEventArgs>(this.numericUpDown_ValueChanged);
		}

		/// <summary>
		/// The designer leaves every ColorId at 0. This assigns the real recipe tag to each panel,
		/// so clear and value events carry the right property.
		/// </summary>
		private void InitSpecificColorPanel()
		{
			// All eight panels share the same two handlers, so ColorId is the only thing that
			// tells their events apart. A panel given the wrong tag would edit or clear another
			// band.
			this.redSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED;
			this.redSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.redSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.orangeSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE;
			this.orangeSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.orangeSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.yellowSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW;
			this.yellowSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.yellowSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.greenSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN;
			this.greenSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.greenSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.aquaSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA;
			this.aquaSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.aquaSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.blueSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE;
			this.blueSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.blueSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.purpleSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE;
			this.purpleSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.purpleSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
			this.magentaSpecificColorPanel.ColorId = (uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER;
			this.magentaSpecificColorPanel.ValueChanged += this.specificColorPanel_ValueChanged;
			this.magentaSpecificColorPanel.ClearButtonClicked += this.specificColorPanel_ClearButtonClicked;
		}

		/// <summary>
		/// colorTuningLabel and the separators belong to no group. They are never disabled on a
		/// selection change and keep their designer Enabled setting.
		/// </summary>
		private void CreateEnableControls()
		{
			this.totalColorControls = new Control[] {
				this.clearColorTuningButton,
				this.setMonoTuningButton,
				this.totalColorToneLabel,
				this.totalColorToneTrackBar,
				this.totalColorToneNumeric,
				this.totalColorSaturationLabel,
				this.totalColorSaturationTrackBar,
				this.totalColorSaturationNumeric };
			this.redControls = new Control[] {
				this.redSpecificColorPanel };
			this.orangeControls = new Control[] {
				this.orangeSpecificColorPanel };
			this.yellowControls = new Control[] {
				this.yellowSpecificColorPanel };
			this.greenControls = new Control[] {
				this.greenSpecificColorPanel };
			this.aquaControls = new Control[] {
				this.aquaSpecificColorPanel };
			this.blueControls = new Control[] {
				this.blueSpecificColorPanel };
			this.purpleControls = new Control[] {
				this.purpleSpecificColorPanel };
			this.magentaControls = new Control[] {
				this.magentaSpecificColorPanel };
		}

		/// <summary>
		///  表示項目を取得する
		/// </summary>
		/// <param name="image"></param>
		protected override void GetPropertyDataFromImage(DSFImage image)
		{
			// A null image leaves the checkers and controls as they were.
			if (image == null) { return; }
			// As in the click handler, err holds only the result of the latest band read.
			uint err = (uint)Jalletor.Dfw.ResultType.UNKNOWN_ERROR;
			// 全体の色調整
			double tone = 0;
			double saturation = 0;
			uint taterr = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_TOTALCOLOR_HUE, out tone);
			uint saterr = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_TOTALCOLOR_SAT, out saturation);
			// Hue and saturation share one validity flag. If either read fails, both checkers are
			// marked invalid, so the two overall controls are enabled or disabled together.
			var totalValid = (taterr.IsOK() && saterr.IsOK());
			this.toneChecker.Set(tone, totalValid);
			this.saturationChecker.Set(saturation, totalValid);
			JalletorHSL red;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED, out red);
			this.redChecker.Set(red, err.IsOK());
			JalletorHSL orange;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE, out orange);
			this.orangeChecker.Set(orange, err.IsOK());
			JalletorHSL yellow;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW, out yellow);
			this.yellowChecker.Set(yellow, err.IsOK());
			JalletorHSL green;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN, out green);
			this.greenChecker.Set(green, err.IsOK());
			JalletorHSL aqua;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA, out aqua);
			this.aquaChecker.Set(aqua, err.IsOK());
			JalletorHSL blue;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE, out blue);
			this.blueChecker.Set(blue, err.IsOK());
			JalletorHSL purple;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE, out purple);
			this.purpleChecker.Set(purple, err.IsOK());
			JalletorHSL magenta;
			err = image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER, out magenta);
			this.magentaChecker.Set(magenta, err.IsOK());
			// This is called last, after all ten checkers hold the new values, so the posted
			// update sees all of them.
			this.SetPropertyDataToControls();
		}

		/// <summary>
		///  各コントロールに値の設定
		/// </summary>
		protected override void SetPropertyDataToControls()
		{
			// The update is posted to the UI thread with BeginInvoke, so the checkers are read
			// when the post runs, not when this method is called. Values set just before the call
			// are therefore picked up, but a later Set that comes before the post runs will also
			// win.
			this.BeginInvoke(new Action(() =>
			{
				// 全体の色調整
				this.toneHelper.SetValue(this.toneChecker.Value == null ? (float?)null : (float)this.toneChecker.Value.Value, false);
				// As with tone, a null checker value reaches the helper as null, and a double is
				// narrowed to float; for example, 12.5 becomes 12.5f.
				this.saturationHelper.SetValue(this.saturationChecker.Value == null ? (float?)null : (float)this.saturationChecker.Value.Value, false);
				// Band checker values go to the panels as they are, without conversion.
				this.redSpecificColorPanel.SetValue(this.redChecker.Value);
				this.orangeSpecificColorPanel.SetValue(this.orangeChecker.Value);
				this.yellowSpecificColorPanel.SetValue(this.yellowChecker.Value);
				this.greenSpecificColorPanel.SetValue(this.greenChecker.Value);
				this.aquaSpecificColorPanel.SetValue(this.aquaChecker.Value);
				this.blueSpecificColorPanel.SetValue(this.blueChecker.Value);
				this.purpleSpecificColorPanel.SetValue(this.purpleChecker.Value);
				this.magentaSpecificColorPanel.SetValue(this.magentaChecker.Value);
				// The whole overall-colour group, including both reset and monochrome buttons,
				// follows toneChecker only. That is enough because tone and saturation always
				// share validity in GetPropertyDataFromImage.
				DAPControlDisableInvisibleManager.SetControlEnable(this.toneChecker.IsValid, this.totalColorControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.redChecker.IsValid, this.redControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.orangeChecker.IsValid, this.orangeControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.yellowChecker.IsValid, this.yellowControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.greenChecker.IsValid, this.greenControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.aquaChecker.IsValid, this.aquaControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.blueChecker.IsValid, this.blueControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.purpleChecker.IsValid, this.purpleControls);
				DAPControlDisableInvisibleManager.SetControlEnable(this.magentaChecker.IsValid, this.magentaControls);
			}));
		}

		/// <summary>
		///  各コントロールをクリアする
		/// </summary>
		protected override void ClearPropertyItems()
		{
			// Redrawing is suspended while all ten controls are reset and resumed after, so the
			// reset shows as one change.
			DAPControlUtility.BeginStopControlUpdate(this);
			// Only the controls are reset here. The checkers keep their values, and no recipe or
			// image is changed.
			this.toneHelper.SetDefaultValue();
			this.saturationHelper.SetDefaultValue();
			this.redSpecificColorPanel.SetDefaultValue();
			this.orangeSpecificColorPanel.SetDefaultValue();
			this.yellowSpecificColorPanel.SetDefaultValue();
			this.greenSpecificColorPanel.SetDefaultValue();
			this.aquaSpecificColorPanel.SetDefaultValue();
			this.blueSpecificColorPanel.SetDefaultValue();
			this.purpleSpecificColorPanel.SetDefaultValue();
			this.magentaSpecificColorPanel.SetDefaultValue();
			DAPControlUtility.EndStopControlUpdate(this, true);
		}

		/// <summary>
		/// Builds a recipe holding only the eight band HSL tags, with saturation -10.0, for one
		/// image. Overall hue and saturation are not touched. Read results are not checked here,
		/// and if the recipe cannot be created the image is silently skipped.
		/// </summary>
		private void applyMonoTuning(DSFImage image)
		{
			DSFRecipe recipe = null;
			if (DSFRecipe.Create(out recipe) != (uint)Jalletor.Dfw.ResultType.SUCCESS) { return; }

			JalletorHSL red;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED, out red);
			red.saturation = -10.0f;
			JalletorHSL orange;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE, out orange);
			orange.saturation = -10.0f;
			JalletorHSL yellow;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW, out yellow);
			yellow.saturation = -10.0f;
			JalletorHSL green;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN, out green);
			green.saturation = -10.0f;
			JalletorHSL aqua;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA, out aqua);
			aqua.saturation = -10.0f;
			JalletorHSL blue;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE, out blue);
			blue.saturation = -10.0f;
			JalletorHSL purple;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE, out purple);
			purple.saturation = -10.0f;
			JalletorHSL magenta;
			image.GetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER, out magenta);
			magenta.saturation = -10.0f;

			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_RED, red);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_ORANGE, orange);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_YELLOW, yellow);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_GREEN, green);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_AQUA, aqua);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_BLUE, blue);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_PURLPRE, purple);
			recipe.SetPropertyDataWithID((uint)JalletorEditRecipeID.RECIPE_TAG_HSL_MECENDER, magenta);

			// Each image gets its own recipe, so the hue and luminance read from an image go back
			// to that same image.
			image.SetRecipe(recipe, false);
		}
		#endregion // 内部メソッド

		#region デザイナ初期化

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unsubscribing from the controller here keeps it from calling into a disposed
				// view.
				this.RemoveNotifyEventHadler();
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			// The base Dispose runs last, after the controller subscriptions have been removed.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every input control starts disabled here and becomes enabled only through the enable
		/// groups once values have been read. The band panels sit about 84 pixels apart, from y 122
		/// down to 710. bottomPanel, at y 790 and 10 pixels high, fills out the 800-pixel view.
		/// </summary>
		private void InitializeComponent()
		{
			this.totalColorSaturationTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.totalColorToneTrackBar = new Selnevel.Jalletor.App.View.CustomControl.DAPTrackBar();
			this.totalColorSaturationNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.totalColorToneNumeric = new Selnevel.Jalletor.App.View.CustomControl.DAPNumericUpDown();
			this.totalColorSaturationLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.totalColorToneLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.colorTuningLabel = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
			this.clearColorTuningButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.setMonoTuningButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
			this.redSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.yellowSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.greenSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.aquaSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.blueSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.purpleSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.magentaSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.colorTuningSeparator = new System.Windows.Forms.GroupBox();
			this.redSeparator = new System.Windows.Forms.GroupBox();
			this.orangeSeparator = new System.Windows.Forms.GroupBox();
			this.yellowSeparator = new System.Windows.Forms.GroupBox();
			this.greenSeparator = new System.Windows.Forms.GroupBox();
			this.aquaSeparator = new System.Windows.Forms.GroupBox();
			this.blueSeparator = new System.Windows.Forms.GroupBox();
			this.purpleSeparator = new System.Windows.Forms.GroupBox();
			this.orangeSpecificColorPanel = new Selnevel.Jalletor.App.View.CustomControl.DAPSpecificColorPanel();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.colorToneSeparator = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.totalColorToneTrackBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.totalColorToneNumeric)).BeginInit();
			this.SuspendLayout();
			// 
			// totalColorSaturationTrackBar
			// 
			this.totalColorSaturationTrackBar.AutoSize = false;
			this.totalColorSaturationTrackBar.Enabled = false;
			this.totalColorSaturationTrackBar.LargeChange = 10;
			this.totalColorSaturationTrackBar.Location = new System.Drawing.Point(103, 60);
			this.totalColorSaturationTrackBar.Margin = new System.Windows.Forms.Padding(2);
			this.totalColorSaturationTrackBar.Maximum = 200;
			this.totalColorSaturationTrackBar.Name = "totalColorSaturationTrackBar";
			this.totalColorSaturationTrackBar.Size = new System.Drawing.Size(124, 20);
			this.totalColorSaturationTrackBar.TabIndex = 7;
			this.totalColorSaturationTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// totalColorToneTrackBar
			// 
			this.totalColorToneTrackBar.AutoSize = false;
			this.totalColorToneTrackBar.Enabled = false;
			this.totalColorToneTrackBar.LargeChange = 1;
			this.totalColorToneTrackBar.Location = new System.Drawing.Point(103, 37);
			this.totalColorToneTrackBar.Margin = new System.Windows.Forms.Padding(2);
			this.totalColorToneTrackBar.Maximum = 30;
			this.totalColorToneTrackBar.Minimum = -30;
			this.totalColorToneTrackBar.Name = "totalColorToneTrackBar";
			this.totalColorToneTrackBar.Size = new System.Drawing.Size(124, 20);
			this.totalColorToneTrackBar.TabIndex = 4;
			this.totalColorToneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			// 
			// totalColorSaturationNumeric
			// 
			this.totalColorSaturationNumeric.DecimalPlaces = 1;
			this.totalColorSaturationNumeric.Enabled = false;
			this.totalColorSaturationNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.totalColorSaturationNumeric.Location = new System.Drawing.Point(231, 61);
			this.totalColorSaturationNumeric.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.totalColorSaturationNumeric.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.totalColorSaturationNumeric.Name = "totalColorSaturationNumeric";
			this.totalColorSaturationNumeric.Size = new System.Drawing.Size(64, 19);
			this.totalColorSaturationNumeric.TabIndex = 8;
			// 
			// totalColorToneNumeric
			// 
			this.totalColorToneNumeric.DecimalPlaces = 1;
			this.totalColorToneNumeric.Enabled = false;
			this.totalColorToneNumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.totalColorToneNumeric.Location = new System.Drawing.Point(231, 38);
			this.totalColorToneNumeric.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.totalColorToneNumeric.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            -2147483648});
			this.totalColorToneNumeric.Name = "totalColorToneNumeric";
			this.totalColorToneNumeric.Size = new System.Drawing.Size(64, 19);
			this.totalColorToneNumeric.TabIndex = 5;
			// 
			// totalColorSaturationLabel
			// 
			this.totalColorSaturationLabel.AutoSize = true;
			this.totalColorSaturationLabel.Enabled = false;
			this.totalColorSaturationLabel.ForeColor = System.Drawing.Color.White;
			this.totalColorSaturationLabel.Location = new System.Drawing.Point(11, 64);
			this.totalColorSaturationLabel.Name = "totalColorSaturationLabel";
			this.totalColorSaturationLabel.Size = new System.Drawing.Size(57, 12);
			this.totalColorSaturationLabel.TabIndex = 6;
			this.totalColorSaturationLabel.Text = "Saturation";
			// 
			// totalColorToneLabel
			// 
			this.totalColorToneLabel.AutoSize = true;
			this.totalColorToneLabel.Enabled = false;
			this.totalColorToneLabel.ForeColor = System.Drawing.Color.White;
			this.totalColorToneLabel.Location = new System.Drawing.Point(11, 41);
			this.totalColorToneLabel.Name = "totalColorToneLabel";
			this.totalColorToneLabel.Size = new System.Drawing.Size(67, 12);
			this.totalColorToneLabel.TabIndex = 3;
			this.totalColorToneLabel.Text = "Color Phase";
			// 
			// colorTuningLabel
			// 
			this.colorTuningLabel.AutoSize = true;
			this.colorTuningLabel.ForeColor = System.Drawing.Color.White;
			this.colorTuningLabel.Location = new System.Drawing.Point(3, 9);
			this.colorTuningLabel.Name = "colorTuningLabel";
			this.colorTuningLabel.Size = new System.Drawing.Size(71, 12);
			this.colorTuningLabel.TabIndex = 0;
			this.colorTuningLabel.Text = "*AdjustColor";
			// 
			// clearColorTuningButton
			// 
			this.clearColorTuningButton.BorderColor = System.Drawing.Color.Empty;
			this.clearColorTuningButton.DrawBorder = false;
			this.clearColorTuningButton.Enabled = false;
			this.clearColorTuningButton.IconDisable = null;
			this.clearColorTuningButton.IconDown = null;
			this.clearColorTuningButton.IconHover = null;
			this.clearColorTuningButton.IconNormal = null;
			this.clearColorTuningButton.IconOffest = -1;
			this.clearColorTuningButton.IconTextMargin = 0;
			this.clearColorTuningButton.IsChecked = false;
			this.clearColorTuningButton.IsValiableWidth = false;
			this.clearColorTuningButton.Location = new System.Drawing.Point(231, 5);
			this.clearColorTuningButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.clearColorTuningButton.Name = "clearColorTuningButton";
			this.clearColorTuningButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_D;
			this.clearColorTuningButton.NormalDisableImageLeft = null;
			this.clearColorTuningButton.NormalDisableImageRight = null;
			this.clearColorTuningButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_C;
			this.clearColorTuningButton.NormalDownImageLeft = null;
			this.clearColorTuningButton.NormalDownImageRight = null;
			this.clearColorTuningButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_R;
			this.clearColorTuningButton.NormalHoverImageLeft = null;
			this.clearColorTuningButton.NormalHoverImageRight = null;
			this.clearColorTuningButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Undo_N;
			this.clearColorTuningButton.NormalImageLeft = null;
			this.clearColorTuningButton.NormalImageRight = null;
			this.clearColorTuningButton.SelectDisableImage = null;
			this.clearColorTuningButton.SelectDisableImageLeft = null;
			this.clearColorTuningButton.SelectDisableImageRight = null;
			this.clearColorTuningButton.SelectDownImage = null;
			this.clearColorTuningButton.SelectDownImageLeft = null;
			this.clearColorTuningButton.SelectDownImageRight = null;
			this.clearColorTuningButton.Selected = false;
			this.clearColorTuningButton.SelectHoverImage = null;
			this.clearColorTuningButton.SelectHoverImageLeft = null;
			this.clearColorTuningButton.SelectHoverImageRight = null;
			this.clearColorTuningButton.SelectImage = null;
			this.clearColorTuningButton.SelectImageLeft = null;
			this.clearColorTuningButton.SelectImageRight = null;
			this.clearColorTuningButton.Size = new System.Drawing.Size(64, 20);
			this.clearColorTuningButton.TabIndex = 2;
			this.clearColorTuningButton.Tag = "";
			this.clearColorTuningButton.Toggle = false;
			this.clearColorTuningButton.UseVisualStyleBackColor = true;
			this.clearColorTuningButton.VisibleText = false;
			this.clearColorTuningButton.Click += new System.EventHandler(this.btnClearColorTuning_Click);
			// 
			// setMonoTuningButton
			// 
			this.setMonoTuningButton.BorderColor = System.Drawing.Color.Empty;
			this.setMonoTuningButton.DrawBorder = false;
			this.setMonoTuningButton.Enabled = false;
			this.setMonoTuningButton.IconDisable = null;
			this.setMonoTuningButton.IconDown = null;
			this.setMonoTuningButton.IconHover = null;
			this.setMonoTuningButton.IconNormal = null;
			this.setMonoTuningButton.IconOffest = -1;
			this.setMonoTuningButton.IconTextMargin = 0;
			this.setMonoTuningButton.IsChecked = false;
			this.setMonoTuningButton.IsValiableWidth = false;
			this.setMonoTuningButton.Location = new System.Drawing.Point(54, 90);
			this.setMonoTuningButton.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.setMonoTuningButton.Name = "setMonoTuningButton";
			this.setMonoTuningButton.NormalDisableImage = null;
			this.setMonoTuningButton.NormalDisableImageLeft = null;
			this.setMonoTuningButton.NormalDisableImageRight = null;
			this.setMonoTuningButton.NormalDownImage = null;
			this.setMonoTuningButton.NormalDownImageLeft = null;
			this.setMonoTuningButton.NormalDownImageRight = null;
			this.setMonoTuningButton.NormalHoverImage = null;
			this.setMonoTuningButton.NormalHoverImageLeft = null;
			this.setMonoTuningButton.NormalHoverImageRight = null;
			this.setMonoTuningButton.NormalImage = null;
			this.setMonoTuningButton.NormalImageLeft = null;
			this.setMonoTuningButton.NormalImageRight = null;
			this.setMonoTuningButton.SelectDisableImage = null;
			this.setMonoTuningButton.SelectDisableImageLeft = null;
			this.setMonoTuningButton.SelectDisableImageRight = null;
			this.setMonoTuningButton.SelectDownImage = null;
			this.setMonoTuningButton.SelectDownImageLeft = null;
			this.setMonoTuningButton.SelectDownImageRight = null;
			this.setMonoTuningButton.Selected = false;
			this.setMonoTuningButton.SelectHoverImage = null;
			this.setMonoTuningButton.SelectHoverImageLeft = null;
			this.setMonoTuningButton.SelectHoverImageRight = null;
			this.setMonoTuningButton.SelectImage = null;
			this.setMonoTuningButton.SelectImageLeft = null;
			this.setMonoTuningButton.SelectImageRight = null;
			this.setMonoTuningButton.Size = new System.Drawing.Size(190, 20);
			this.setMonoTuningButton.TabIndex = 1;
			this.setMonoTuningButton.Text = "*AdjustMono";
			this.setMonoTuningButton.Toggle = false;
			this.setMonoTuningButton.UseVisualStyleBackColor = true;
			this.setMonoTuningButton.VisibleText = true;
			this.setMonoTuningButton.Click += new System.EventHandler(this.btnSetMonoTuning_Click);
			// 
			// redSpecificColorPanel
			// 
			this.redSpecificColorPanel.ColorId = 0u;
			this.redSpecificColorPanel.ColorString = "*AdjustColorRed";
			this.redSpecificColorPanel.Enabled = false;
			this.redSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Red_N;
			this.redSpecificColorPanel.Location = new System.Drawing.Point(0, 122);
			this.redSpecificColorPanel.Name = "redSpecificColorPanel";
			this.redSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.redSpecificColorPanel.TabIndex = 10;
			this.redSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// yellowSpecificColorPanel
			// 
			this.yellowSpecificColorPanel.ColorId = 0u;
			this.yellowSpecificColorPanel.ColorString = "*AdjustColorYellow";
			this.yellowSpecificColorPanel.Enabled = false;
			this.yellowSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Yellow_N;
			this.yellowSpecificColorPanel.Location = new System.Drawing.Point(0, 290);
			this.yellowSpecificColorPanel.Name = "yellowSpecificColorPanel";
			this.yellowSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.yellowSpecificColorPanel.TabIndex = 14;
			this.yellowSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// greenSpecificColorPanel
			// 
			this.greenSpecificColorPanel.ColorId = 0u;
			this.greenSpecificColorPanel.ColorString = "*AdjustColorGreen";
			this.greenSpecificColorPanel.Enabled = false;
			this.greenSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Green_N;
			this.greenSpecificColorPanel.Location = new System.Drawing.Point(0, 374);
			this.greenSpecificColorPanel.Name = "greenSpecificColorPanel";
			this.greenSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.greenSpecificColorPanel.TabIndex = 16;
			this.greenSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// aquaSpecificColorPanel
			// 
			this.aquaSpecificColorPanel.ColorId = 0u;
			this.aquaSpecificColorPanel.ColorString = "*AdjustColorAqua";
			this.aquaSpecificColorPanel.Enabled = false;
			this.aquaSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Aqua_N;
			this.aquaSpecificColorPanel.Location = new System.Drawing.Point(0, 458);
			this.aquaSpecificColorPanel.Name = "aquaSpecificColorPanel";
			this.aquaSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.aquaSpecificColorPanel.TabIndex = 18;
			this.aquaSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// blueSpecificColorPanel
			// 
			this.blueSpecificColorPanel.ColorId = 0u;
			this.blueSpecificColorPanel.ColorString = "*AdjustColorBlue";
			this.blueSpecificColorPanel.Enabled = false;
			this.blueSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Blue_N;
			this.blueSpecificColorPanel.Location = new System.Drawing.Point(0, 542);
			this.blueSpecificColorPanel.Name = "blueSpecificColorPanel";
			this.blueSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.blueSpecificColorPanel.TabIndex = 20;
			this.blueSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// purpleSpecificColorPanel
			// 
			this.purpleSpecificColorPanel.ColorId = 0u;
			this.purpleSpecificColorPanel.ColorString = "*AdjustColorPurple";
			this.purpleSpecificColorPanel.Enabled = false;
			this.purpleSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Purple;
			this.purpleSpecificColorPanel.Location = new System.Drawing.Point(0, 625);
			this.purpleSpecificColorPanel.Name = "purpleSpecificColorPanel";
			this.purpleSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.purpleSpecificColorPanel.TabIndex = 22;
			this.purpleSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// magentaSpecificColorPanel
			// 
			this.magentaSpecificColorPanel.ColorId = 0u;
			this.magentaSpecificColorPanel.ColorString = "*AdjustColorMagenta";
			this.magentaSpecificColorPanel.Enabled = false;
			this.magentaSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Magenta_N;
			this.magentaSpecificColorPanel.Location = new System.Drawing.Point(0, 710);
			this.magentaSpecificColorPanel.Name = "magentaSpecificColorPanel";
			this.magentaSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.magentaSpecificColorPanel.TabIndex = 24;
			this.magentaSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// colorTuningSeparator
			// 
			this.colorTuningSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.colorTuningSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.colorTuningSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.colorTuningSeparator.Location = new System.Drawing.Point(3, 31);
			this.colorTuningSeparator.Name = "colorTuningSeparator";
			this.colorTuningSeparator.Size = new System.Drawing.Size(292, 2);
			this.colorTuningSeparator.TabIndex = 2;
			this.colorTuningSeparator.TabStop = false;
			// 
			// redSeparator
			// 
			this.redSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.redSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.redSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.redSeparator.Location = new System.Drawing.Point(3, 198);
			this.redSeparator.Name = "redSeparator";
			this.redSeparator.Size = new System.Drawing.Size(292, 2);
			this.redSeparator.TabIndex = 11;
			this.redSeparator.TabStop = false;
			// 
			// orangeSeparator
			// 
			this.orangeSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.orangeSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.orangeSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.orangeSeparator.Location = new System.Drawing.Point(3, 282);
			this.orangeSeparator.Name = "orangeSeparator";
			this.orangeSeparator.Size = new System.Drawing.Size(292, 2);
			this.orangeSeparator.TabIndex = 13;
			this.orangeSeparator.TabStop = false;
			// 
			// yellowSeparator
			// 
			this.yellowSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.yellowSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.yellowSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.yellowSeparator.Location = new System.Drawing.Point(3, 366);
			this.yellowSeparator.Name = "yellowSeparator";
			this.yellowSeparator.Size = new System.Drawing.Size(292, 2);
			this.yellowSeparator.TabIndex = 15;
			this.yellowSeparator.TabStop = false;
			// 
			// greenSeparator
			// 
			this.greenSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.greenSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.greenSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.greenSeparator.Location = new System.Drawing.Point(3, 450);
			this.greenSeparator.Name = "greenSeparator";
			this.greenSeparator.Size = new System.Drawing.Size(292, 2);
			this.greenSeparator.TabIndex = 17;
			this.greenSeparator.TabStop = false;
			// 
			// aquaSeparator
			// 
			this.aquaSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.aquaSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.aquaSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.aquaSeparator.Location = new System.Drawing.Point(3, 534);
			this.aquaSeparator.Name = "aquaSeparator";
			this.aquaSeparator.Size = new System.Drawing.Size(292, 2);
			this.aquaSeparator.TabIndex = 19;
			this.aquaSeparator.TabStop = false;
			// 
			// blueSeparator
			// 
			this.blueSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.blueSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.blueSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.blueSeparator.Location = new System.Drawing.Point(3, 618);
			this.blueSeparator.Name = "blueSeparator";
			this.blueSeparator.Size = new System.Drawing.Size(292, 2);
			this.blueSeparator.TabIndex = 21;
			this.blueSeparator.TabStop = false;
			// 
			// purpleSeparator
			// 
			this.purpleSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.purpleSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.purpleSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.purpleSeparator.Location = new System.Drawing.Point(3, 702);
			this.purpleSeparator.Name = "purpleSeparator";
			this.purpleSeparator.Size = new System.Drawing.Size(292, 2);
			this.purpleSeparator.TabIndex = 23;
			this.purpleSeparator.TabStop = false;
			// 
			// orangeSpecificColorPanel
			// 
			this.orangeSpecificColorPanel.ColorId = 0u;
			this.orangeSpecificColorPanel.ColorString = "*AdjustColorOrange";
			this.orangeSpecificColorPanel.Enabled = false;
			this.orangeSpecificColorPanel.ImageResource = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Tool_Color_Orange_N;
			this.orangeSpecificColorPanel.Location = new System.Drawing.Point(0, 206);
			this.orangeSpecificColorPanel.Name = "orangeSpecificColorPanel";
			this.orangeSpecificColorPanel.Size = new System.Drawing.Size(298, 70);
			this.orangeSpecificColorPanel.TabIndex = 12;
			this.orangeSpecificColorPanel.EnabledChanged += new System.EventHandler(this.specificColorPanel_EnabledChanged);
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.Color.Red;
			this.bottomPanel.Location = new System.Drawing.Point(0, 790);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(298, 10);
			this.bottomPanel.TabIndex = 25;
			this.bottomPanel.Visible = false;
			// 
			// colorToneSeparator
			// 
			this.colorToneSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.colorToneSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.colorToneSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.colorToneSeparator.Location = new System.Drawing.Point(3, 84);
			this.colorToneSeparator.Name = "colorToneSeparator";
			this.colorToneSeparator.Size = new System.Drawing.Size(292, 2);
			this.colorToneSeparator.TabIndex = 9;
			this.colorToneSeparator.TabStop = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(3, 114);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(292, 2);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			// 
			// DAPToolPaletteColorView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(24)))), ((int)(((byte)(24)))));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.setMonoTuningButton);
			this.Controls.Add(this.orangeSpecificColorPanel);
			this.Controls.Add(this.purpleSeparator);
			this.Controls.Add(this.blueSeparator);
			this.Controls.Add(this.aquaSeparator);
			this.Controls.Add(this.greenSeparator);
			this.Controls.Add(this.yellowSeparator);
			this.Controls.Add(this.orangeSeparator);
			this.Controls.Add(this.redSeparator);
			this.Controls.Add(this.colorToneSeparator);
			this.Controls.Add(this.colorTuningSeparator);
			this.Controls.Add(this.magentaSpecificColorPanel);
			this.Controls.Add(this.purpleSpecificColorPanel);
			this.Controls.Add(this.blueSpecificColorPanel);
			this.Controls.Add(this.aquaSpecificColorPanel);
			this.Controls.Add(this.greenSpecificColorPanel);
			this.Controls.Add(this.yellowSpecificColorPanel);
			this.Controls.Add(this.redSpecificColorPanel);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.clearColorTuningButton);
			this.Controls.Add(this.totalColorSaturationTrackBar);
			this.Controls.Add(this.totalColorToneTrackBar);
			this.Controls.Add(this.totalColorSaturationNumeric);
			this.Controls.Add(this.totalColorToneNumeric);
			this.Controls.Add(this.totalColorSaturationLabel);
			this.Controls.Add(this.totalColorToneLabel);
			this.Controls.Add(this.colorTuningLabel);
			this.Name = "DAPToolPaletteColorView";
			this.Size = new System.Drawing.Size(298, 800);
			((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.totalColorToneTrackBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.totalColorSaturationNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.totalColorToneNumeric)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components;
		private DAPLabel totalColorToneLabel;
		private DAPLabel totalColorSaturationLabel;
		/// <summary>
		/// Its Focused state is one of the inputs to IsEditing.
		/// </summary>
		private DAPNumericUpDown totalColorToneNumeric;
		private DAPTrackBar totalColorToneTrackBar;
		private DAPNumericUpDown totalColorSaturationNumeric;
		private DAPTrackBar totalColorSaturationTrackBar;
		private DAPLabel colorTuningLabel;
		private DAPBitmapButton clearColorTuningButton;
		private DAPBitmapButton setMonoTuningButton;
		/// <summary>
		/// The field order here does not follow the layout. Orange is declared last but placed
		/// second, at y 206.
		/// </summary>
		private DAPSpecificColorPanel redSpecificColorPanel;
		private DAPSpecificColorPanel yellowSpecificColorPanel;
		private DAPSpecificColorPanel greenSpecificColorPanel;
		private DAPSpecificColorPanel aquaSpecificColorPanel;
		private DAPSpecificColorPanel blueSpecificColorPanel;
		private DAPSpecificColorPanel purpleSpecificColorPanel;
		private DAPSpecificColorPanel magentaSpecificColorPanel;
		private DAPSpecificColorPanel orangeSpecificColorPanel;
		/// <summary>
		/// The separators are GroupBoxes two pixels high. They are anchored left and right, so they
		/// stretch with the view's width as horizontal rules.
		/// </summary>
		private GroupBox colorTuningSeparator;
		private GroupBox redSeparator;
		private GroupBox orangeSeparator;
		private GroupBox yellowSeparator;
		private GroupBox greenSeparator;
		private GroupBox aquaSeparator;
		private GroupBox blueSeparator;
		private GroupBox purpleSeparator;
		/// <summary>
		/// Moving this panel in the designer changes both DefaultViewHeight and DispMinHeight.
		/// </summary>
		private System.Windows.Forms.Panel bottomPanel;
		private GroupBox colorToneSeparator;
		/// <summary>
		/// This is another separator, at y 114, between the monochrome button and the red panel.
		/// </summary>
		private GroupBox groupBox1;
		#endregion
	}
}
