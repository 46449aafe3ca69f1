/*
 * Defines the table of conditions that the disable manager combines and tracks. Each condition is
 * a JALLETORFlag built from its own index, running 0 through 87 with no gaps or repeats. DontCare
 * is the default value and is built from no index. The groups follow the notification that sets
 * them. A new condition needs an index not used above, and the handler for its notification must
 * set it.
 */
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App
{
	/// <summary>
	/// メニュー項目・コントロールを無効 (または非表示) にする条件。
	/// 項目は条件の組み合わせ (|) で登録し、DAPTargetDisableManager が状態の通知を受けて各条件のビットを立て/落とす。
	/// 登録した条件のどれか 1 つでも成り立っている間、その項目は無効になる。
	/// </summary>
	public static class DAPTargetDisableConditions
	{
		/// <summary>条件なし (常に有効)</summary>
		public static readonly JALLETORFlag DontCare = default(JALLETORFlag);

		// 画面モード (NotifyChangeMode)
		public static readonly JALLETORFlag MainEditMode = new JALLETORFlag(0);
		/// <summary>
		/// The four mode flags, 0 to 3, are set from NotifyChangeMode.
		/// ControlTargetDisableManager.ApplyCurrentMode calls the same method with the current
		/// layout mode, so these are the flags applied at startup.
		/// </summary>
		public static readonly JALLETORFlag SelectEditMode = new JALLETORFlag(1);
		public static readonly JALLETORFlag QuickCheckMode = new JALLETORFlag(2);
		public static readonly JALLETORFlag TetherMode = new JALLETORFlag(3);

		// レイアウト (NotifyChangeLayout)
		public static readonly JALLETORFlag ThumbnailMultiPreviewLayout = new JALLETORFlag(4);
		/// <summary>
		/// Names joined by "And" are indices of their own, not built from other constants here. The
		/// handler that sets them decides what the combined state means.
		/// </summary>
		public static readonly JALLETORFlag ThumbnailSinglePreviewLayout = new JALLETORFlag(5);
		public static readonly JALLETORFlag Multi1Layout = new JALLETORFlag(6);
		public static readonly JALLETORFlag Multi2Layout = new JALLETORFlag(7);
		public static readonly JALLETORFlag MainMulti2AndTetherMulti2 = new JALLETORFlag(8);
		public static readonly JALLETORFlag ActiveWindowIsMainWindowAndThumbnailLayout = new JALLETORFlag(9);
		public static readonly JALLETORFlag SelectEditMulti1AndQuickCheckMulti1 = new JALLETORFlag(10);

		// サムネイル (NotifyChangeThumbnailListOrder / NotifyThumbnailSelectCountChanged / NotifyContextMenuThumbnailFrameChecked)
		public static readonly JALLETORFlag NoThumbnailItem = new JALLETORFlag(11);
		/// <summary>
		/// SelectManyThumbnails and TableView share the thumbnail group with NoThumbnailItem, which
		/// is index 11.
		/// </summary>
		public static readonly JALLETORFlag SelectManyThumbnails = new JALLETORFlag(12);
		public static readonly JALLETORFlag TableView = new JALLETORFlag(13);

		// フォーカス画像 (NotifyUpdateDisableOnImage)
		public static readonly JALLETORFlag NoThumbnailFocus = new JALLETORFlag(14);
		/// <summary>
		/// This group runs from 14 to 23. Besides focus position, it holds movie, undo/redo and
		/// preview-setup states, all set from NotifyUpdateDisableOnImage per the heading.
		/// </summary>
		public static readonly JALLETORFlag FirstThumbnailFocus = new JALLETORFlag(15);
		public static readonly JALLETORFlag LastThumbnailFocus = new JALLETORFlag(16);
		public static readonly JALLETORFlag FirstThumbnailCandidate = new JALLETORFlag(17);
		public static readonly JALLETORFlag LastThumbnailCandidate = new JALLETORFlag(18);
		public static readonly JALLETORFlag IsMovieFile = new JALLETORFlag(19);
		public static readonly JALLETORFlag MovieIsThumbnailSinglePreviewLayout = new JALLETORFlag(20);
		public static readonly JALLETORFlag NoUndo = new JALLETORFlag(21);
		public static readonly JALLETORFlag NoRedo = new JALLETORFlag(22);
		public static readonly JALLETORFlag SettingPreviewSetup = new JALLETORFlag(23);

		// 画像のプロパティ (NotifyReadyPropertyThumbnail)
		public static readonly JALLETORFlag IsInvalidFile = new JALLETORFlag(24);
		/// <summary>
		/// NotSupportedFile and TrimmingOFF follow IsInvalidFile, which is index 24.
		/// </summary>
		public static readonly JALLETORFlag NotSupportedFile = new JALLETORFlag(25);
		public static readonly JALLETORFlag TrimmingOFF = new JALLETORFlag(26);

		// プレビュー特殊モード (NotifyChangePreviewSpecialMode)
		public static readonly JALLETORFlag SpecialMode = new JALLETORFlag(27);
		/// <summary>
		/// SpecialMode (27) is separate from the three specific kinds (28 to 30). An item can be
		/// registered against any special mode, or against only one kind of special mode.
		/// </summary>
		public static readonly JALLETORFlag SpecialModeIsCropRotate = new JALLETORFlag(28);
		public static readonly JALLETORFlag SpecialModeIsPartAdjustment = new JALLETORFlag(29);
		public static readonly JALLETORFlag SpecialModeIsCopyStamp = new JALLETORFlag(30);

		// プレビュー表示 (NotifyChangePreviewImageSingle / NotifyChangePreviewImageSelectPreview / NotifyChangePreviewImageScale)
		public static readonly JALLETORFlag NoPreviewBeforeOrAfter = new JALLETORFlag(31);
		/// <summary>
		/// Indices 31 to 37 cover the three preview notifications named above.
		/// </summary>
		public static readonly JALLETORFlag NoCompareDisplay = new JALLETORFlag(32);
		public static readonly JALLETORFlag NoSelectPreview = new JALLETORFlag(33);
		public static readonly JALLETORFlag SelectPreviewIsSingleDisplay = new JALLETORFlag(34);
		public static readonly JALLETORFlag SelectPreviewIsMultiDisplay = new JALLETORFlag(35);
		public static readonly JALLETORFlag PreviewScale12_5 = new JALLETORFlag(36);
		public static readonly JALLETORFlag PreviewScale400 = new JALLETORFlag(37);

		// ウィンドウ (NotifyWindowActivated / NotifyChangeSinglePreviewWindowCount / NotifyUpdatePreviewWindowCount / NotifyUpdateSecoundWindowCount / NotifyFullScreenChanged)
		public static readonly JALLETORFlag ActiveWindowIsMainWindow = new JALLETORFlag(38);
		/// <summary>
		/// An item is disabled only while one of its listed conditions holds, and no condition is
		/// stated as "not". A negated state therefore needs its own flag, as with
		/// ActiveWindowIsMainWindow beside ActiveWindowIsExceptMainWindow.
		/// </summary>
		public static readonly JALLETORFlag ActiveWindowIsExceptMainWindow = new JALLETORFlag(39);
		public static readonly JALLETORFlag ActiveWindowIsSinglePreview = new JALLETORFlag(40);
		public static readonly JALLETORFlag ActiveWindowIsNoControlToolPalette = new JALLETORFlag(41);
		public static readonly JALLETORFlag NoSinglePreviewWindow = new JALLETORFlag(42);
		public static readonly JALLETORFlag NoPreviewWindow = new JALLETORFlag(43);
		public static readonly JALLETORFlag NoPreviewDisplayed = new JALLETORFlag(44);
		public static readonly JALLETORFlag NoSecondWindow = new JALLETORFlag(45);
		public static readonly JALLETORFlag SecondWindowMaxCount = new JALLETORFlag(46);
		public static readonly JALLETORFlag FullScreen = new JALLETORFlag(47);

		// パレットの並び (NotifyPaletteOrderChanged)
		public static readonly JALLETORFlag ToolPaletteTopMost = new JALLETORFlag(48);
		/// <summary>
		/// Each of the six palettes has a TopMost and a BottomMost flag, indices 48 to 59.
		/// </summary>
		public static readonly JALLETORFlag ToolPaletteBottomMost = new JALLETORFlag(49);
		public static readonly JALLETORFlag NavigatorPaletteTopMost = new JALLETORFlag(50);
		public static readonly JALLETORFlag NavigatorPaletteBottomMost = new JALLETORFlag(51);
		public static readonly JALLETORFlag HistogramPaletteTopMost = new JALLETORFlag(52);
		public static readonly JALLETORFlag HistogramPaletteBottomMost = new JALLETORFlag(53);
		public static readonly JALLETORFlag FilterPaletteTopMost = new JALLETORFlag(54);
		public static readonly JALLETORFlag FilterPaletteBottomMost = new JALLETORFlag(55);
		public static readonly JALLETORFlag QuickCheckPaletteTopMost = new JALLETORFlag(56);
		public static readonly JALLETORFlag QuickCheckPaletteBottomMost = new JALLETORFlag(57);
		public static readonly JALLETORFlag CameraControlPaletteTopMost = new JALLETORFlag(58);
		public static readonly JALLETORFlag CameraControlPaletteBottomMost = new JALLETORFlag(59);

		// パレットの表示 (NotifyFloatingPaletteWindowShowHideChanged / NotifyRightPaneEnableChanged)
		public static readonly JALLETORFlag ToolPaletteNonDisplay = new JALLETORFlag(60);
		/// <summary>
		/// There is one NonDisplay flag for each of the same six palettes (60 to 65).
		/// RightPaneNoDockingItem (66) comes from NotifyRightPaneEnableChanged.
		/// </summary>
		public static readonly JALLETORFlag NavigatorPaletteNonDisplay = new JALLETORFlag(61);
		public static readonly JALLETORFlag HistogramPaletteNonDisplay = new JALLETORFlag(62);
		public static readonly JALLETORFlag FilterPaletteNonDisplay = new JALLETORFlag(63);
		public static readonly JALLETORFlag QctPaletteNonDisplay = new JALLETORFlag(64);
		public static readonly JALLETORFlag CameraControlPaletteNonDisplay = new JALLETORFlag(65);
		public static readonly JALLETORFlag RightPaneNoDockingItem = new JALLETORFlag(66);

		// クリップボード (NotifyChangeViewFocusOrClipBoardData / NotifyClipBoardDataIsRecipe)
		public static readonly JALLETORFlag NoClipBoardDataThumbnail = new JALLETORFlag(67);
		/// <summary>
		/// Indices 67 to 69 come from the clipboard notifications.
		/// </summary>
		public static readonly JALLETORFlag NoClipBoardDataFolder = new JALLETORFlag(68);
		public static readonly JALLETORFlag NoClipBoardDataIsRecipe = new JALLETORFlag(69);

		// フォルダツリー (NotifySelectedTreeNodeChanged / NotifyTreeViewTypeChanged / NotifyBookmarkViewFocused / NotifyCollectionCountchanged)
		public static readonly JALLETORFlag ExceptRootNodeSelected = new JALLETORFlag(70);
		/// <summary>
		/// Indices 70 to 81 include positive and Except pairs, for example for Collection, Bookmark
		/// and CloudBox. These pairs follow the same no-negation rule as the window flags.
		/// </summary>
		public static readonly JALLETORFlag SelectedBookmarkTreeNode = new JALLETORFlag(71);
		public static readonly JALLETORFlag ExceptSelectedBookmarkTreeNode = new JALLETORFlag(72);
		public static readonly JALLETORFlag SelectedInvalidRealPathNode = new JALLETORFlag(73);
		public static readonly JALLETORFlag ThumbnailListCollection = new JALLETORFlag(74);
		public static readonly JALLETORFlag ThumbnailListExceptCollection = new JALLETORFlag(75);
		public static readonly JALLETORFlag ThumbnailListBookmark = new JALLETORFlag(76);
		public static readonly JALLETORFlag ThumbnailListExceptBookmark = new JALLETORFlag(77);
		public static readonly JALLETORFlag ThumbnailListCloudBox = new JALLETORFlag(78);
		public static readonly JALLETORFlag ThumbnailListExceptCloudBox = new JALLETORFlag(79);
		public static readonly JALLETORFlag IsBookmarkOperationalObject = new JALLETORFlag(80);
		public static readonly JALLETORFlag NoExistsCollection = new JALLETORFlag(81);

		// その他 (NotifyFileBreakChanged / NotifyTetherDataReceived / NotifyCloudCanUseDccUpdated / NotifyCloudIsLoggedInUpdated)
		public static readonly JALLETORFlag IsFileBreak = new JALLETORFlag(82);
		/// <summary>
		/// CameraDisconnect and the cloud flags make up the rest, up to index 87.
		/// </summary>
		public static readonly JALLETORFlag CameraDisconnect = new JALLETORFlag(83);
		public static readonly JALLETORFlag IsCloudEnabled = new JALLETORFlag(84);
		public static readonly JALLETORFlag IsCloudDisabled = new JALLETORFlag(85);
		/// <summary>
		/// IsCloudLoggedIn and IsCloudNotLoggedIn form another paired positive and negative state.
		/// Index 87 is the highest used, so a new condition would take 88.
		/// </summary>
		public static readonly JALLETORFlag IsCloudLoggedIn = new JALLETORFlag(86);
		public static readonly JALLETORFlag IsCloudNotLoggedIn = new JALLETORFlag(87);
	}
}
