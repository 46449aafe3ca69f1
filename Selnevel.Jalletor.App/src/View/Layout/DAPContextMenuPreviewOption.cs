/*
 * Builds the preview display-option items (AF frame, grid, highlight/shadow warning, soft proof,
 * preview property panel) and attaches them either to a drop-down item's DropDownItems or to a
 * context menu strip's Items. Each constructor runs InitContextMenu first, which sets each item's
 * tag, text, shortcut and click handler, registers its disable conditions and subscribes to the
 * controller's color-profile notification. It then calls CreateToolStripItems to choose which
 * items to attach and in what order. Clicks negate the current check and send a request through
 * the main controller. The single-preview subclass overrides both virtual steps to add a
 * scroll-bar item.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout.ContextMenu;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// コンテキストメニュー - 表示オプション（AFフレーム、グリッド、ハイライトシャドウ表示）
	/// </summary>
	public class DAPContextMenuPreviewOption : DAPPreviewContextMenu
    {
        #region メンバー変数

        /// <summary>
        /// AFフレーム表示
        /// </summary>
        protected DAPToolStripMenuItem menuItemVisibleAFFrame = new DAPToolStripMenuItem();

        /// <summary>
        /// グリッド表示
        /// </summary>
        protected DAPToolStripMenuItem menuItemVisibleGrid = new DAPToolStripMenuItem();

        /// <summary>
        /// ハイライトシャドウ表示
        /// </summary>
        protected DAPToolStripMenuItem menuItemVisibleWarningHighlightShadow = new DAPToolStripMenuItem();

        /// <summary>
        /// ソフトプルーフのオン/オフ
        /// </summary>
        protected DAPToolStripMenuItem menuItemEnableSoftProof = new DAPToolStripMenuItem();

        /// <summary>
        /// Camera Setting表示
        /// </summary>
        protected DAPToolStripMenuItem menuItemVisiblePreviewProperty = new DAPToolStripMenuItem();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        protected DAPContextMenuPreviewOption(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
			: base(mainController, isSinglePreview)
		{
			// メニュー情報の初期化
			InitContextMenu();

            // コンテキストメニューの作成
            ToolStripItem[] toolStripItems = CreateToolStripItems(showOnlylAFFrame);

            // メインコントローラクラス自体を切り離すため、親コントロールでメニューを作成させる
            parentMenuItem.DropDownItems.AddRange(toolStripItems);
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        protected DAPContextMenuPreviewOption(DAPController mainController, ContextMenuStrip parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
            : base(mainController, isSinglePreview)
        {
            // メニュー情報の初期化
            InitContextMenu();

            // コンテキストメニューの作成
            ToolStripItem[] toolStripItems = CreateToolStripItems(showOnlylAFFrame);

            // メインコントローラクラス自体を切り離すため、親コントロールでメニューを作成させる
            parentMenuItem.Items.AddRange(toolStripItems);
        }

        #endregion

        #region Public

        /// <summary>
        /// コンテキストメニューの生成
        /// </summary>
		public static DAPContextMenuPreviewOption Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
		{
			// The constructors are protected, so code outside the class hierarchy gets instances
			// only through these factories. The returned object has already added its items to
			// parentMenuItem, so callers need not attach anything themselves.
			return new DAPContextMenuPreviewOption(mainController, parentMenuItem, showOnlylAFFrame, isSinglePreview);
		}

        /// <summary>
        /// コンテキストメニューの生成
        /// </summary>
        public static DAPContextMenuPreviewOption Create(DAPController mainController, ContextMenuStrip parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
        {
            // Same as the other factory, except that the items go into the strip's Items
            // collection instead of DropDownItems.
            return new DAPContextMenuPreviewOption(mainController, parentMenuItem, showOnlylAFFrame, isSinglePreview);
        }

		#endregion

		#region イベント

		/// <summary>
		/// AFフレーム表示押下
		/// </summary>
		private void menuItemVisibleAFFrame_Click(object sender, System.EventArgs e)
		{
            // The handler reads Checked before changing it, so negating it gives the requested
            // state: a checked item yields visible = false.
            bool visible = !this.menuItemVisibleAFFrame.Checked;
            // Unlike the other toggles, the AF frame request also carries whether the layout
            // manager is currently in quick check mode.
            this.mainController.EventSetAFFrameVisible.Request(visible, DAPLayoutManager.Instance.IsQuickCheckMode);
            // The check mark is set locally right after the request, without waiting for any
            // notification back from the controller.
            this.UpdateAFFrameChecked(visible);
		}

        /// <summary>
        /// グリッド表示押下
        /// </summary>
        private void menuItemVisibleGrid_Click(object sender, System.EventArgs e)
        {
            bool visible = !this.menuItemVisibleGrid.Checked;
            this.mainController.EventSetGridVisible.Request(visible);
            this.UpdateGridChecked(visible);
        }

        /// <summary>
        /// ハイライトシャドウ表示押下
        /// </summary>
        private void menuItemVisibleWarningHighlightShadow_Click(object sender, System.EventArgs e)
        {
            bool visible = !this.menuItemVisibleWarningHighlightShadow.Checked;
            this.mainController.EventSetWarningHighlightShadowVisible.Request(visible);
            this.UpdateWarningHighlightShadowChecked(visible);
        }

        /// <summary>
        /// ソフトプルーフのオン/オフ
        /// </summary>
        private void menuItemEnableSoftProof_Click(object sender, System.EventArgs e)
        {
            // EnableSoftProofはこの時点では値が変化していないため、反転させる
            Properties.Settings.Default.EnableSoftProof = !this.menuItemEnableSoftProof.Checked;

            // The setting is written first so this request carries the new on/off value, alongside
            // the stored soft proof mode and the two profile file settings. The check mark is left
            // to NotifyColorProfileChanged.
            this.mainController.EventSetColorProfileInfo.Request(
                DAPColorProfileUtility.CreatePreviewColorProfileInfoFromCurrentSettings(),
                Properties.Settings.Default.EnableSoftProof,
                Properties.Settings.Default.SoftProofMode,
                Properties.Settings.Default.SettingDlgPrintProfileFile,
                Properties.Settings.Default.SettingDlgCMYKProfileFile);

            // ここでメニューのチェックを変更してはならない。
            // プレビューオプションの変更受け取り時に変更する。
        }

		/// <summary>
		/// Camera Setting表示押下
		/// </summary>
		private void menuItemVisiblePreviewProperty_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern as the other display options: negate the current check, send the
			// request, then set the check directly.
			bool visible = !this.menuItemVisiblePreviewProperty.Checked;
			this.mainController.EventSetPreviewPropertyVisible.Request(visible);
			this.UpdatePreviewPropertyChecked(visible);
		}

        #endregion

        #region メニュー初期化

        /// <summary>
        /// メニューの初期化
        /// </summary>
        protected virtual void InitContextMenu()
		{
			// コントロールにこのインスタンスを保持させる
			menuItemVisibleAFFrame.Tag = this;
			menuItemVisibleGrid.Tag = this;
			menuItemVisibleWarningHighlightShadow.Tag = this;
			this.menuItemEnableSoftProof.Tag = this;
			menuItemVisiblePreviewProperty.Tag = this;

			// "アクティブAFフレーム"メニュー
			this.SetMenuItemInfo(this.menuItemVisibleAFFrame, "menuItemAFFramePreviewDisp", DAPStrings.Properties.Resources.LOCAL0112, Keys.J | Keys.Alt, null, this.menuItemVisibleAFFrame_Click);

			// "グリッド表示"メニュー
			this.SetMenuItemInfo(this.menuItemVisibleGrid, "menuItemGridDisp", DAPStrings.Properties.Resources.LOCAL0135, null, null, this.menuItemVisibleGrid_Click);

			// "ハイライトシャドウ表示"メニュー
			this.SetMenuItemInfo(this.menuItemVisibleWarningHighlightShadow, "menuItemHilightShadowDisp", DAPStrings.Properties.Resources.LOCAL0136, Keys.M | Keys.Alt, null, this.menuItemVisibleWarningHighlightShadow_Click);

			// "ソフトプルーフ"メニュー
			this.SetMenuItemInfo(this.menuItemEnableSoftProof, "menuItemEnableSoftProof", DAPStrings.Properties.Resources.LOCAL1077, Keys.Y | Keys.Control | Keys.Alt, null, this.menuItemEnableSoftProof_Click);

			// "Camera Setting表示"メニュー
			this.SetMenuItemInfo(this.menuItemVisiblePreviewProperty, "menuItemPreviewPropertyDisp", DAPStrings.Properties.Resources.LOCAL0137, Keys.I | Keys.Control | Keys.Alt, null, this.menuItemVisiblePreviewProperty_Click);

			// メニューの有効/無効設定を登録
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout, new ToolStripMenuItem[] {
				this.menuItemVisibleAFFrame,
			});
			// The grid item is disabled only in the crop/rotate special mode, whereas the AF
			// frame, highlight/shadow and preview property items are disabled in any special mode.
			// The soft proof item is passed to none of these registrations.
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout, new ToolStripMenuItem[] {
                this.menuItemVisibleGrid
            });
			// One registration covers both items, so the highlight/shadow and preview property
			// items are always enabled or disabled together.
			this.RegisterDisableMenuItem(DAPTargetDisableConditions.SpecialMode | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout, new ToolStripMenuItem[] {
                this.menuItemVisibleWarningHighlightShadow,
                this.menuItemVisiblePreviewProperty
            });

            // ソフトプルーフの現在の値を反映
            menuItemEnableSoftProof.Checked = Properties.Settings.Default.EnableSoftProof;

            // ソフトプルーフの状態を変更
            this.mainController.EventColorProfileChanged.Notify += new System.Action<bool, DAPSoftProofMode, string, string>(this.NotifyColorProfileChanged);
		}

        /// <summary>
        /// Keeps the soft proof check in step with the controller whenever a color profile change
        /// is reported, including changes requested by this menu's own click handler. Only the
        /// first argument, the on/off state, is used; the mode and the two file arguments are
        /// ignored.
        /// </summary>
        private void NotifyColorProfileChanged(bool arg1, DAPSoftProofMode arg2, string arg3, string arg4)
        {
            this.menuItemEnableSoftProof.Checked = arg1;
        }
        #endregion

        /// <summary>
        /// 表示順を判定し、コンテキストメニューを作成
        /// </summary>
        /// <param name="showOnlylAFFrame">activeAFframeのみか</param>
        /// <returns></returns>
        protected virtual ToolStripItem[] CreateToolStripItems(bool showOnlylAFFrame)
        {
            // Every item was already initialized and registered in InitContextMenu; this method
            // only decides which of them are attached and in what order.
            ToolStripItem[] toolStripItems = null;

            // With showOnlylAFFrame true, the array holds just the AF frame item. The other four
            // items exist but never appear in the parent menu.
            if (showOnlylAFFrame)
            {
                toolStripItems = new ToolStripItem[]
                {
                    menuItemVisibleAFFrame,
                };
            }
            else
            {
                // The array order is the on-screen order, because the constructor passes it
                // unchanged to AddRange.
                toolStripItems = new ToolStripItem[]
                {
                    menuItemVisibleAFFrame,
                    menuItemVisibleGrid,
                    menuItemVisibleWarningHighlightShadow,
                    menuItemEnableSoftProof,
                    menuItemVisiblePreviewProperty,
                };
            }

            // The array is handed to AddRange on the parent, which then holds the items.
            return toolStripItems;
        }

        #region Binding

        /// <summary>
        /// GetMemberName turns the lambda into the name of the Checked property, so Checked is
        /// bound to dataMember on dataSource. Changes in the source then update the check without
        /// going through the click handlers.
        /// </summary>
        public void SetAFFrameBinding(object dataSource, string dataMember)
        {
			this.menuItemVisibleAFFrame.SetBinding(this.menuItemVisibleAFFrame.GetMemberName(x => x.Checked), dataSource, dataMember);
        }

		/// <summary>
		/// Binds the grid item's Checked property to dataMember on dataSource, the same way as the
		/// AF frame binding.
		/// </summary>
		public void SetGridBinding(object dataSource, string dataMember)
		{
			this.menuItemVisibleGrid.SetBinding(this.menuItemVisibleGrid.GetMemberName(x => x.Checked), dataSource, dataMember);
		}

		/// <summary>
		/// Binds the highlight/shadow item's Checked property to dataMember on dataSource, the same
		/// way as the AF frame binding.
		/// </summary>
		public void SetWarningHighlightShadowBinding(object dataSource, string dataMember)
		{
			this.menuItemVisibleWarningHighlightShadow.SetBinding(this.menuItemVisibleWarningHighlightShadow.GetMemberName(x => x.Checked), dataSource, dataMember);
		}

		/// <summary>
		/// Binds the preview property item's Checked property to dataMember on dataSource. The soft
		/// proof item has no binding method; its check comes from the saved setting and
		/// NotifyColorProfileChanged.
		/// </summary>
		public void SetPreviewPropertyBinding(object dataSource, string dataMember)
		{
			this.menuItemVisiblePreviewProperty.SetBinding(this.menuItemVisiblePreviewProperty.GetMemberName(x => x.Checked), dataSource, dataMember);
		}

		/// <summary>
		/// Bindingの設定解除.
		/// </summary>
		public void ClearControlBindings()
		{
			// Clears only the four items that have binding setters; the soft proof item is not
			// touched.
			this.menuItemVisibleAFFrame.ClearBindings();
			this.menuItemVisibleGrid.ClearBindings();
			this.menuItemVisibleWarningHighlightShadow.ClearBindings();
			this.menuItemVisiblePreviewProperty.ClearBindings();
		}

        #endregion

        #region Private

        /// <summary>
		/// AFフレーム表示のチェックを更新
		/// </summary>
        /// <param name="visible">AFフレームの表示</param>
		private void UpdateAFFrameChecked(bool visible)
		{
			// Called right after the AF frame request, so the menu shows the new state at once.
			this.menuItemVisibleAFFrame.Checked = visible;
		}

		/// <summary>
		/// グリッド表示のチェックを更新
		/// </summary>
		private void UpdateGridChecked(bool visible)
		{
			this.menuItemVisibleGrid.Checked = visible;
		}

		/// <summary>
		/// ハイライトシャドウ表示のチェックを更新
		/// </summary>
		private void UpdateWarningHighlightShadowChecked(bool visible)
		{
			menuItemVisibleWarningHighlightShadow.Checked = visible;
		}

		/// <summary>
		/// Camera Setting表示のチェックを更新
		/// </summary>
		private void UpdatePreviewPropertyChecked(bool visible)
		{
			menuItemVisiblePreviewProperty.Checked = visible;
		}

		#endregion
	}

	/// <summary>
	/// PreviewExtraContextMenu（シングルプレビュー時に使用）
	/// </summary>
	public class DAPContextMenuPreviewExtraOption : DAPContextMenuPreviewOption
	{
		#region メンバー変数

		/// <summary>
		/// スクロールバー表示
		/// </summary>
		private DAPToolStripMenuItem menuItemVisibleScrollBar = new DAPToolStripMenuItem();

		#endregion

		#region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        /// <param name="parentMenuItem">親メニュー</param>
        protected DAPContextMenuPreviewExtraOption(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
            : base(mainController, parentMenuItem, showOnlylAFFrame, isSinglePreview)
		{
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController">メインコントローラ</param>
        protected DAPContextMenuPreviewExtraOption(DAPController mainController, ContextMenuStrip parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
            : base(mainController, parentMenuItem, showOnlylAFFrame, isSinglePreview)
        {
        }
		#endregion

		#region Public

		/// <summary>
		/// コンテキストメニューの生成
		/// </summary>
        public new static DAPContextMenuPreviewExtraOption Create(DAPController mainController, ToolStripDropDownItem parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
		{
            // The new modifier hides the base factories, so calling Create on this class returns
            // the extended menu with the scroll-bar item.
            return new DAPContextMenuPreviewExtraOption(mainController, parentMenuItem, showOnlylAFFrame, isSinglePreview);
		}

        /// <summary>
        /// コンテキストメニューの生成
        /// </summary>
        public new static DAPContextMenuPreviewExtraOption Create(DAPController mainController, ContextMenuStrip parentMenuItem, bool showOnlylAFFrame, bool isSinglePreview)
        {
            // Same as the other factory, except that the items go into the strip's Items
            // collection instead of DropDownItems.
            return new DAPContextMenuPreviewExtraOption(mainController, parentMenuItem, showOnlylAFFrame, isSinglePreview);
        }

		#endregion

		#region イベント

		/// <summary>
		/// スクロールバー表示押下
		/// </summary>
		private void menuItemVisibleScrollBar_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern as the base class items, sent through the controller's
			// scroll-bar visibility request.
			bool visible = !this.menuItemVisibleScrollBar.Checked;
			this.mainController.EventChangeVisibleScrollBar.Request(visible);
			this.UpdateVisibleScrollBarChecked(visible);
		}

		#endregion

		#region メニュー初期化

		//##----------------##//
		//##  メニュー初期化  ##//
		//##----------------##//

		/// <summary>
		/// メニューの初期化
		/// </summary>
		protected override void InitContextMenu()
		{
			// The base constructor calls this override before this class's constructor body runs.
			// The scroll-bar field is already assigned at that point, because C# field
			// initializers run before the base constructor. Calling base first sets up the five
			// shared items and the soft proof subscription.
			base.InitContextMenu();

			// The scroll-bar item gets a tag and text but is passed to no disable registration
			// here.
			this.menuItemVisibleScrollBar.Tag = this;

			// The scroll-bar item has no shortcut. Its initial check is then read from the
			// VisiblePreviewScrollBars setting.
			this.SetMenuItemInfo(this.menuItemVisibleScrollBar, "menuItemScrollBarDisp", DAPStrings.Properties.Resources.LOCAL0193, null, null, this.menuItemVisibleScrollBar_Click);

			// 現在の値を反映
			this.menuItemVisibleScrollBar.Checked = Jalletor.App.Properties.Settings.Default.VisiblePreviewScrollBars;
		}

        /// <summary>
        /// 表示順を判定し、コンテキストメニューを作成
        /// </summary>
        /// <param name="showOnlylAFFrame">activeAFframeのみか</param>
        /// <returns></returns>
        protected override ToolStripItem[] CreateToolStripItems(bool showOnlylAFFrame)
        {
            // Repeats the base selection instead of calling it, because the scroll-bar item must
            // go at the end of the full list.
            ToolStripItem[] toolStripItems = null;

            // With showOnlylAFFrame true, the scroll-bar item is left out as well, matching the
            // base behaviour.
            if (showOnlylAFFrame)
            {
                toolStripItems = new ToolStripItem[]
                {
                    menuItemVisibleAFFrame,
                };
            }
            else
            {
                // Same order as the base class, with the scroll-bar item appended as the sixth
                // entry.
                toolStripItems = new ToolStripItem[]
                {
                    menuItemVisibleAFFrame,
                    menuItemVisibleGrid,
                    menuItemVisibleWarningHighlightShadow,
                    menuItemEnableSoftProof,
                    menuItemVisiblePreviewProperty,
                    menuItemVisibleScrollBar, //ここだけ追加
                };
            }

            return toolStripItems;
        }
		#endregion

		#region Private

		/// <summary>
		/// スクロールバー表示のチェックを更新
		/// </summary>
		private void UpdateVisibleScrollBarChecked(bool visible)
		{
			// Sets the check mark locally right after the scroll-bar request, without waiting for
			// a notification.
			this.menuItemVisibleScrollBar.Checked = visible;
		}

		#endregion
	}
}
