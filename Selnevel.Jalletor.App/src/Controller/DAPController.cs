/*
 * Acts as the application's central controller. It owns the service framework object `dsf`,
 * creates a large set of request/notify event objects that views and tools share, and relays
 * image-list changes from `dsf` into its own C# events. It keeps a local mirror of the visible
 * thumbnail list, `currentThumbnailList`. The `dsf` handlers append to that mirror, insert into
 * it, replace items in it, remove items from it or rebuild it, and they behave differently while
 * the layout is in select-edit or quick-check mode. Construction creates the event objects before
 * it wires the `dsf` handlers. `Initialize` must run before the controller is used and starts
 * `dsf`, movie, cloud and plug-in parts. `Terminate` stops them again, with `dsf` last, and
 * `Dispose` releases the managed parts once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Common.Utility;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Selnevel.Jalletor.App.View.Palette;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.Model;
using System.Runtime;
using System.IO;
using Microsoft.Win32;
using Selnevel.Jalletor.App.View.View.ImagePreview;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.PreviewWindow;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using Selnevel.Jalletor.Dcf.Controller;
using Selnevel.Jalletor.Dsf.Tether.Interface;
using Selnevel.Jalletor.App.Properties;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.App.View.View.MoviePreview;
using Selnevel.Jalletor.App.View.View.MoviePreviewBar;
using Selnevel.Jalletor.App.View.View.ImagePreviewBar;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dcf.Model.DCC;
using Selnevel.Jalletor.Dcf.Model.PlugIns;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// This class is a main processing class for JALLETOR.
    /// It receives parameters from a user's operation etc. and directs processing.
    /// </summary>
	public class DAPController : IDisposable
    {
        /// <summary>
        /// Fires the notification, when thumbnail list was updated.
        /// </summary>
        public event Action<List<DSFImage>> NotifyUpdateThumbnailList = _ => { };

        /// <summary>
        /// Fires the notification, when thumbnail list completed.
        /// </summary>
        public event Action<List<DSFImage>> NotifyCompleteThumbnailListBeforeSortFilter = _ => { };

        /// <summary>
        /// Fires the notification, when thumbnail list completed.
        /// </summary>
        public event Action<List<DSFImage>, bool, bool> NotifyCompleteThumbnailList = (_, __, ___) => { };

        /// <summary>
        /// Fires the notification, when thumbnail was replaced.
        /// </summary>
        public event Action<List<Tuple<DSFImage, DSFImage>>, bool> NotifyReplaceThumbnail = (_, __) => { };

        /// <summary>
        /// Fires the notification, when thumbnail was added.
        /// </summary>
        public event Action<List<Indexed<DSFImage>>> NotifyAddThumbnailList = _ => { };

        /// <summary>
        /// Fires the notification, when thumbnail was deleted.
        /// </summary>
        public event Action<List<DSFImage>, bool /* focusThumbnailDeleted */> NotifyDeleteThumbnailList = (_, __) => { };

        /// <summary>
        /// Fires the notification, when thumbnail count was updated.
        /// </summary>
        public event Action NotifyUpdateThumbnailCount = () => { };

        /// <summary>
        /// Fires the notification, when sort and filter completed.
        /// </summary>
        public event Action<List<DSFImage>> NotifySortFilterThumbnailList = _ => { };

        /// <summary>
        /// Fires the notification, when sort process count.
        /// </summary>
        public event Action<int, int, int> NotifySortProcessCount
        {
            // Subscribers are attached straight to the image list manager's event and are not
            // stored in this controller, so the handler runs whenever `dsf` raises it.
            // Unsubscribing must go through the remove accessor with the same delegate instance.
            // Both accessors dereference `dsf`, which `Dispose` sets to null, so subscribing or
            // unsubscribing is only valid before disposal.
            add
            {
                dsf.ImageListManager.NotifySortFilterProcessCount += value;
            }
            // Removal goes to the same manager event that `add` used, so a handler added here can
            // be taken off here as long as `dsf` is still the same object.
            remove
            {
                dsf.ImageListManager.NotifySortFilterProcessCount -= value;
            }
        }

        /// <summary>
        /// Fires the notification, when sort process shut cancel.
        /// </summary>
        public event Action NotifySortProcessShutCancel
        {
            // Uses the same forwarding pattern as `NotifySortProcessCount`: the handler list lives
            // on the image list manager, not on this controller, and the accessors need `dsf` to
            // be non-null.
            add
            {
                dsf.ImageListManager.NotifySortFilterProcessShutCancel += value;
            }
            remove
            {
                dsf.ImageListManager.NotifySortFilterProcessShutCancel -= value;
            }
        }

        /// <summary>
        /// Fires the notification, when clear thumbnail list.
        /// </summary>
        public event Action NotifyClearThumbnailList = () => { };

        /// <summary>
        /// Fires the notification, when get histogram.
        /// </summary>
        public event Action<uint, uint, byte[], byte[], byte[], byte[]> NotifyGetHistogram
        {
            // Forwards histogram subscribers to the image list manager unchanged. The two `uint`
            // values and four byte arrays are passed straight from that manager to the handler,
            // and their meaning is set where the manager raises the event.
            add
            {
                dsf.ImageListManager.NotifyGetHistogram += value;
            }
            remove
            {
                dsf.ImageListManager.NotifyGetHistogram -= value;
            }
        }
        /// <summary>
        /// Fires the notification, when ready image thumbnail.
        /// </summary>
        public event Action<DSFImage> NotifyReadyImageThumbnail = _ => { };

        /// <summary>
        /// Fires the notification, when property changed thumbnail.
        /// </summary>
        public event Action<DSFImage> NotifyPropertyChangedThumbnail = _ => { };

        /// <summary>
        /// Fires the notification, when image changed thumbnail.
        /// </summary>
        public event Action<DSFImage> NotifyImageChangedThumbnail = _ => { };

        /// <summary>
        /// Fires the notification, when false result from showing progress dialog.
        /// </summary>
        public event Action<BackgroundWorker> NotifyProgressDialog = _ => { };

        /// <summary>
        /// Fires the notification, when create thumbnail properties.
        /// </summary>
        public event Action<ulong> NotifyReadyPropertyThumbnail = _ => { };

        /// <summary>
        /// Fires the notification, when collection count changed.
        /// </summary>
        public event Action<int> NotifyCollectionCountChanged = _ => { };

        /// <summary>
        /// Fires the notification, when YRGB Histogram was changed.
        /// </summary>
        public event Action<DSFImage> NotifyReadyYRGBHistogram = _ => { };

        /// <summary>
        /// Fires the notification, when ready raw gamma.
        /// </summary>
        public event Action<DSFImage> NotifyReadyRawGamma = _ => { };

        /// <summary>
        /// Fires the notification, when ready raw histogram.
        /// </summary>
        public event Action<DSFImage> NotifyReadyRawHistogram = _ => { };

        /// <summary>
        /// Fires the notification, when app closing.
        /// </summary>
        public event Action NotifyAppClosing = () => { };

        /// <summary>
        /// Fires the notification, when cloud can use dcc updated.
        /// </summary>
        public event Action NotifyCloudCanUseDccUpdated = () => { };

        /// <summary>
        /// Fires the notification, when cloud is logged in updated.
        /// </summary>
        public event Action NotifyCloudIsLoggedInUpdated = () => { };

        /// <summary>
        /// Fires the notification, when cloud available updated.
        /// </summary>
        public event Action NotifyCloudAvailableUpdated = () => { };

        /// <summary>
        /// Fires the notification, when cloud processing state updated.
        /// </summary>
        public event Action NotifyCloudProcessingStateUpdated = () => { };

        /// <summary>
        /// Fires the notification, when user plugIns updated.
        /// </summary>
        public event Action NotifyUserPlugInsUpdated = () => { };

        /// <summary>
        /// Processing when a user's operation etc. performs processing relevant to DSFImage
        /// </summary>
        DAPJalletorServiceFramework dsf = new Model.DAPJalletorServiceFramework();

        /// <summary>
        /// Caches the image last resolved by `FocusThumbnail`. It is looked up again whenever it is
        /// null or its ID no longer equals `FocusThumbnailID`, so it can hold an image that has
        /// since left the mirror until the next read of that property.
        /// </summary>
        DSFImage focusThumbnail = null;

        /// <summary>
        /// Created in `Initialize` only for the main application. It stays null otherwise, or when
        /// `Create` returns null, and `Terminate` disposes it and clears it.
        /// </summary>
        private DAPCloudController cloudController;

        /// <summary>
        /// Follows the same lifetime as `cloudController`: created for the main application in
        /// `Initialize` when `Create` returns a value, and disposed and cleared in `Terminate`.
        /// </summary>
        private DAPPlugInController plugInController;

        #region Event Fields

        /// <summary>
        /// These are the request/notify channels shared by the controller's collaborators. Each
        /// field assigned in `InitEvent` exists from construction onward and is a single object, so
        /// every view handed this controller talks through the same instance. Types built with
        /// `dsf` or `this` in `InitEvent` wrap the service framework or this controller. The
        /// generic ones take no constructor arguments.
        /// </summary>
        public DAPEventRequestNotify EventMainWindowShown;
        public DAPEventRequestNotify<ulong, DAPWindowType, bool, DAPImageView> EventWindowActivated;
        public DAPEventRequestNotify<int> EventUpdateSecoundWindowCount;
        public DAPEventRequestNotify<bool> EventChangeVisibleFloatingWindow;
        public DAPEventRequestNotify<bool> EventFullScreenChanged;
        public DAPEventRequestNotify EventPartAdjuntmentCaution;
        public DAPEventRequestNotify<bool> EventUpdateVisibleHDRView;
        public DAPEventRequestNotify<bool> EventUpdateVisibleHDRIcon;
        public DAPEventRequestNotifyWithResult<bool> EventSetThumbnailViewFocus;
        public DAPEventChangeMode EventChangeMode;
        public DAPEventRequestNotify<DAPLayoutType> EventChangeLayout;
        public DAPEventRequestNotify<DAPLayoutType> EventChangeThumbnailLayout;
        public DAPEventRequestNotify<DAPPalette[]> EventPaletteOrderChanged;
        public DAPEventRequestNotify<string, bool> EventChangePaletteShowHide;
        public DAPEventRequestNotify<string> EventChangePaletteDockingFloating;
        public DAPEventRequestNotifyWithResult<float> EventGetQuickCheckPaletteRatio;
        public DAPEventChangeViewFocusOrClipBoardData EventChangeViewFocusOrClipBoardData;
        public DAPEventRequestNotify<bool> EventClipBoardDataIsRecipe;
        public DAPEventRequestNotify<bool> EventBookmarkViewFocused;
        public DAPEventGetSaveTargetImage EventGetSaveTargetImage;
        public DAPEventGetSaveTargetImageList EventGetSaveTargetImageList;
        public DAPEventSaveOverwrite EventSaveOverwrite;
        public DAPEventRequestNotify<DSFImage> EventSaveOverwriteComplete;
        public DAPEventSaveAs EventSaveAs;
        public DAPEventSaveConvert EventSaveConvert;
        public DAPEventSaveConvertFromMovie EventSaveConvertFromMovie;
        public DAPEventSaveRawMovie EventSaveRawMovie;
        public DAPEventCutRawMovie EventCutRawMovie;
        public DAPEventSaveBatch EventSaveBatch;
        public DAPEventRequestNotify<Color> EventChangeImageBackgroundColor;
        public DAPEventRequestNotify<bool> EventChangeFitZoom;
        public DAPEventReleaseImageCache EventReleaseImageCache;
        public DAPEventGetCacheFileSize EventGetCacheFileSize;
        public DAPEventRequestNotify<bool, DAPSoftProofMode, string, string> EventColorProfileChanged;
        public DAPEventSetColorProfileInfo EventSetColorProfileInfo;
        public DAPEventChangeSystemMonitorProfile EventChangeSystemMonitorProfile;
        public DAPEventSetSystemMonitorProfile EventSetSystemMonitorProfile;
        public DAPEventExecuteRenameTool EventExecuteRenameTool;
        public DAPEventRequestNotify EventRenameCompleted;
        public DAPEventExecuteExpTool EventExecuteExpTool;
        public DAPEventExecuteHDRTool EventExecuteHDRTool;
        public DAPEventExecuteHDRPQTool EventExecuteHDRPQTool;
        public DAPEventExecuteDPRAWTool EventExecuteDPRAWTool;
        public DAPEventExecuteRAWBurstModeTool EventExecuteRAWBurstModeTool;
        public DAPEventExecuteFocusStackingBatch EventExecuteFocusStackingBatch;
        public DAPEventExecuteFocusStackingTool EventExecuteFocusStackingTool;
        public DAPEventExecuteRawMovieTool EventExecuteRawMovieTool;
        public DAPEventExecutePhotoshop EventExecutePhotoshop;
        public DAPEventExecuteMovieConvert EventExecuteMovieConvert;
        public DAPEventExecutePrint EventExecutePrint;
        public DAPEventRequestNotify EventShowToolBarSettingDlg;
        public DAPEventTetherSetHandle EventTetherSetHandle;
        public DAPEventRequestNotifyWithResult<string, bool> EventTetherModeStart;
        public DAPEventRequestNotify<string, string> EventTetherSetTetherFolderAndSessionFolder;
        public DAPEventTetherSendCommand EventTetherSendCommand;
        public DAPEventRequestNotify<object, DSFTetherEventArgs> EventTetherDataReceived;
        public DAPEventRequestNotify EventTetherWakeUp;
        public DAPEventIsTetherStarted EventIsTetherStarted;
        public DAPEventChangeCheckmark EventChangeCheckmark;
        public DAPEventChangeRating EventChangeRating;
        public DAPEventRequestNotify EventRotateCheckmark;
        public DAPEventRequestNotify EventRotateRating;
        public DAPEventExpandTreeNode EventExpandTreeNode;
        public DAPEventSelectedTreeNodeChanged EventSelectedTreeNodeChanged;
        public DAPEventUpdateMenuEnable EventUpdateMenuEnable;
        public DAPEventGetRootFolderNode EventGetRootFolderNode;
        public DAPEventGetFolderNode EventGetFolderNode;
        public DAPEventGetSelectedFolderNode EventGetSelectedFolderNode;
        public DAPEventGetSelectedFolderPath EventGetSelectedFolderPath;
        public DAPEventGetLastSelectedFolderNode EventGetLastSelectedFolderNode;
        public DAPEventRequestNotify<TreeNode> EventChangeSelectedFolderNode;
        public DAPEventRequestNotify<TreeNode, bool> EventForceSelectNode;
        public DAPEventRegisterChangeNotify EventRegisterChangeNotify;
        public DAPEventReceiveChangeNotify EventReceiveChangeNotify;
        public DAPEventRefreshFolderTree EventRefreshFolderTree;
        public DAPEventRefreshFolderNode EventRefreshFolderNode;
        public DAPEventRequestNotify<TreeNode> EventRefreshFolderTreeComplete;
        public DAPEventRequestNotifyWithResult<string[], string, bool> EventCanMoveFileOrFolder;
        public DAPEventRequestNotify EventBringBackFocusView;
        public DAPEventRequestNotifyWithResult<bool> EventFolderViewIsSlectedTab;
        public DAPEventRenameFolder EventRenameFolder;
        public DAPEventGetFolderContextMenu EventGetFolderContextMenu;
        public DAPEventCanCreateFolder EventCanCreateFolder;
        public DAPEventCanRename EventCanRename;
        public DAPEventCanBookmark EventCanBookmark;
        public DAPEventIsDriveNode EventIsDriveNode;
        public DAPEventIsDesktopNode EventIsDesktopNode;
        public DAPEventRequestNotify<TreeNode> EventSetWindowTitle;
        public DAPEventGetBookmarkNode EventGetBookmarkNode;
        public DAPEventGetBookmarkPathList EventGetBookmarkPathList;
        public DAPEventRequestNotifyWithResult<string> EventGetSelectedBookmarkPath;
        public DAPEventAddBookmarkNode EventAddBookmarkNode;
        public DAPEventRequestNotify EventDeleteSelectedBookmarkNode;
        public DAPEventDeleteBookmarkNode EventDeleteBookmarkNode;
        public DAPEventRequestNotify EventRefreshBookmarkTree;
        public DAPEventRequestNotifyWithResult<string, ListViewItem> EventAddCollectionNode;
        public DAPEventShowCollection EventShowCollection;
        public DAPEventAddCollection EventAddCollection;
        public DAPEventRenameCollection EventRenameCollection;
        public DAPEventGetCollectionNameList EventGetCollectionNameList;
        public DAPEventDeleteCollection EventDeleteCollection;
        public DAPEventRequestNotify<string> EventDeleteSelectedCollection;
        public DAPEventAddFolderCollection EventAddFolderCollection;
        public DAPEventAddFolderCollectionToPath EventAddFolderCollectionToPath;
        public DAPEventAddFilesCollection EventAddFilesCollection;
        public DAPEventAddFileCollection EventAddFileCollection;
        public DAPEventCollectionSelected EventCollectionSelected;
        public DAPEventRequestNotify<string> EventChangeSelectedCollection;
        public DAPEventRequestNotify<string> EventSelectCollectionChanged;
        public DAPEventRemoveAllItemsFromCollection EventRemoveAllItemsFromCollection;
        public DAPEventRemoveSelectedItemFromCollection EventRemoveSelectedItemFromCollection;
        public DAPEventRequestNotify<string> EventCountCollectionItem;
        public DAPEventGetCollectionFileCount EventGetCollectionFileCount;
        public DAPEventRequestNotifyWithResult<string> EventGetSelectedCollectionName;
        public DAPEventGetCollectionCount EventGetCollectionCount;
        public DAPEventRequestNotify<string> EventUpdateCollectionList;
        public DAPEventGetCollectionType EventGetCollectionType;
        public DAPEventGetCollectionNameForType EventGetCollectionNameForType;
        public DAPEventRequestNotify<DAPImageView, DAPImageBarView, DAPContextMenu[], DAPWindowType> EventRegisterImageView;
        public DAPEventRequestNotify<DAPImageView> EventDeregisterImageView;
        public DAPEventRequestNotifyWithResult<DAPPreviewLayoutType> EventGetPreviewLayout;
        public DAPEventRequestNotify<DAPPreviewLayoutType> EventWillSetPreviewLayout;
        public DAPEventRequestNotify<DAPPreviewLayoutType> EventSetPreviewLayout;
        public DAPEventRequestNotify<ulong, int> EventChangePreviewFocusImage;
        public DAPEventPreviewFocusChanged EventPreviewFocusChanged;
        public DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode> EventGetPreviewSpecialMode;
        public DAPEventRequestNotify<DAPPreviewSpecialMode> EventChangePreviewSpecialMode;
        public DAPEventPreviewMouseMove EventPreviewMouseMove;
        public DAPEventRequestNotify<bool> EventChangeIsPinImageFocusRefresh;
        public DAPEventRequestNotify EventPreviewSetupCompleted;
        public DAPEventRequestNotify EventPreviewProcessDisposed;
        public DAPEventRequestNotify<DAPContextMenu[], bool> EventChangeMultiPreviewMenuList;
        public DAPEventRequestNotify<string> EventShowFocusPreviewImageStateEnabled;
        public DAPEventRequestNotify<bool> EventChangeVisibleScrollBar;
        public DAPEventRequestNotifyWithResult<DAPImageView, bool> EventGetShowFocusPreviewImageState;
        public DAPEventRequestNotifyWithResult<DAPImageView, ulong> EventGetImageViewThumbnailID;
        public DAPEventRequestNotifyWithResult<bool> EventGetPreviewControlPanelVisible;
        public DAPEventRequestNotify<bool, bool> EventSetPreviewControlPanelVisible;
        public DAPEventRequestNotifyWithResult<DAPImageBarInfo> EventGetImageBarInfo;
        public DAPEventRequestNotify<DAPImageBarInfo> EventSetImageBarInfo;
        public DAPEventRequestNotifyWithResult<float> EventGetPreviewRegistryScale;
        public DAPEventRequestNotifyWithResult<float> EventGetPreviewRegistryScaleForQct;
        public DAPEventChangePreviewImageScale EventChangePreviewImageScale;
        public DAPEventRequestNotify<float, bool> EventChangeImageRatio;
        public DAPEventRequestNotifyWithResult<ulong, float> EventGetSyncPreviewImageScale;
        public DAPEventRequestNotifyWithResult<DAPPreviewSingleType> EventGetPreviewImageSingleType;
        public DAPEventChangePreviewImageSingle EventChangePreviewImageSingle;
        public DAPEventRequestNotifyWithResult<DAPPreviewCompareType> EventGetPreviewImageCompareType;
        public DAPEventChangePreviewImageCompare EventChangePreviewImageCompare;
        public DAPEventRequestNotifyWithResult<DAPPreviewPinCandidateType> EventGetPreviewImagePinCandidateType;
        public DAPEventChangePreviewImagePinCandidate EventChangePreviewImagePinCandidate;
        public DAPEventRequestNotify<bool> EventIsPinImageFocusChanged;
        public DAPEventRequestNotifyWithResult<bool> EventGetPreviewImageIsSelectPreview;
        public DAPEventRequestNotifyWithResult<DAPSelectPreviewMode> EventGetPreviewImageSelectPreviewMode;
        public DAPEventRequestNotify<DAPSelectPreviewMode> EventChangePreviewImageSelectPreviewMode;
        public DAPEventChangePreviewImageSelectPreview EventChangePreviewImageSelectPreview;
        public DAPEventRequestNotify<ulong> EventReleaseSelectPreview;
        public DAPEventRequestNotify EventPreviewLayoutChanged;
        public DAPEventRequestNotifyWithResult<bool> EventGetGridVisible;
        public DAPEventRequestNotifyWithResult<int> EventGetGridInterval;
        public DAPEventRequestNotify<bool> EventSetGridVisible;
        public DAPEventRequestNotify<int> EventSetGridInterval;
        public DAPEventRequestNotifyWithResult<bool> EventGetAFFrameVisible;
        public DAPEventRequestNotifyWithResult<bool> EventGetAFFrameFocusOnly;
        public DAPEventRequestNotify<bool, bool> EventSetAFFrameVisible;
        public DAPEventRequestNotify<bool> EventSetAFFrameFocusOnly;
        public DAPEventRequestNotifyWithResult<bool> EventGetWarningHighlightShadowVisible;
        public DAPEventRequestNotifyWithResult<DSFPreviewWarningHighlightShadowInfo> EventGetWarningHighlightShadowInfo;
        public DAPEventRequestNotify<bool> EventSetWarningHighlightShadowVisible;
        public DAPEventRequestNotify<DSFPreviewWarningHighlightShadowInfo> EventSetWarningHighlightShadowInfo;
        public DAPEventRequestNotifyWithResult<bool> EventGetPreviewPropertyVisible;
        public DAPEventRequestNotifyWithResult<DAPPreviewPropertyType> EventGetPreviewPropertyType;
        public DAPEventRequestNotifyWithResult<string> EventGetPreviewPropertyRecipe;
        public DAPEventRequestNotifyWithResult<string> EventGetPreviewPropertyExif;
        public DAPEventRequestNotify<bool> EventSetPreviewPropertyVisible;
        public DAPEventRequestNotify<DAPPreviewPropertyType, string, string, bool> EventSetPreviewPropertyInfo;
        public DAPEventRequestNotify EventSetPreviewPropertyHDRIcon;
        public DAPEventRequestNotify<ulong> EventSetFocusedIndex;
        public DAPEventRequestNotify<ulong> EventUpdateUpdateCanHDRImageDisplay;
        public DAPEventRequestNotify EventUpdateUpdateCanHDRImageDisplayAllPreviewWindow;
        public DAPEventRequestNotify<DAPMovieView, DAPMovieBarView, DAPContextMenu[], DAPWindowType> EventRegisterMovieView;
        public DAPEventRequestNotify<DAPMovieView> EventDeregisterMovieView;
        public DAPEventRequestNotify<VPPEvent, uint, int> EventMovieCallBack;
        public DAPEventOpenPreviewWindow EventOpenPreviewWindow;
        public DAPEventRequestNotify<string> EventMovieProcessStart;
        public DAPEventRequestNotify EventClosePreviewWindow;
        public DAPEventRequestNotify<DAPPreviewSpecialMode> EventSinglePreviewShown;
        public DAPEventRequestNotify<int> EventChangeSinglePreviewWindowCount;
        public DAPEventRequestNotify EventMultiPreviewClosed;
        public DAPEventRequestNotify<ulong> EventChangeActivePreviewWindow;
        public DAPEventRequestNotify<ulong, Point?, DAPImageView> EventShowPreviewImageForWindow;
        public DAPEventRequestNotifyWithResult<DSFImage> EventGetPreviewImageForWindow;
        public DAPEventRequestNotify<string, bool> EventFloatingPaletteWindowShowHideChanged;
        public DAPEventRequestNotify EventUpdatePreviewWindowCount;
        public DAPEventRequestNotify EventPreviewWindowSettingUpdate;
        public DAPEventGetApplyTargetImage EventGetApplyTargetImage;
        public DAPEventGetApplyTargetImageList EventGetApplyTargetImageList;
        public DAPEventCreateThumbnailImage EventCreateThumbnailImage;
        public DAPEventCreateThumbnailList EventCreateThumbnailList;
        public DAPEventChangeThumbnailListOrder EventChangeThumbnailListOrder;
        public DAPEventThumbnailSelectChanged EventThumbnailSelectChanged;
        public DAPEventRequestNotify<bool> EventTooManyThumbnails;
        public DAPEventThumbnailVisibleChanged EventThumbnailVisibleChanged;
        public DAPEventRequestNotify<DSFImage> EventUpdateControlState;
        public DAPEventRequestNotifyWithResult<DSFImage[]> EventGetThumbnailListWithoutMovie;
        public DAPEventEnumSelectedThumbnailList EventEnumSelectedThumbnailList;
        public DAPEventRequestNotifyWithResult<ulong[]> EventGetSelectedThumbnailIDList;
        public DAPEventRequestNotifyWithResult<DSFImage[]> EventGetSelectedThumbnailList;
        public DAPEventRequestNotifyWithResult<DSFImage[]> EventGetSelectedThumbnailListWithoutMovie;
        public DAPEventRequestNotifyWithResult<Tuple<DSFImage, DSFImage>> EventGetPinAndCandidateImage;
        public DAPEventRequestNotify<int> EventChangeThumbnailSize;
        public DAPEventRequestNotifyWithResult<DAPThumbnailDrawType> EventGetThumbnailDrawType;
        public DAPEventRequestNotify<DAPClickedGo, string, bool> EventClickedGo;
        public DAPEventRequestNotify EventEnsureVisible;
        public DAPEventRequestNotify<Control, Point, bool, Point> EventShowThumbnailContextMenu;
        public DAPEventGetThumbnailFolderPath EventGetThumbnailFolderPath;
        public DAPEventRefreshMWare EventRefreshMWare;
        public DAPEventStopThumbnailProcessing EventStopThumbnailProcessing;
        public DAPEventRequestNotify<bool> EventSkipSelectThumbnail;
        public DAPEventRequestNotify EventUpdateThumbnail;
        public DAPEventRequestNotify EventRefreshThumbnail;
        public DAPEventRequestNotifyWithResult<List<DSFImage>, DSFImage> EventGetFocusThumbnailAfterDeleted;
        public DAPEventCopyFiles EventCopyFiles;
        public DAPEventMoveFiles EventMoveFiles;
        public DAPEventRenameFiles EventRenameFiles;
        public DAPEventRequestNotify EventShowRenameFileDialog;
        public DAPEventRequestNotifyWithResult<bool> EventCanRenameFile;
        public DAPEventRequestNotify EventSetImageFocus;
        public DAPEventRecycleFiles EventRecycleFiles;
        public DAPEventRequestNotify EventClickedMountThumbnail;
        public DAPEventRequestNotify EventClickedSimpleThumbnail;
        public DAPEventRequestNotify EventClickedDetailThumbnail;
        public DAPEventRequestNotify EventClickedTableThumbnail;
        public DAPEventRequestNotify<bool> EventChangeRawAndJpgStackFilter;
        public DAPEventRequestNotify<bool> EventChangeFileBreakStackFilter;
        public DAPEventRequestNotify<DAPThumbnailSpecialSelectType> EventChangeSpecialSelectThumbnail;
        public DAPEventReleaseSelectedThumbnailList EventReleaseSelectedThumbnailList;
        public DAPEventRequestNotify<List<DSFImage>, bool, bool> EventChangeThumbnailListFromThumbnailView;
        public DAPEventRequestNotify<List<DSFImage>, bool, bool> EventChangeThumbnailListFromThumbnailTableView;
        public DAPEventFilter EventFilter;
        public DAPEventGetFilterInfo EventGetFilterInfo;
        public DAPEventSetFilterInfo EventSetFilterInfo;
        public DAPEventRequestNotify EventChangeFilterToolTip;
        public DAPEventRJFilter EventRJFilter;
        public DAPEventGetRJFilterInfo EventGetRJFilterInfo;
        public DAPEventSetRJFilterInfo EventSetRJFilterInfo;
        public DAPEventFileBreakFilter EventFileBreakFilter;
        public DAPEventGetFileBreakFilterInfo EventGetFileBreakFilterInfo;
        public DAPEventSetFileBreakFilterInfo EventSetFileBreakFilterInfo;
        public DAPEventFileBreakFilterUpdate EventFileBreakFilterUpdate;
        public DAPEventNoFilter EventNoFilter;
        public DAPEventSort EventSort;
        public DAPEventGetSortInfo EventGetSortInfo;
        public DAPEventSetSortInfo EventSetSortInfo;
        public DAPEventGetImageInfoForSortFilter EventGetImageInfoForSortFilter;
        public DAPEventSetFilteredThumbnailIDList EventSetFilteredThumbnailIDList;
        public DAPEventRequestNotify<DAPUpdateSortKeyTextType> EventUpdateSortKeyText;
        public DAPEventSaveSortedData EventSaveSortedData;
        public DAPEventDeleteAllSortedData EventDeleteSortedData;
        public DAPEventRequestNotify EventUpdateSortFilter;
        public DAPEventRequestNotify EventStartFileOperation;
        public DAPEventRequestNotify<bool> EventEndFileOperation;
        public DAPEventDrawRGBHistogram EventDrawRGBHistogram;
        public DAPEventRequestNotify<DAPStandardHistogramType> EventChangeHistogramType;
        public DAPEventRequestNotify<bool, Point, uint, uint, uint> EventSetMousePointXYRGB;
        public DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode> EventGetSelectedSpecialMode;
        public DAPEventRequestNotifyWithResult<bool> EventCanCopyToolPaletteRecipe;
        public DAPEventRequestNotify EventCopyToolPaletteRecipe;
        public DAPEventRequestNotifyWithResult<bool> EventCanPasteToolPaletteRecipe;
        public DAPEventRequestNotify EventPasteToolPaletteRecipe;
        public DAPEventGetLensDownloadID EventGetLensDownloadID;
        public DAPEventRequestNotify<DSFClickType> EventClickWBRGBGammaModeChanged;
        public DAPEventRequestNotifyWithResult<DSFClickType> EventGetClickWhiteBalanceRGBGammaMode;
        public DAPEventRequestNotify<DSFClickType, DSFProcessObject, Point, bool, bool> EventSetClickWhiteBalanceRGBGamma;
        public DAPEventRequestNotify<ulong, bool> EventCropRotateControlEnableChanged;
        public DAPEventRequestNotify<Rectangle, bool, bool, bool> EventCropRotateSetCropRectToToolPalette;
        public DAPEventRequestNotify<double, Rectangle, bool, bool, bool> EventCropRotateChangeArbitraryAngleToToolPalette;
        public DAPEventRequestNotify<double, bool, bool> EventCropRotateChangeArbitraryAngleChange;
        public DAPEventRequestNotifyWithResult<Size> EventGetFullImageSize;
        public DAPEventRequestNotify<bool> EventCropRotateClearCropInfo;
        public DAPEventRequestNotify<bool> EventCropRotateMenuItemClearCropInfo;
        public DAPEventRequestNotify EventCropRotateMenuItemRevertCropInfo;
        public DAPEventRequestNotifyWithResult<uint[]> EventGetCropRotateRevertPropIDs;
        public DAPEventRequestNotify<uint, double, double, bool, bool> EventCropRotateSetRatio;
        public DAPEventRequestNotify<bool, Rectangle, bool> EventCropRotateSetCropRect;
        public DAPEventRequestNotifyWithResult<bool> EventCropRotateIsUserCrop;
        public DAPEventRequestNotify EventShowCropAreaCenter;
        public DAPEventRequestNotify<bool, JalletorCircularInfo> EventChangeCropRotateCircularInfo;
        public DAPEventRequestNotify<JalletorCircularInfo> EventSetCropRotateCircularInfo;
        public DAPEventRequestNotify<bool> EventCropRotateEnableBorderLine;
        public DAPEventRequestNotify<int> EventCropRotateOuterCropRectOpacity;
        public DAPEventRequestNotify<bool> EventCropRotateEnableGrid;
        public DAPEventRequestNotify<int> EventCropRotateGridDistance;
        public DAPEventRequestNotify EventCopyStampApplyDDD;
        public DAPEventRequestNotify<DAPCopyStampMode> EventCopyStampSetMode;
        public DAPEventRequestNotify<DAPCopyStampMode> EventCopyStampModeChanged;
        public DAPEventRequestNotify<int> EventCopyStampRadiusChanged;
        public DAPEventRequestNotify<int> EventPartAdjustmentFeatherChanged;
        public DAPEventRequestNotify<bool> EventCopyStampTypeChanged;
        public DAPEventRequestNotifyWithResult<bool> EventCanCopyStampUndo;
        public DAPEventRequestNotifyWithResult<bool> EventCanCopyStampRedo;
        public DAPEventRequestNotify EventGetCopyStampCapability;
        public DAPEventRequestNotify<bool, bool, bool, bool, bool> EventCopyStampCapability;
        public DAPEventRequestNotify<bool> EventCopyStampFixedPosition;
        public DAPEventRequestNotify<bool> EventCopyStampSetType;
        public DAPEventRequestNotify<int> EventCopyStampSetRadius;
        public DAPEventRequestNotify<int> EventBrushSetRadius;
        public DAPEventRequestNotify<int> EventBrushSetFeather;
        public DAPEventRequestNotify EventPartAdjustmentGetGroupState;
        public DAPEventRequestNotify<int, bool> EventPartAdjustmentSetGroupState;
        public DAPEventRequestNotify<int> EventPartAdjustmentSetLayoutNo;
        public DAPEventRequestNotify<bool[], bool[]> EventPartAdjustmentGroupState;
        public DAPEventRequestNotify EventCopyStampRevert;
        public DAPEventRequestNotify EventCopyStampUndo;
        public DAPEventRequestNotify EventCopyStampRedo;
        public DAPEventRequestNotify EventCopyStampApplyAll;
        public DAPEventRequestNotify<uint> EventSelectLayer;
        public DAPEventSmallWindowScaleChanged EventSmallWindowScaleChanged;
        public DAPEventRequestNotify<bool> EventSmallWindowModeChanged;
        public DAPEventRequestNotify<bool> EventDrawSmallWindowMousePoint;
        public DAPEventRequestNotifyWithResult<bool> EventGetSmallWindowModeState;
        public DAPEventSetPropertyData EventSetPropertyData;
        public DAPEventCheckAndSetPropertyData<double> EventCheckAndSetPropertyDataDouble;
        public DAPEventSetPropertyState EventSetPropertyState;
        public DAPEventSetPropertyDataOrientation EventSetPropertyDataOrientation;
        public DAPEventSetSystemPropertyData EventSetSystemPropertyData;
        public DAPEventGetSystemPropertyData EventGetSystemPropertyData;
        public DAPEventCopyRecipe EventCopyRecipe;
        public DAPEventCopyRecipeToFile EventCopyRecipeToFile;
        public DAPEventPasteRecipe EventPasteRecipe;
        public DAPEventPasteRecipeFromFile EventPasteRecipeFromFile;
        public DAPEventPasteRecipeFromToolPaletteTab EventPasteRecipeFromToolPaletteTab;
        public DAPEventCanPasteRecipeFromToolPaletteTab EventCanPasteRecipeFromToolPaletteTab;
        public DAPEventRequestNotify EventInitCropRotateInfo;
        public DAPEventSetRecipeBeforeAfter EventSetRecipeBeforeAfter;
        public DAPEventShowRecipeSaveDialog EventShowRecipeSaveDialog;
        public DAPEventSaveMemoryRecipeForCompositeTools EventSaveMemoryRecipeForCompositeTools;
        public DAPEventChangeNavigatorSize EventChangeNavigatorSize;
        public DAPEventChangeNavigatorImage EventChangeNavigatorImage;
        public DAPEventRequestNotify<Rectangle, Rectangle, Rectangle, float, ulong> EventPreviewToNavigator;
        public DAPEventRequestNotify<float, float, bool> EventNavigatorToPreview;
        public DAPEventRequestNotifyWithResult<bool> EventNeedNavigatorFrame;
        public DAPEventRequestNotify EventUpdateNavigatorFrame;
        public DAPEventRequestNotify EventImageInfoWindowCopy;
        public DAPEventRequestNotify EventImageInfoWindowSelectAll;
        public DAPEventContextMenuModeChanged EventContextMenuModeChanged;
        public DAPEventRequestNotify<DAPLayoutType> EventContextMenuLayoutChanged;
        public DAPEventRequestNotify<DAPLayoutMode> EventContextMenuModeChecked;
        public DAPEventRequestNotifyWithResult<string, bool> EventContextMenuGetPaneVisible;
        public DAPEventRequestNotify<string> EventContextMenuPaneHideChanged;
        public DAPEventContextMenuPaneChecked EventContextMenuPaneChecked;
        public DAPEventRequestNotifyWithResult<DAPControlPanelType, bool> EventContextMenuGetControlPanelVisible;
        public DAPEventContextMenuControlPanelVisibleChanged EventContextMenuControlPanelVisibleChanged;
        public DAPEventRequestNotify<DAPControlPanelType, bool> EventContextMenuControlPanelVisibleChecked;
        public DAPEventRequestNotify EventContextMenuThumbnailControlPanelVisibleChecked;
        public DAPEventRequestNotify EventContextMenuPreviewControlPanelVisibleChecked;
        public DAPEventContextMenuThumbnailBarViewDefaultChecked EventContextMenuThumbnailBarViewDefaultChecked;
        public DAPEventRequestNotify<bool, bool> EventFilterChanged;
        public DAPEventRequestNotify<bool, bool> EventFilterChangedEx;
        public DAPEventRequestNotify<bool> EventContextMenuFilterChanged;
        public DAPEventRequestNotify EventContextMenuFilterPopup;
        public DAPEventRequestNotify<int, bool> EventSortKeyChanged;
        public DAPEventRequestNotify<int> EventContextMenuSortKeyChecked;
        public DAPEventRequestNotify<bool, bool> EventSortOrderChanged;
        public DAPEventRequestNotify<bool> EventContextMenuSortOrderChecked;
        public DAPEventRequestNotify<DAPThumbnailDrawType, bool> EventContextMenuThumbnailFrameChecked;
        public DAPEventRequestNotify<bool> EventContextMenuThumbnailAFFrameChanged;
        public DAPEventRequestNotify EventContextMenuRefresh;
        public DAPEventRequestNotify<bool> EventContextMenuShowImageInfoWindow;
        public DAPEventPreviewSyncPosition EventPreviewSyncPosition;
        public DAPEventPreviewSyncRatio EventPreviewSyncRatio;
        public DAPEventRequestNotify EventContextMenuShowVersionInfo;
        public DAPEventRequestNotify EventContextMenuCheckUpdates;
        public DAPEventRequestNotify EventContextMenuDownloadUpdates;
        public DAPEventRequestNotify EventContextMenuCheckActivation;
        public DAPEventRequestNotify EventContextMenuRearrangeLayoutWithEU;
        public DAPEventRequestNotify<bool> EventContextMenuFocusChangedInSecondWindow;
        public DAPEventRequestNotify<DSFImage> EventUpdateUndoRedoState;
        public DAPEventRequestNotify<bool> EventRightPaneEnableChanged;
        public DAPEventRequestNotify EventStackDraggingUndo;
        public DAPEventRequestNotify EventSaveFilterSettings;
        public DAPEventRequestNotify<bool> EventFileBreakChanged;
        public DAPEventRequestNotify EventCloudDevelopSelectedImages;
        public DAPEventRequestNotify<string[]> EventCloudDevelopFiles;
        public DAPEventRequestNotify<string[]> EventCloudDevelopCancel;
        public DAPEventRequestNotify EventCloudLogin;
        public DAPEventRequestNotify EventCloudLogoff;
        public DAPEventRequestNotify EventCloudInstall;
        public DAPEventRequestNotify EventCloudUninstall;
        public DAPEventRequestNotifyWithResult<bool> EventCloudIsSupportedOS;
        public DAPEventRequestNotifyWithResult<bool> EventCloudWasDccInstalled;
        public DAPEventRequestNotifyWithResult<bool> EventCloudCanUseDcc;
        public DAPEventRequestNotifyWithResult<(int, int, int)> EventCloudGetAvailable;
        public DAPEventRequestNotifyWithResult<string> EventCloudGetLastUpdatedDateTime;
        public DAPEventRequestNotifyWithResult<bool> EventCloudIsLoggedIn;
        public DAPEventRequestNotifyWithResult<string, DCFDccStateManager.State> EventCloudGetProcessingState;
        public DAPEventRequestNotifyWithResult<string> EventCloudGetCloudBoxPath;
        public DAPEventRequestNotify EventDownLoadExtensionDLTool;
        public DAPEventExecuteExtensionDLTool EventExecuteExtensionDLTool;
        public DAPEventRequestNotifyWithResult<bool> EventCanUseSystemPlugIns;
        public DAPEventRequestNotify<ToolStripMenuItem> EventUpdatePlugInMenuItems;
        public DAPEventRequestNotifyWithResult<DCFPlugIn[]> EventGetSystemPlugIns;
        public DAPEventRequestNotifyWithResult<DCFPlugIn[]> EventGetUserPlugIns;
        public DAPEventRequestNotify<DCFPlugIn> EventLaunchPlugIn;
        public DAPEventRequestNotify EventShowPlugInSettings;
        public DAPEventRequestNotifyWithResult<string, string, DCFPlugIn> EventAddUserPlugIn;
        public DAPEventRequestNotifyWithResult<DCFPlugIn, bool> EventRemoveUserPlugIn;
        public DAPEventRequestNotify<bool> EventApplyFolderChanging;
        public DAPEventRequestNotify EventApplyToolbarSettings;

        #endregion

        public bool isMultiLayoutFullScreen;
        public bool isThumbnailLayoutFullScreen;
        public bool isFocusChangedByModeChange;

        /// <summary>
        /// Set to false in `Initialize`. Nothing else in this class assigns it, so other code
        /// decides when it changes.
        /// </summary>
        public bool IsLineMode { get; set; }

        /// <summary>
        /// Created in the constructor after the events and `dsf` handlers exist, receiving this
        /// controller. For the main application, `Initialize` calls `CreateThumbnailContextMenu` on
        /// it.
        /// </summary>
        public DAPPreviewController previewController { get; set; }
        
        public DataGridView tableView { get; set; }
        /// <summary>
        /// Assigned from outside this class. The ready-property handler added in
        /// `InitMovieController` searches this list, not `currentThumbnailList`, and does nothing
        /// while it is null.
        /// </summary>
        public List<DSFImage> thumbnailList { get; set; }
        public List<DSFImage> beforeThumbnailList { get; set; }
        /// <summary>
        /// Holds the controller's mirror of the thumbnail list shown in the views. The `dsf`
        /// handlers in `AddNotifyEventHadler` keep it in step. The list constructor may replace it
        /// with the caller's list, and `UpdateThumbnailListOrder` and `ReplaceElement` may assign a
        /// different list, so code that caches `ThumbnailList` can end up holding a list this field
        /// no longer points to.
        /// </summary>
        List<DSFImage> currentThumbnailList = new List<DSFImage>();
        /// <summary>
        /// Set to true at the end of the list constructor, and so by both constructors. This class
        /// does not clear it.
        /// </summary>
        public bool startUpFlag { get; set; }
        public DSFImage[] thumbnailListForTable { get; set; }

        /// <summary>
        /// Returns the image list manager's full, unfiltered list on every read. No copy is made
        /// here, so callers get whatever list object the manager holds.
        /// </summary>
        public List<DSFImage> TotalThumbnailList
        {
            get
            {
                return dsf.ImageListManager.OriginalImageList;
            }
        }

        /// <summary>
        /// Returns the manager's sorted full list. The sort/filter handler walks this same list to
        /// clear focus and selection on filtered-out images.
        /// </summary>
        public List<DSFImage> SortedTotalThumbnailList
        {
            get
            {
                return dsf.ImageListManager.SortedOriginalImageList;
            }
        }

        /// <summary>
        /// This is a write-only pass-through: the value goes to the image list manager and cannot
        /// be read back through this controller.
        /// </summary>
        public List<Tuple<string, List<ulong>>>[] InfoListsTransfer
        {
            set
            {
                dsf.ImageListManager.InfoListsTransfer = value;
            }
        }

        /// <summary>
        /// Also write-only: the filter index is stored on the image list manager, and this
        /// controller keeps no copy of it.
        /// </summary>
        public int SelectedFilterIndex
        {
            set
            {
                dsf.ImageListManager.SelectedFilterIndex = value;
            }

        }

        /// <summary>
        /// The current thumbnail list.
        /// </summary>
        public List<DSFImage> ThumbnailList { get { return currentThumbnailList; } }

        /// <summary>
        /// These are native handles of the folder tree's small and large icon image lists, read
        /// from `dsf` on each access.
        /// </summary>
        public IntPtr FolderSmallIconListHandle { get { return dsf.FolderTreeManager.SmallImageListHandle; } }

        public IntPtr FolderLargeIconListHandle { get { return dsf.FolderTreeManager.LargeImageListHandle; } }

        /// <summary>
        /// This is the ID that `FocusThumbnail` resolves against the mirror. Setting it does not
        /// itself update the cached image; the next read of `FocusThumbnail` does.
        /// </summary>
        public ulong FocusThumbnailID { get; set; }

        public DSFImage PreviewMovieImage { get; set; }

        /// <summary>
        /// Gets Focus thumbnail
        /// </summary>
        /// <returns>Thumbnail on focus. Returns null if no thumbnail focused.</returns>
        public DSFImage FocusThumbnail
        {
            get
            {
                // Resolves again when nothing is cached or the cache belongs to another ID.
                // Example: the cache holds ID 5 and `FocusThumbnailID` is set to 9, so the mirror
                // is searched for 9. If no image has ID 9, `Find` returns null, null is cached and
                // returned, and the next read searches again.
                if (focusThumbnail == null || focusThumbnail.ThumbnailID != FocusThumbnailID)
                {
                    focusThumbnail = currentThumbnailList.Find(i => i.ThumbnailID == FocusThumbnailID);
                }

                return focusThumbnail;
            }
        }

        /// <summary>
        /// Reads the cached field directly instead of going through `FocusThumbnail`. It reports
        /// the image last resolved by that property, and 0 when none has been cached.
        /// </summary>
        public int FocusCheckmark
        {
            get
            {
                if (focusThumbnail == null)
                {
                    return 0;
                }

                return focusThumbnail.Checkmark;
            }
        }

        /// <summary>
        /// Works like `FocusCheckmark` but returns the rating of the cached focus image, again 0
        /// when the cache is null.
        /// </summary>
        public int FocusRating
        {
            get
            {
                if (focusThumbnail == null)
                {
                    return 0;
                }

                return focusThumbnail.Rating;
            }
        }

        /// <summary>
        /// Returns the selected folder path from the folder tree manager in `dsf`, read on each
        /// access and not cached here.
        /// </summary>
        public string SelectedFolderNodePath { get { return dsf.FolderTreeManager.SelectedFolderNodePath; } }

        public string LastSelectedFolderNodePrimaryPath { get; set; }

        public string LastSelectedFolderNodeSecondaryPath { get; set; }

        /// <summary>
        /// Set from the saved single-preview window location only when the controller is built
        /// without a list. A controller built with a list leaves it at its default.
        /// </summary>
        public Point SinglePreviewWindowWakeupPoint { get; set; }

        /// <summary>
        /// Set from the saved multi-preview window location only by the parameterless constructor.
        /// The list constructor leaves it at `Point.Empty`.
        /// </summary>
        public Point MultiPreviewWindowWakeupPoint { get; set; }

        public bool PreviewSyncPosition { get; set; }
    
        public bool PreviewSyncRatio { get; set; }

        /// <summary>
        /// Starts as `Folder` in the constructor. The three `Is...Selected` properties below
        /// compare against it, and `IsCloudBoxSelected` builds on `IsCollectionSelected`.
        /// </summary>
        public DAPThumbnailSelectTree TreeViewType { get; set; }

        public bool IsFolderSelected
        {
            get
            {
                return TreeViewType == DAPThumbnailSelectTree.Folder;
            }
        }

        public bool IsBookmarkSelected
        {
            get
            {
                return TreeViewType == DAPThumbnailSelectTree.Bookmark;
            }
        }

        public bool IsCollectionSelected
        {
            get
            {
                return TreeViewType == DAPThumbnailSelectTree.Collection;
            }
        }

        public bool IsCloudBoxSelected
        {
            get
            {
                // A cloud box is a collection of a particular type. So this check first requires
                // the collection tree to be active and a collection name to be selected, and only
                // then asks `EventGetCollectionType` for that name's type. Example: with
                // `TreeViewType` set to `Folder` it returns false without sending any request.
                // With `Collection` and a selected name whose type is CLOUDBOX, it returns true.
                if (!IsCollectionSelected) { return false; }
                string collectionName = EventGetSelectedCollectionName.Request();
                // A null name means no collection is selected, so the type request is never sent.
                if (collectionName == null) { return false; }
                JalletorMWCollectionType collectionType = JalletorMWCollectionType.JALLETOR_MW_COLLECTION_TYPE_GENERAL;
                EventGetCollectionType.Request(collectionName, out collectionType);
                return collectionType == JalletorMWCollectionType.JALLETOR_MW_COLLECTION_TYPE_CLOUDBOX;
            }
        }

        /// <summary>
        /// The cache of the list which can access PlugIn
        /// </summary>
        public Tuple<uint, string>[] PlugInPrintIDNameList
        {
            get
            {
                // The list is enumerated once and cached for later reads. If the enumeration
                // leaves the array null, every later read enumerates again.
                if (plugInPrintIDNameList == null)
                {
                    DSFUtility.EnumPrintPluginInfo(out plugInPrintIDNameList);
                }
                return plugInPrintIDNameList;
            }
        }
        private Tuple<uint, string>[] plugInPrintIDNameList = null;

        /// <summary>
        /// Created in the constructor with this controller. `Dispose` clears its commands before
        /// anything else is released.
        /// </summary>
        public DAPShortcutManager ShortcutManager { get; private set; }
        /// <summary>
        /// Depends on callers keeping `IsShowingModalDialog` accurate, because that flag is only
        /// stored here. The mode half of the check is read from the layout manager singleton on
        /// every access.
        /// </summary>
        public bool CanReceiveEMUCommand
        {
            get
            {
                // <condition>
                //  1. No modal dailog should be opened
                //  2. Main view should be active
                return !IsShowingModalDialog && (DAPLayoutManager.Instance.IsMainEditMode || DAPLayoutManager.Instance.IsTetherMode);
            }
        }
        /// <summary>
        /// Cleared in the constructor. This class never sets it to true, so code that opens modal
        /// dialogs is responsible for raising and lowering it around them.
        /// </summary>
        public bool IsShowingModalDialog { get; set; }
        public bool IsFilterStatesChange { get; set; }
        /// <summary>
        /// Computed once in the constructor by asking `DSFUtility` whether the movie utility is
        /// installed, and never refreshed afterward.
        /// </summary>
        public bool ExistEMU { get; private set; }
        public int moviePreview = 2;
        /// <summary>
        /// Created in the constructor. It is configured and started by `InitMovieController` only
        /// for the main application, but `Terminate` calls its `Terminate` in every case.
        /// </summary>
        public DAPMovieController movieController { get; private set; }

        /// <summary>
        /// Copied from `VPPKit.Instance` during `Initialize`, and only for the main application.
        /// Otherwise it keeps its default of false.
        /// </summary>
        public bool IsLoadVppKit { get; set; }
        /// <summary>
        /// Updated to the current `FocusThumbnail` whenever the movie controller reports a focus
        /// change through the handler set in `InitMovieController`.
        /// </summary>
        public DSFImage PreFocusedImage { get; set; }
        /// <summary>
        /// Decides whether `Initialize` sets up auto-save, the movie controller, the thumbnail
        /// context menu, and the cloud and plug-in controllers, and whether `Terminate` sends
        /// survey data. It must therefore be set before `Initialize` runs.
        /// </summary>
        public bool IsMainApp = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public DAPController()
            : this(null)
        {
            // Runs after the list constructor has finished, so this location is added on top of
            // everything that constructor set up.
            MultiPreviewWindowWakeupPoint = Settings.Default.WindowRectanglePreviewMulti.Location;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="list"></param>
        public DAPController(List<DSFImage> list)
        {
            IsShowingModalDialog = false;
            // Created first so it exists before the events. It receives this controller, and
            // `Dispose` later calls `ClearCommands` on it.
            ShortcutManager = new Utility.DAPShortcutManager(this);
            ExistEMU = DSFUtility.ConfirmEOSMovieUtilityInstalled();
            TreeViewType = DAPThumbnailSelectTree.Folder;

            // A supplied list becomes the mirror itself, not a copy, so later additions and
            // removals by the `dsf` handlers also change the caller's list object.
            if (list != null)
            {
                currentThumbnailList = list;
            }

            // `InitEvent` must run before `AddNotifyEventHadler`, because the handler wiring binds
            // delegates to event objects such as `EventUpdateSortFilter.Request` and calls others
            // such as `EventGetFilterInfo`. Those exist only once `InitEvent` has run. The `dsf`
            // field initializer has already run by this point, so both methods can hand it on.
            InitEvent();
            AddNotifyEventHadler();

            if (list == null)
            {
                SinglePreviewWindowWakeupPoint = Settings.Default.WindowRectanglePreviewSingle.Location;
            }

            // Built after the events and `dsf` handlers exist, because it receives this fully
            // wired controller.
            previewController = new DAPPreviewController(this);

            movieController = new DAPMovieController();
            startUpFlag = true;
        }
        public bool isPushedSameSizeButtonRightBefore = true;

        #region IDisposable Support

        /// <summary>
        /// Disposed flag. Detect redundant calls.
        /// </summary>
        private bool disposed = false;
        public bool isUpdating = false;

        /// <summary>
        /// Dispose method of this class.
        /// </summary>
        public void Dispose()
        {
            // Follows the standard dispose pattern: managed cleanup runs first, then finalization
            // is suppressed, so the finalizer does not run again after an explicit `Dispose`.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implementation of IDisposble. 
        /// Releases unmanaged objects if it is called by Dispose method and 
        /// releases managed and unmanaged objects if it is called by finalizer.
        /// </summary>
        /// <param name="disposing">True when this method is called by Dispose method.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag turns repeated calls into no-ops, so a second `Dispose` neither
            // clears commands again nor touches the already-null `dsf`.
            if (!disposed)
            {
                // Only an explicit `Dispose` touches managed objects. On the finalizer path they
                // may already have been collected, so that path only marks the instance as
                // disposed.
                if (disposing)
                {
                    // Dispose managed resources.
                    ShortcutManager.ClearCommands();
                    // `EventContextMenuModeChanged` is the one event object that is disposed and
                    // cleared here. The other event fields are left as they are.
                    if (EventContextMenuModeChanged != null)
                    {
                        EventContextMenuModeChanged.Dispose();
                        EventContextMenuModeChanged = null;
                    }

                    // After this, `dsf` is null, so any later call that reaches it, including the
                    // forwarding event accessors, throws a `NullReferenceException`. `Terminate`
                    // uses `dsf` and therefore has to run before this.
                    if (dsf != null)
                    {
                        dsf.Dispose();
                        dsf = null;
                    }
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Finalizer.
        /// If Dispose method is not called, this method is called by GC.
        /// Releases managed and unmanaged objects.
        /// </summary>
        ~DAPController()
        {
            // Passes false, so only the disposed flag is set and no managed object is touched.
            Dispose(false);
        }

        #endregion

        #region
        /// <summary>
        /// Exectures the processing to initialize this class.
        /// </summary>
        private void InitEvent()
        {
            // Each assignment creates one event object. Those built with `dsf` get the service
            // framework, those built with `this` get the controller, and the generic ones take
            // nothing. `AddNotifyEventHadler` and `Initialize` use these objects, which is why
            // this method runs first in the constructor.
            EventWindowActivated = new DAPEventRequestNotify<ulong, DAPWindowType, bool, DAPImageView>();

            // The mode-change event is built on `dsf` alone. `Dispose` also treats
            // `EventContextMenuModeChanged` specially, so keep the two apart when editing.
            EventChangeMode = new DAPEventChangeMode(dsf);

            EventChangeLayout = new DAPEventRequestNotify<DAPLayoutType>();

            // The filter, sort-info and filtered-ID-list events below are built on `dsf` and do
            // not receive this controller.
            EventGetFilterInfo = new DAPEventGetFilterInfo(dsf);

            EventSetFilterInfo = new DAPEventSetFilterInfo(dsf);

            EventGetRJFilterInfo = new DAPEventGetRJFilterInfo(dsf);

            EventSetRJFilterInfo = new DAPEventSetRJFilterInfo(dsf);

            EventGetFileBreakFilterInfo = new DAPEventGetFileBreakFilterInfo(dsf);

            EventSetFileBreakFilterInfo = new DAPEventSetFileBreakFilterInfo(dsf);

            EventGetSortInfo = new DAPEventGetSortInfo(dsf);

            EventSetSortInfo = new DAPEventSetSortInfo(dsf);

            EventGetImageInfoForSortFilter = new DAPEventGetImageInfoForSortFilter(dsf);

            EventSetFilteredThumbnailIDList = new DAPEventSetFilteredThumbnailIDList(dsf);

            // The preview-window opener receives this controller, like the save, recipe and
            // preview-scale events that follow.
            EventOpenPreviewWindow = new DAPEventOpenPreviewWindow(this);

            EventMovieProcessStart = new DAPEventRequestNotify<string>();

            // Unlike the other result-returning generic events here, this one is constructed with
            // an argument, `true`.
            EventGetSelectedThumbnailIDList = new DAPEventRequestNotifyWithResult<ulong[]>(true);

            // The save, convert, batch and recipe-dialog events all receive this controller rather
            // than `dsf`.
            EventSaveOverwrite = new DAPEventSaveOverwrite(this);

            EventSaveConvert = new DAPEventSaveConvert(this);

            EventSaveConvertFromMovie = new DAPEventSaveConvertFromMovie(this);

            EventSaveRawMovie = new DAPEventSaveRawMovie(this);

            EventCutRawMovie = new DAPEventCutRawMovie(this);

            EventSaveBatch = new DAPEventSaveBatch(this);

            EventShowRecipeSaveDialog = new DAPEventShowRecipeSaveDialog(this);

            EventSaveMemoryRecipeForCompositeTools = new DAPEventSaveMemoryRecipeForCompositeTools(this);

            EventSetRecipeBeforeAfter = new DAPEventSetRecipeBeforeAfter(this);

            EventShowToolBarSettingDlg = new DAPEventRequestNotify();

            // The thumbnail creation events are built on `dsf`. The selection, order and release
            // events that follow get both this controller and `dsf`.
            EventCreateThumbnailList = new DAPEventCreateThumbnailList(dsf);
            EventCreateThumbnailImage = new DAPEventCreateThumbnailImage(dsf);

            EventThumbnailSelectChanged = new DAPEventThumbnailSelectChanged(this, dsf);

            EventTooManyThumbnails = new DAPEventRequestNotify<bool>();

            EventChangeThumbnailListOrder = new DAPEventChangeThumbnailListOrder(this, dsf);

            EventThumbnailVisibleChanged = new DAPEventThumbnailVisibleChanged(dsf);

            EventUpdateControlState = new DAPEventRequestNotify<DSFImage>();

            EventChangePreviewFocusImage = new DAPEventRequestNotify<ulong, int>();
            EventPreviewFocusChanged = new DAPEventPreviewFocusChanged(this);
            EventReleaseSelectPreview = new DAPEventRequestNotify<ulong>();


            EventChangeSpecialSelectThumbnail = new DAPEventRequestNotify<DAPThumbnailSpecialSelectType>();

            EventUpdateThumbnail = new DAPEventRequestNotify();
            EventReleaseSelectedThumbnailList = new DAPEventReleaseSelectedThumbnailList(this, dsf);

            EventGetGridVisible = new DAPEventRequestNotifyWithResult<bool>();
            
            #region XMP Warning Highlight/Shadow
            // These two generic events carry the warning highlight/shadow settings object in each
            // direction: one sets it, the other returns it.
            EventSetWarningHighlightShadowInfo = new DAPEventRequestNotify<DSFPreviewWarningHighlightShadowInfo>();
            EventGetWarningHighlightShadowInfo = new DAPEventRequestNotifyWithResult<DSFPreviewWarningHighlightShadowInfo>();
            #endregion

            // The preview scale, single, compare and select-preview events receive this
            // controller. The view registration and layout events below are plain generic events.
            EventChangePreviewImageScale = new DAPEventChangePreviewImageScale(this);
            EventChangePreviewImageSingle = new DAPEventChangePreviewImageSingle(this);
            EventChangePreviewImageCompare = new DAPEventChangePreviewImageCompare(this);
            EventChangePreviewImageSelectPreview = new DAPEventChangePreviewImageSelectPreview(this);
            EventRegisterImageView = new DAPEventRequestNotify<DAPImageView, DAPImageBarView, DAPContextMenu[], DAPWindowType>();
            EventDeregisterImageView = new DAPEventRequestNotify<DAPImageView>();
            EventWillSetPreviewLayout = new DAPEventRequestNotify<DAPPreviewLayoutType>();
            EventSetPreviewLayout = new DAPEventRequestNotify<DAPPreviewLayoutType>();
            EventPreviewToNavigator = new DAPEventRequestNotify<Rectangle, Rectangle, Rectangle, float, ulong>();
            EventNavigatorToPreview = new DAPEventRequestNotify<float, float, bool>();
            EventChangeNavigatorImage = new DAPEventChangeNavigatorImage(this);
            EventChangeImageRatio = new DAPEventRequestNotify<float, bool>();

            // The property-setting events receive this controller.
            // `EventCheckAndSetPropertyDataDouble` is the `double` form of the generic
            // check-and-set event.
            EventSetPropertyData = new DAPEventSetPropertyData(this);

            EventCheckAndSetPropertyDataDouble = new DAPEventCheckAndSetPropertyData<double>(this);

            EventSetPropertyState = new DAPEventSetPropertyState(this);

            EventGetPreviewImageIsSelectPreview = new DAPEventRequestNotifyWithResult<bool>();

            EventShowThumbnailContextMenu = new DAPEventRequestNotify<Control, Point, bool, Point>();

            EventMainWindowShown = new DAPEventRequestNotify();
            EventChangePreviewSpecialMode = new DAPEventRequestNotify<DAPPreviewSpecialMode>();

            // The crop-and-rotate notifications below are plain generic events whose type
            // arguments give the values each one carries, such as a `Rectangle` and three flags
            // for the crop rectangle.
            EventCropRotateClearCropInfo = new DAPEventRequestNotify<bool>();

            EventCropRotateSetRatio = new DAPEventRequestNotify<uint, double, double, bool, bool>();

            EventCropRotateSetCropRect = new DAPEventRequestNotify<bool, Rectangle, bool>();

            EventCropRotateChangeArbitraryAngleChange = new DAPEventRequestNotify<double, bool, bool>();

            EventCropRotateEnableBorderLine = new DAPEventRequestNotify<bool>();

            EventCropRotateOuterCropRectOpacity = new DAPEventRequestNotify<int>();

            EventCropRotateEnableGrid = new DAPEventRequestNotify<bool>();

            EventCropRotateGridDistance = new DAPEventRequestNotify<int>();

            EventGetGridInterval = new DAPEventRequestNotifyWithResult<int>();

            // The copy-stamp, brush and part-adjustment events below are plain generic events
            // without constructor arguments.
            EventCopyStampApplyDDD = new DAPEventRequestNotify();

            EventCopyStampSetMode = new DAPEventRequestNotify<DAPCopyStampMode>();

            EventCopyStampModeChanged = new DAPEventRequestNotify<DAPCopyStampMode>();

            EventCopyStampRadiusChanged = new DAPEventRequestNotify<int>();

            EventPartAdjustmentFeatherChanged = new DAPEventRequestNotify<int>();

            EventCopyStampTypeChanged = new DAPEventRequestNotify<bool>();



            EventCopyStampCapability = new DAPEventRequestNotify<bool, bool, bool, bool, bool>();

            EventCopyStampFixedPosition = new DAPEventRequestNotify<bool>();

            EventCopyStampSetType = new DAPEventRequestNotify<bool>();

            EventCopyStampSetRadius = new DAPEventRequestNotify<int>();

            EventBrushSetRadius = new DAPEventRequestNotify<int>();

            EventBrushSetFeather = new DAPEventRequestNotify<int>();

            EventPartAdjustmentGetGroupState = new DAPEventRequestNotify();

            EventPartAdjustmentSetGroupState = new DAPEventRequestNotify<int, bool>();

            EventPartAdjustmentSetLayoutNo = new DAPEventRequestNotify<int>();

            EventPartAdjustmentGroupState = new DAPEventRequestNotify<bool[], bool[]>();

            EventCopyStampRevert = new DAPEventRequestNotify();

            EventCopyStampUndo = new DAPEventRequestNotify();

            EventCopyStampRedo = new DAPEventRequestNotify();

            EventCopyStampApplyAll = new DAPEventRequestNotify();
            EventGetSelectedThumbnailList = new DAPEventRequestNotifyWithResult<DSFImage[]>();
            EventGetPinAndCandidateImage = new DAPEventRequestNotifyWithResult<Tuple<DSFImage, DSFImage>>();

            EventContextMenuShowVersionInfo = new DAPEventRequestNotify();

            EventSelectLayer = new DAPEventRequestNotify<uint>();

            EventContextMenuCheckUpdates = new DAPEventRequestNotify();

            EventContextMenuDownloadUpdates = new DAPEventRequestNotify();

            EventContextMenuCheckActivation = new DAPEventRequestNotify();

            EventContextMenuRearrangeLayoutWithEU = new DAPEventRequestNotify();

            // The rating and checkmark change events receive this controller. The rotate variants
            // are parameterless notifications.
            EventChangeRating = new DAPEventChangeRating(this);

            EventChangeCheckmark = new DAPEventChangeCheckmark(this);

            EventRotateCheckmark = new DAPEventRequestNotify();

            EventRotateRating = new DAPEventRequestNotify();

            EventClickedGo = new DAPEventRequestNotify<DAPClickedGo, string, bool>();

            EventSkipSelectThumbnail = new DAPEventRequestNotify<bool>();

            EventEnsureVisible = new DAPEventRequestNotify();

            EventUpdateSortKeyText = new DAPEventRequestNotify<DAPUpdateSortKeyTextType>();

            // The sorted-data save and delete events need both this controller and `dsf`. The
            // field and type names differ for the delete event (`EventDeleteSortedData` holds a
            // `DAPEventDeleteAllSortedData`).
            EventSaveSortedData = new DAPEventSaveSortedData(this, dsf);

            EventDeleteSortedData = new DAPEventDeleteAllSortedData(this, dsf);

            EventChangeHistogramType = new DAPEventRequestNotify<DAPStandardHistogramType>();

            EventSetMousePointXYRGB = new DAPEventRequestNotify<bool, Point, uint, uint, uint>();

            EventPreviewSyncRatio = new DAPEventPreviewSyncRatio(this);

            EventPreviewSyncPosition = new DAPEventPreviewSyncPosition(this);

            EventChangeThumbnailSize = new DAPEventRequestNotify<int>();

            EventClickedMountThumbnail = new DAPEventRequestNotify();

            EventClickedSimpleThumbnail = new DAPEventRequestNotify();

            EventClickedDetailThumbnail = new DAPEventRequestNotify();

            EventClickedTableThumbnail = new DAPEventRequestNotify();

            EventSaveFilterSettings = new DAPEventRequestNotify();

            EventFileBreakChanged = new DAPEventRequestNotify<bool>();

            EventChangeThumbnailListFromThumbnailTableView = new DAPEventRequestNotify<List<DSFImage>, bool, bool>();

            EventChangeThumbnailListFromThumbnailView = new DAPEventRequestNotify<List<DSFImage>, bool, bool>();

            EventChangeFilterToolTip = new DAPEventRequestNotify();

            EventUpdateSortFilter = new DAPEventRequestNotify();

            EventStartFileOperation = new DAPEventRequestNotify();

            EventEndFileOperation = new DAPEventRequestNotify<bool>();

            // The filter and sort events receive both this controller and `dsf`, so they can reach
            // the image list manager and this controller's state.
            EventFilter = new DAPEventFilter(this, dsf);

            EventRJFilter = new DAPEventRJFilter(this, dsf);

            EventFileBreakFilter = new DAPEventFileBreakFilter(this, dsf);

            EventFileBreakFilterUpdate = new DAPEventFileBreakFilterUpdate(this, dsf);

            EventNoFilter = new DAPEventNoFilter(this, dsf);

            EventSort = new DAPEventSort(this, dsf);

            // The folder-tree events are built on `dsf` alone, except
            // `EventSelectedTreeNodeChanged`, `EventUpdateMenuEnable` and
            // `EventRefreshFolderTree`, which also receive this controller.
            EventGetSelectedFolderPath = new DAPEventGetSelectedFolderPath(dsf);

            EventExpandTreeNode = new DAPEventExpandTreeNode(dsf);

            EventGetRootFolderNode = new DAPEventGetRootFolderNode(dsf);

            EventGetLastSelectedFolderNode = new DAPEventGetLastSelectedFolderNode(dsf);

            EventSelectedTreeNodeChanged = new DAPEventSelectedTreeNodeChanged(this, dsf);

            EventUpdateMenuEnable = new DAPEventUpdateMenuEnable(this, dsf);

            EventSetSystemPropertyData = new DAPEventSetSystemPropertyData(dsf);

            EventGetSystemPropertyData = new DAPEventGetSystemPropertyData(dsf);

            EventRefreshFolderTree = new DAPEventRefreshFolderTree(this, dsf);

            EventRefreshFolderNode = new DAPEventRefreshFolderNode(dsf);

            EventRefreshFolderTreeComplete = new DAPEventRequestNotify<TreeNode>();

            // The histogram drawing event gets both this controller and `dsf`. The bookmark events
            // that follow use only `dsf`.
            EventDrawRGBHistogram = new DAPEventDrawRGBHistogram(this, dsf);

            EventAddBookmarkNode = new DAPEventAddBookmarkNode(dsf);

            EventDeleteBookmarkNode = new DAPEventDeleteBookmarkNode(dsf);

            EventGetBookmarkNode = new DAPEventGetBookmarkNode(dsf);

            EventGetBookmarkPathList = new DAPEventGetBookmarkPathList(dsf);
            EventDrawSmallWindowMousePoint = new DAPEventRequestNotify<bool>();
            EventSmallWindowScaleChanged = new DAPEventSmallWindowScaleChanged(this);
            EventSmallWindowModeChanged = new DAPEventRequestNotify<bool>();

            EventPreviewMouseMove = new DAPEventPreviewMouseMove(this);

            EventCropRotateControlEnableChanged = new DAPEventRequestNotify<ulong, bool>();

            EventCropRotateSetCropRectToToolPalette = new DAPEventRequestNotify<Rectangle, bool, bool, bool>();

            EventCropRotateChangeArbitraryAngleToToolPalette = new DAPEventRequestNotify<double, Rectangle, bool, bool, bool>();

            //Collection
            EventAddCollectionNode = new DAPEventRequestNotifyWithResult<string, ListViewItem>();

            // The collection events that change what is shown (show, add, rename, delete, select)
            // receive this controller. The ones that only add content receive only `dsf`.
            EventShowCollection = new DAPEventShowCollection(this, dsf);

            EventAddCollection = new DAPEventAddCollection(this, dsf);

            EventRenameCollection = new DAPEventRenameCollection(this, dsf);

            EventGetCollectionNameList = new DAPEventGetCollectionNameList(dsf);

            EventDeleteCollection = new DAPEventDeleteCollection(this, dsf);

            EventAddFolderCollection = new DAPEventAddFolderCollection(dsf);

            EventAddFolderCollectionToPath = new DAPEventAddFolderCollectionToPath(dsf);

            EventAddFilesCollection = new DAPEventAddFilesCollection(dsf);

            EventAddFileCollection = new DAPEventAddFileCollection(dsf);

            EventCollectionSelected = new DAPEventCollectionSelected(this, dsf);

            EventCountCollectionItem = new DAPEventRequestNotify<string>();

            // This is the one event object that `Dispose` disposes and clears.
            EventContextMenuModeChanged = new DAPEventContextMenuModeChanged(this, dsf);

            EventTetherModeStart = new DAPEventRequestNotifyWithResult<string, bool>();

            EventContextMenuModeChecked = new DAPEventRequestNotify<DAPLayoutMode>();

            EventContextMenuControlPanelVisibleChanged = new DAPEventContextMenuControlPanelVisibleChanged(this);

            EventContextMenuPaneChecked = new DAPEventContextMenuPaneChecked(this);

            EventContextMenuGetPaneVisible = new DAPEventRequestNotifyWithResult<string, bool>();

            EventContextMenuLayoutChanged = new DAPEventRequestNotify<DAPLayoutType>();

            EventContextMenuThumbnailBarViewDefaultChecked = new DAPEventContextMenuThumbnailBarViewDefaultChecked(this);

            EventGetThumbnailDrawType = new DAPEventRequestNotifyWithResult<DAPThumbnailDrawType>();

            EventContextMenuPaneHideChanged = new DAPEventRequestNotify<string>();

            EventContextMenuControlPanelVisibleChecked = new DAPEventRequestNotify<DAPControlPanelType, bool>();

            EventContextMenuGetControlPanelVisible = new DAPEventRequestNotifyWithResult<DAPControlPanelType, bool>();

            EventChangeRawAndJpgStackFilter = new DAPEventRequestNotify<bool>();

            EventChangeFileBreakStackFilter = new DAPEventRequestNotify<bool>();

            EventFilterChanged = new DAPEventRequestNotify<bool, bool>();

            EventFilterChangedEx = new DAPEventRequestNotify<bool, bool>();

            EventContextMenuFilterChanged = new DAPEventRequestNotify<bool>();

            EventContextMenuFilterPopup = new DAPEventRequestNotify();

            EventSortKeyChanged = new DAPEventRequestNotify<int, bool>();

            EventContextMenuSortKeyChecked = new DAPEventRequestNotify<int>();

            EventSortOrderChanged = new DAPEventRequestNotify<bool, bool>();

            EventContextMenuSortOrderChecked = new DAPEventRequestNotify<bool>();

            EventContextMenuThumbnailFrameChecked = new DAPEventRequestNotify<DAPThumbnailDrawType, bool>();

            EventContextMenuThumbnailAFFrameChanged = new DAPEventRequestNotify<bool>();

            EventContextMenuRefresh = new DAPEventRequestNotify();

            EventContextMenuFocusChangedInSecondWindow = new DAPEventRequestNotify<bool>();

            EventContextMenuShowImageInfoWindow = new DAPEventRequestNotify<bool>();

            //Recipe
            EventCopyRecipe = new DAPEventCopyRecipe(this);

            EventCopyRecipeToFile = new DAPEventCopyRecipeToFile(this);

            EventPasteRecipe = new DAPEventPasteRecipe(this);

            EventPasteRecipeFromFile = new DAPEventPasteRecipeFromFile(this);

            EventPasteRecipeFromToolPaletteTab = new DAPEventPasteRecipeFromToolPaletteTab(this, dsf);

            EventCanPasteRecipeFromToolPaletteTab = new DAPEventCanPasteRecipeFromToolPaletteTab(dsf);

            // Removing items from a collection needs both this controller and `dsf`.
            EventRemoveAllItemsFromCollection = new DAPEventRemoveAllItemsFromCollection(this, dsf);

            EventRemoveSelectedItemFromCollection = new DAPEventRemoveSelectedItemFromCollection(this, dsf);

            EventChangeSelectedFolderNode = new DAPEventRequestNotify<TreeNode>();

            EventForceSelectNode = new DAPEventRequestNotify<TreeNode, bool>();

            EventGetFolderNode = new DAPEventGetFolderNode(dsf);

            EventChangeNavigatorSize = new DAPEventChangeNavigatorSize(this);
            EventChangePreviewImagePinCandidate = new DAPEventChangePreviewImagePinCandidate(this);
            EventIsPinImageFocusChanged = new DAPEventRequestNotify<bool>();
            EventChangeIsPinImageFocusRefresh = new DAPEventRequestNotify<bool>();

            EventTetherSetTetherFolderAndSessionFolder = new DAPEventRequestNotify<string, string>();

            // The tether command event is built on `dsf`. Received data and wake-up notifications
            // arrive through the `dsf` tether manager handlers wired in `AddNotifyEventHadler`.
            EventTetherSendCommand = new DAPEventTetherSendCommand(dsf);

            EventTetherDataReceived = new DAPEventRequestNotify<object, DSFTetherEventArgs>();

            EventTetherWakeUp = new DAPEventRequestNotify();

            EventClickWBRGBGammaModeChanged = new DAPEventRequestNotify<DSFClickType>();

            EventGetClickWhiteBalanceRGBGammaMode = new DAPEventRequestNotifyWithResult<DSFClickType>();

            EventSetClickWhiteBalanceRGBGamma = new DAPEventRequestNotify<DSFClickType, DSFProcessObject, Point, bool, bool>();

            // The tool-launch events below receive both this controller and `dsf`, except the
            // Photoshop and movie-convert launchers, which take only this controller.
            EventExecuteRenameTool = new DAPEventExecuteRenameTool(this, dsf);

            EventGetImageBarInfo = new DAPEventRequestNotifyWithResult<DAPImageBarInfo>();
            EventSetImageBarInfo = new DAPEventRequestNotify<DAPImageBarInfo>();

            EventExecutePhotoshop = new DAPEventExecutePhotoshop(this);

            EventExecuteMovieConvert = new DAPEventExecuteMovieConvert(this);

            EventExecuteExpTool = new DAPEventExecuteExpTool(this, dsf);

            EventExecuteHDRTool = new DAPEventExecuteHDRTool(this, dsf);
            EventExecuteHDRPQTool = new DAPEventExecuteHDRPQTool(this, dsf);

            EventExecuteDPRAWTool = new DAPEventExecuteDPRAWTool(this, dsf);

            EventExecuteRAWBurstModeTool = new DAPEventExecuteRAWBurstModeTool(this, dsf);

            EventExecuteFocusStackingBatch = new DAPEventExecuteFocusStackingBatch(this, dsf);

            EventExecuteFocusStackingTool = new DAPEventExecuteFocusStackingTool(this, dsf);

            EventExecuteRawMovieTool = new DAPEventExecuteRawMovieTool(this, dsf);

            EventExecuteExtensionDLTool = new DAPEventExecuteExtensionDLTool(this, dsf);

            EventChangeImageBackgroundColor = new DAPEventRequestNotify<Color>();

            EventChangeFitZoom = new DAPEventRequestNotify<bool>();

            EventChangePreviewImageSelectPreviewMode = new DAPEventRequestNotify<DAPSelectPreviewMode>();

            EventRenameCompleted = new DAPEventRequestNotify();

            EventGetPreviewLayout = new DAPEventRequestNotifyWithResult<DAPPreviewLayoutType>();

            EventShowCropAreaCenter = new DAPEventRequestNotify();

            EventChangeCropRotateCircularInfo = new DAPEventRequestNotify<bool, JalletorCircularInfo>();

            EventSetCropRotateCircularInfo = new DAPEventRequestNotify<JalletorCircularInfo>();

            EventGetFullImageSize = new DAPEventRequestNotifyWithResult<Size>();

            EventChangeSinglePreviewWindowCount = new DAPEventRequestNotify<int>();

            EventPaletteOrderChanged = new DAPEventRequestNotify<DAPPalette[]>();

            EventChangeViewFocusOrClipBoardData = new DAPEventChangeViewFocusOrClipBoardData();

            EventPreviewSetupCompleted = new DAPEventRequestNotify();

            EventUpdateSecoundWindowCount = new DAPEventRequestNotify<int>();

            EventGetPreviewSpecialMode = new DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode>();

            EventSinglePreviewShown = new DAPEventRequestNotify<DAPPreviewSpecialMode>();

            // The change-notify register and receive events are built on `dsf`, as are the cache
            // and collection-count events that follow.
            EventRegisterChangeNotify = new DAPEventRegisterChangeNotify(dsf);
            
            EventReceiveChangeNotify = new DAPEventReceiveChangeNotify(dsf);

            EventSetPropertyDataOrientation = new DAPEventSetPropertyDataOrientation(this);
            EventSaveOverwriteComplete = new DAPEventRequestNotify<DSFImage>();

            EventReleaseImageCache = new DAPEventReleaseImageCache(dsf);

            EventGetCacheFileSize = new DAPEventGetCacheFileSize(dsf);

            EventGetCollectionFileCount = new DAPEventGetCollectionFileCount(dsf);

            EventTetherSetHandle = new DAPEventTetherSetHandle(dsf);

            EventGetLensDownloadID = new DAPEventGetLensDownloadID(dsf);

            // The color profile change notification carries a flag, a soft-proof mode and two
            // strings. `EventSetColorProfileInfo` is the request `Initialize` uses to push the
            // saved settings.
            EventColorProfileChanged = new DAPEventRequestNotify<bool, DAPSoftProofMode, string, string>();
            EventSetColorProfileInfo = new DAPEventSetColorProfileInfo(this, dsf);

            EventGetThumbnailFolderPath = new DAPEventGetThumbnailFolderPath(dsf);

            EventSaveAs = new DAPEventSaveAs(this);

            EventGetSelectedFolderNode = new DAPEventGetSelectedFolderNode(dsf);

            EventChangeActivePreviewWindow = new DAPEventRequestNotify<ulong>();
            EventShowPreviewImageForWindow = new DAPEventRequestNotify<ulong, Point?, DAPImageView>();

            EventGetSelectedSpecialMode = new DAPEventRequestNotifyWithResult<DAPPreviewSpecialMode>();
            EventCanCopyToolPaletteRecipe = new DAPEventRequestNotifyWithResult<bool>();
            EventCopyToolPaletteRecipe = new DAPEventRequestNotify();
            EventCanPasteToolPaletteRecipe = new DAPEventRequestNotifyWithResult<bool>();
            EventPasteToolPaletteRecipe = new DAPEventRequestNotify();
            EventPreviewProcessDisposed = new DAPEventRequestNotify();
            EventMultiPreviewClosed = new DAPEventRequestNotify();
            EventClosePreviewWindow = new DAPEventRequestNotify();
            EventGetSelectedThumbnailListWithoutMovie = new DAPEventRequestNotifyWithResult<DSFImage[]>();
            EventGetPreviewImageForWindow = new DAPEventRequestNotifyWithResult<DSFImage>();
            // The apply-target and save-target lookups receive this controller, so they can use
            // its focus and selection state.
            EventGetApplyTargetImage = new DAPEventGetApplyTargetImage(this);
            EventGetApplyTargetImageList = new DAPEventGetApplyTargetImageList(this);

            EventGetSaveTargetImage = new DAPEventGetSaveTargetImage(this);
            EventGetSaveTargetImageList = new DAPEventGetSaveTargetImageList(this);

            EventDeleteSelectedBookmarkNode = new DAPEventRequestNotify();

            EventContextMenuThumbnailControlPanelVisibleChecked = new DAPEventRequestNotify();

            EventContextMenuPreviewControlPanelVisibleChecked = new DAPEventRequestNotify();

            #region Property
            // The property getters and setters below are plain generic events.
            // `EventGetCollectionCount`, `EventRefreshMWare`, `EventStopThumbnailProcessing` and
            // the file operation events among them are the exceptions, built on `dsf` or this
            // controller.
            EventGetAFFrameFocusOnly = new DAPEventRequestNotifyWithResult<bool>();
            EventChangePaletteShowHide = new DAPEventRequestNotify<string, bool>();
            EventChangePaletteDockingFloating = new DAPEventRequestNotify<string>();
            EventGetPreviewControlPanelVisible = new DAPEventRequestNotifyWithResult<bool>();
            EventSetPreviewControlPanelVisible = new DAPEventRequestNotify<bool, bool>();
            EventGetAFFrameVisible = new DAPEventRequestNotifyWithResult<bool>();
            EventSetWarningHighlightShadowVisible = new DAPEventRequestNotify<bool>();
            EventGetWarningHighlightShadowVisible = new DAPEventRequestNotifyWithResult<bool>();
            EventGetPreviewPropertyVisible = new DAPEventRequestNotifyWithResult<bool>();
            EventSetGridVisible = new DAPEventRequestNotify<bool>();
            EventSetGridInterval = new DAPEventRequestNotify<int>();
            EventSetAFFrameVisible = new DAPEventRequestNotify<bool, bool>();
            EventSetAFFrameFocusOnly = new DAPEventRequestNotify<bool>();
            EventSetPreviewPropertyVisible = new DAPEventRequestNotify<bool>();
            EventGetPreviewPropertyType = new DAPEventRequestNotifyWithResult<DAPPreviewPropertyType>();
            EventGetPreviewPropertyRecipe = new DAPEventRequestNotifyWithResult<string>();
            EventGetPreviewPropertyExif = new DAPEventRequestNotifyWithResult<string>();
            EventSetPreviewPropertyInfo = new DAPEventRequestNotify<DAPPreviewPropertyType, string, string, bool>();
            EventSetPreviewPropertyHDRIcon = new DAPEventRequestNotify();
            EventSetFocusedIndex = new DAPEventRequestNotify<ulong>();
            EventUpdateUpdateCanHDRImageDisplay = new DAPEventRequestNotify<ulong>();
            EventUpdateUpdateCanHDRImageDisplayAllPreviewWindow = new DAPEventRequestNotify();
            EventCropRotateMenuItemClearCropInfo = new DAPEventRequestNotify<bool>();
            EventCropRotateMenuItemRevertCropInfo = new DAPEventRequestNotify();
            EventGetCropRotateRevertPropIDs = new DAPEventRequestNotifyWithResult<uint[]>();
            EventUpdateCollectionList = new DAPEventRequestNotify<string>();
            EventChangeSelectedCollection = new DAPEventRequestNotify<string>();
            EventDeleteSelectedCollection = new DAPEventRequestNotify<string>();
            EventGetSelectedCollectionName = new DAPEventRequestNotifyWithResult<string>();
            EventSelectCollectionChanged = new DAPEventRequestNotify<string>();
            EventFloatingPaletteWindowShowHideChanged = new DAPEventRequestNotify<string, bool>();
            EventUpdatePreviewWindowCount = new DAPEventRequestNotify();
            EventGetPreviewImageSingleType = new DAPEventRequestNotifyWithResult<DAPPreviewSingleType>();
            EventGetPreviewImageCompareType = new DAPEventRequestNotifyWithResult<DAPPreviewCompareType>();
            EventGetPreviewImagePinCandidateType = new DAPEventRequestNotifyWithResult<DAPPreviewPinCandidateType>();
            EventGetPreviewImageSelectPreviewMode = new DAPEventRequestNotifyWithResult<DAPSelectPreviewMode>();
            EventChangeMultiPreviewMenuList = new DAPEventRequestNotify<DAPContextMenu[], bool>();
            EventShowFocusPreviewImageStateEnabled = new DAPEventRequestNotify<string>();
            EventGetShowFocusPreviewImageState = new DAPEventRequestNotifyWithResult<DAPImageView, bool>();
            EventGetImageViewThumbnailID = new DAPEventRequestNotifyWithResult<DAPImageView, ulong>();
            EventGetPreviewRegistryScale = new DAPEventRequestNotifyWithResult<float>();
            EventGetSelectedBookmarkPath = new DAPEventRequestNotifyWithResult<string>();
            EventCanMoveFileOrFolder = new DAPEventRequestNotifyWithResult<string[], string, bool>();
            EventGetCollectionCount = new DAPEventGetCollectionCount(this, dsf);
            EventUpdateUndoRedoState = new DAPEventRequestNotify<DSFImage>();
            EventGetSmallWindowModeState = new DAPEventRequestNotifyWithResult<bool>();
            EventRefreshMWare = new DAPEventRefreshMWare(dsf);
            EventStopThumbnailProcessing= new DAPEventStopThumbnailProcessing(this, dsf);
            EventRightPaneEnableChanged = new DAPEventRequestNotify<bool>();
            EventPreviewLayoutChanged = new DAPEventRequestNotify();
            EventCanCopyStampUndo = new DAPEventRequestNotifyWithResult<bool>();
            EventCanCopyStampRedo = new DAPEventRequestNotifyWithResult<bool>();
            EventGetCopyStampCapability = new DAPEventRequestNotify();
            EventCropRotateIsUserCrop = new DAPEventRequestNotifyWithResult<bool>();
            EventGetThumbnailListWithoutMovie = new DAPEventRequestNotifyWithResult<DSFImage[]>();
            EventEnumSelectedThumbnailList = new DAPEventEnumSelectedThumbnailList(dsf);
            EventGetPreviewRegistryScaleForQct = new DAPEventRequestNotifyWithResult<float>();
            EventChangeVisibleFloatingWindow = new DAPEventRequestNotify<bool>();
            EventClipBoardDataIsRecipe = new DAPEventRequestNotify<bool>();
            EventChangeThumbnailLayout = new DAPEventRequestNotify<DAPLayoutType>();
            EventBringBackFocusView = new DAPEventRequestNotify();
            EventChangeVisibleScrollBar = new DAPEventRequestNotify<bool>();
            EventFullScreenChanged = new DAPEventRequestNotify<bool>();
            EventPartAdjuntmentCaution = new DAPEventRequestNotify();
            EventUpdateVisibleHDRView = new DAPEventRequestNotify<bool>();
            EventUpdateVisibleHDRIcon = new DAPEventRequestNotify<bool>();
            EventExecutePrint = new DAPEventExecutePrint(this, dsf);
            EventNeedNavigatorFrame = new DAPEventRequestNotifyWithResult<bool>();
            EventRefreshBookmarkTree = new DAPEventRequestNotify();
            EventFolderViewIsSlectedTab = new DAPEventRequestNotifyWithResult<bool>();
            EventRenameFolder = new DAPEventRenameFolder(dsf);
            EventGetFolderContextMenu = new DAPEventGetFolderContextMenu(dsf);
            EventCanCreateFolder = new DAPEventCanCreateFolder(dsf);
            EventCanRename = new DAPEventCanRename(dsf);
            EventCanBookmark = new DAPEventCanBookmark(dsf);
            EventIsDriveNode = new DAPEventIsDriveNode(dsf);
            EventIsDesktopNode = new DAPEventIsDesktopNode(dsf);
            EventSetWindowTitle = new DAPEventRequestNotify<TreeNode>();
            EventGetQuickCheckPaletteRatio = new DAPEventRequestNotifyWithResult<float>();
            EventIsTetherStarted = new DAPEventIsTetherStarted(dsf);
            EventSetThumbnailViewFocus = new DAPEventRequestNotifyWithResult<bool>();
            EventBookmarkViewFocused = new DAPEventRequestNotify<bool>();
            EventRefreshThumbnail = new DAPEventRequestNotify();
            EventGetFocusThumbnailAfterDeleted = new DAPEventRequestNotifyWithResult<List<DSFImage>, DSFImage>();
            // The copy, move, rename and recycle events receive both this controller and `dsf`.
            EventCopyFiles = new DAPEventCopyFiles(this, dsf);
            EventMoveFiles = new DAPEventMoveFiles(this, dsf);
            EventRenameFiles = new DAPEventRenameFiles(this, dsf);
            EventShowRenameFileDialog = new DAPEventRequestNotify();
            EventCanRenameFile = new DAPEventRequestNotifyWithResult<bool>();
            EventSetImageFocus = new DAPEventRequestNotify();
            EventRecycleFiles = new DAPEventRecycleFiles(this, dsf);
            EventStackDraggingUndo = new DAPEventRequestNotify();
            EventInitCropRotateInfo = new DAPEventRequestNotify();
            EventUpdateNavigatorFrame = new DAPEventRequestNotify();
            EventSetSystemMonitorProfile = new DAPEventSetSystemMonitorProfile(dsf);
            EventChangeSystemMonitorProfile = new DAPEventChangeSystemMonitorProfile();
            EventGetSyncPreviewImageScale = new DAPEventRequestNotifyWithResult<ulong, float>();
            EventImageInfoWindowCopy = new DAPEventRequestNotify();
            EventImageInfoWindowSelectAll = new DAPEventRequestNotify();

            // The movie view registration and callback events are plain generic events.
            // `InitMovieController` forwards the movie controller's callbacks into
            // `EventMovieCallBack`.
            EventRegisterMovieView = new DAPEventRequestNotify<DAPMovieView, DAPMovieBarView, DAPContextMenu[], DAPWindowType>();
            EventDeregisterMovieView = new DAPEventRequestNotify<DAPMovieView>();
            EventMovieCallBack = new DAPEventRequestNotify<VPPEvent, uint, int>();
            EventPreviewWindowSettingUpdate = new DAPEventRequestNotify();

            EventGetCollectionType = new DAPEventGetCollectionType(dsf);
            EventGetCollectionNameForType = new DAPEventGetCollectionNameForType(dsf);

            #endregion Property

            #region Cloud

            // The cloud request events exist from construction, before `Initialize` builds the
            // cloud controller with this controller.
            EventCloudDevelopSelectedImages = new DAPEventRequestNotify();
            EventCloudDevelopFiles = new DAPEventRequestNotify<string[]>();
            EventCloudDevelopCancel = new DAPEventRequestNotify<string[]>();

            EventCloudLogin = new DAPEventRequestNotify();
            EventCloudLogoff = new DAPEventRequestNotify();

            EventCloudInstall = new DAPEventRequestNotify();
            EventCloudUninstall = new DAPEventRequestNotify();

            EventCloudIsSupportedOS = new DAPEventRequestNotifyWithResult<bool>();

            EventCloudWasDccInstalled = new DAPEventRequestNotifyWithResult<bool>();

            EventCloudCanUseDcc = new DAPEventRequestNotifyWithResult<bool>();

            EventCloudGetAvailable = new DAPEventRequestNotifyWithResult<(int, int, int)>();

            EventCloudGetLastUpdatedDateTime = new DAPEventRequestNotifyWithResult<string>();

            EventCloudIsLoggedIn = new DAPEventRequestNotifyWithResult<bool>();

            EventCloudGetProcessingState = new DAPEventRequestNotifyWithResult<string, DCFDccStateManager.State>();

            EventCloudGetCloudBoxPath = new DAPEventRequestNotifyWithResult<string>();

            #endregion

            #region Tool

            // The plug-in events are likewise created before `Initialize`, which builds the
            // plug-in controller with this controller.
            EventCanUseSystemPlugIns = new DAPEventRequestNotifyWithResult<bool>();

            EventUpdatePlugInMenuItems = new DAPEventRequestNotify<ToolStripMenuItem>();

            EventGetSystemPlugIns = new DAPEventRequestNotifyWithResult<DCFPlugIn[]>();

            EventGetUserPlugIns = new DAPEventRequestNotifyWithResult<DCFPlugIn[]>();

            EventLaunchPlugIn = new DAPEventRequestNotify<DCFPlugIn>();

            EventShowPlugInSettings = new DAPEventRequestNotify();

            EventAddUserPlugIn = new DAPEventRequestNotifyWithResult<string, string, DCFPlugIn>();

            EventRemoveUserPlugIn = new DAPEventRequestNotifyWithResult<DCFPlugIn, bool>();

            #endregion Tool

            EventApplyFolderChanging = new DAPEventRequestNotify<bool>();

            EventApplyToolbarSettings = new DAPEventRequestNotify();

            EventDownLoadExtensionDLTool = new DAPEventRequestNotify();
        }
        #endregion
        #region Properties
        #endregion
        #region Methods
        /// <summary>
        /// Execute processing of initialize class
        /// </summary>
        public void Initialize()
        {
            // `dsf` is started first, because every later step goes through objects built on it.
            dsf.Initialize();

            // Auto-save, movie playback, the thumbnail context menu and the VPP kit flag are set
            // up only for the main application instance.
            if (IsMainApp)
            {
                DAPAutoSaveController.Instance.Initialize(this);
                InitMovieController();
                previewController.CreateThumbnailContextMenu();
                IsLoadVppKit = VPPKit.Instance.IsLoadVppKit;
            }

            // Sets up multicore JIT profiling: the profile root must be set before `StartProfile`,
            // which records the JIT profile file under the application data folder and replays it
            // on later runs.
            ProfileOptimization.SetProfileRoot(Path.Combine(DSFUtility.GetJALLETOR4DataFolderPath(), JALLETORConst.ApplicationDataFolder));
            ProfileOptimization.StartProfile("mcjit.profile");

            // Pushes the color management choices saved in `Settings.Default` to `dsf` through
            // `EventSetColorProfileInfo`. These are the preview profile, soft-proof flag and mode,
            // and the print and CMYK profile files.
            EventSetColorProfileInfo.Request(
                Selnevel.Jalletor.App.Utility.DAPColorProfileUtility.CreatePreviewColorProfileInfoFromCurrentSettings(), 
                Settings.Default.EnableSoftProof, Settings.Default.SoftProofMode,
                Settings.Default.SettingDlgPrintProfileFile, 
                Settings.Default.SettingDlgCMYKProfileFile);

            // A null saved filter setting leaves the filter info in `dsf` as it is. Any other
            // value is applied before lists are shown.
            if (Settings.Default.InfoFilterSetting != null)
            {
                EventSetFilterInfo.Request(Settings.Default.InfoFilterSetting);
            }

            EventSetSystemPropertyData.Request();
            // Subscribes to a static event. That keeps this controller reachable until `Terminate`
            // removes the handler.
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler(OnPowerModeChanged);

            IsLineMode = false;
            // Copies the default sort key and order from the saved settings into the image list
            // manager.
            SetDefaultSortKeyAndOrder();

            if (IsMainApp)
            {
                // `Create` may return null. Each handler raises this controller's own cloud
                // events. Changes in DCC use or login state also raise
                // `NotifyCloudAvailableUpdated`, so listeners to availability refresh in those
                // cases too.
                cloudController = DAPCloudController.Create(this);
                if (cloudController != null)
                {
                    cloudController.CanUseDccUpdated += (sender, e) =>
                    {
                        this.NotifyCloudCanUseDccUpdated();
                        this.NotifyCloudAvailableUpdated();
                    };
                    cloudController.IsLoggedInUpdated += (sender, e) =>
                    {
                        this.NotifyCloudIsLoggedInUpdated();
                        this.NotifyCloudAvailableUpdated();
                    };
                    cloudController.AvailableUpdated += (sender, e) =>
                    {
                        this.NotifyCloudAvailableUpdated();
                    };
                    cloudController.ProcessingStateUpdated += (sender, e) =>
                    {
                        this.NotifyCloudProcessingStateUpdated();
                    };
                }
            }

            if (IsMainApp)
            {
                // Creates the plug-in controller for the main application and turns its user
                // plug-in updates into `NotifyUserPlugInsUpdated`.
                plugInController = DAPPlugInController.Create(this);
                if (plugInController != null)
                {
                    plugInController.UserPlugInsUpdated += (sender, e) =>
                    {
                        this.NotifyUserPlugInsUpdated();
                    };
                }
            }

            int dbSurvey = 0;
            // Reads a system property as an `int`. The survey flag changes only when the read
            // reports success, so on failure `DAPCameraSurveyProgram` keeps its previous value.
            // Example: a successful read of 1 sets the flag true; a successful read of 0 sets it
            // false.
            uint err = EventGetSystemPropertyData.Request<int>(JalletorSystemPropertyID.JALLETOR_PROP_MOTION_PICTURE, out dbSurvey);
            if (err == DSFConst.DSF_ERROR_SUCCESS)
            {
                DAPCameraSurveyProgram.Instance.IsNeedsDuplicateXML = (dbSurvey != 0);
            }
        }

        /// <summary>
        /// Execute processing of terminate class
        /// </summary>
        public void Terminate()
        {
            // Power notifications are detached first, so no suspend or resume handler reaches
            // `dsf` while it shuts down.
            Microsoft.Win32.SystemEvents.PowerModeChanged -= OnPowerModeChanged;

            // Listeners hear of closing before any window closes or any subsystem stops.
            NotifyAppClosing();

            // Secondary windows and single preview windows are closed before the controllers they
            // use are terminated.
            DAPWindowUtility.CloseAllSecondWindow();
            DAPWindowUtility.CloseAllSinglePreviewWindow();

            // Auto-save and the movie controller are terminated whether or not this is the main
            // application, although `Initialize` starts them only for it.
            DAPAutoSaveController.Instance.Terminate();

            movieController.Terminate();


            // The cloud and plug-in controllers are disposed and cleared only if `Initialize`
            // created them.
            if (cloudController != null)
            {
                cloudController.Dispose();
                cloudController = null;
            }

            if (plugInController != null)
            {
                plugInController.Dispose();
                plugInController = null;
            }

            if (IsMainApp)
            {
                // Survey data is sent only by the main application, and before the survey program
                // is terminated.
                DAPCameraSurveyProgram.Instance.Send(false);
            }

            DAPCameraSurveyProgram.Instance.Terminate();

            // Runs last, after every component that was handed this controller or `dsf` has been
            // stopped.
            dsf.Terminate();
        }

        /// <summary>
        /// Add Notify
        /// </summary>
        private void AddNotifyEventHadler()
        {
            #region ImageList

            // Method-group delegates bind to the event objects that exist now. Assigning a new
            // object to one of these fields later would not rebind these handlers.
            dsf.ImageListManager.NotifyUpdateSortFilter += new Action(EventUpdateSortFilter.Request);

            dsf.ImageListManager.NotifyTooManyThumbnails += new Action<bool>(EventTooManyThumbnails.Request);

            // Incremental batches of enumerated thumbnails are appended to the mirror and
            // republished. In select-edit or quick-check mode, both the mirror and the listeners
            // are left untouched.
            dsf.ImageListManager.NotifyUpdateThumbnailList += new Action<List<DSFImage>>((list) =>
            {
                if ((DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode) == false)
                {
                    currentThumbnailList.AddRange(list);
                    // Listeners get a copy through `ToList`, so changing it does not change the
                    // `dsf` list. The public events start with empty handlers, so invoking them
                    // without a null check is valid when nobody has subscribed.
                    NotifyUpdateThumbnailList(list.ToList());
                }
            });

            // Passes the unsorted, unfiltered completed list to listeners, again skipped in
            // select-edit or quick-check mode, and without touching the mirror.
            dsf.ImageListManager.NotifyCompleteThumbnailListBeforeSortFilter += new Action<List<DSFImage>>((list) =>
            {
                if ((DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode) == false)
                {
                    NotifyCompleteThumbnailListBeforeSortFilter(list.ToList());
                }
            });
            // The mirror is rebuilt when not in select-edit or quick-check mode, or in those modes
            // when the folder did not change. Example: quick-check mode with `folderChanged` true
            // skips everything. Quick-check mode with `folderChanged` false replaces the mirror,
            // notifies listeners, closes stale preview windows and updates the count.
            dsf.ImageListManager.NotifyCompleteThumbnailList += new Action<List<DSFImage>, bool, bool>((list, isCustomSorted, folderChanged) =>
            {
                if (((DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode) == false) || !folderChanged)
                {
                    // `Clear` followed by `AddRange` keeps the mirror's object, so anyone holding
                    // `ThumbnailList` sees the new contents.
                    currentThumbnailList.Clear();
                    currentThumbnailList.AddRange(list);

                    NotifyCompleteThumbnailList(list.ToList(), isCustomSorted, folderChanged);

                    // Closes single preview windows whose images are no longer in the list, after
                    // listeners already have the new list.
                    ClosePreviewWindowNotFindFromImageList(list);

                    NotifyUpdateThumbnailCount();
                }
            });

            // In select-edit or quick-check mode, replacements apply only when they come from the
            // selected list; otherwise they always apply. `JALLETORUtility.ReplaceElement` takes
            // the mirror by `ref`, so it is able to assign a different list to the field.
            dsf.ImageListManager.NotifyReplaceThumbnail += new Action<List<Tuple<DSFImage, DSFImage>>, bool, bool>((list, focus, replaceThumbnailFromSelectedList) =>
            {
                if (DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode)
                {
                    if (replaceThumbnailFromSelectedList)
                    {
                        JALLETORUtility.ReplaceElement(ref currentThumbnailList, list);
                        NotifyReplaceThumbnail(list, focus);
                    }
                }
                else
                {
                    JALLETORUtility.ReplaceElement(ref currentThumbnailList, list);
                    NotifyReplaceThumbnail(list, focus);
                }
            });

            dsf.ImageListManager.NotifyAddThumbnailList += new Action<List<Indexed<DSFImage>>>((list) =>
            {
                // In select-edit or quick-check mode, the table view handles additions and the
                // mirror does not change.
                if (DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode)
                {
                    DAPLayoutManager.Instance.ThumbnailTableView.NotifyAddThumbnailListEx(list);
                }
                else
                {
                    // Each item is inserted at its `Index` in list order, so every index must be
                    // valid against the mirror as it grows. Example: mirror [A,B,C] with (1,X)
                    // then (3,Y) becomes [A,X,B,C], then [A,X,B,Y,C]. An index past the end throws
                    // `ArgumentOutOfRangeException`.
                    foreach (var item in list)
                    {
                        currentThumbnailList.Insert(item.Index, item.Data);
                    }

                    NotifyAddThumbnailList(list);
                }
                
                // The count is refreshed in every mode, including when only the table view was
                // told.
                NotifyUpdateThumbnailCount();
            });

            dsf.ImageListManager.NotifyDeleteThumbnailList += new Action<List<DSFImage>, bool, bool>((list, focusThumbnailDeleted, selectedThumbnailDeleted) =>
            {
                // Deleted images leave the mirror in every mode. `Remove` simply returns false for
                // an image that is not in the mirror.
                list.ForEach((i) => { currentThumbnailList.Remove(i); });

                // Reduces to this: notify the general listeners, unless in select-edit or
                // quick-check mode with no selected thumbnail deleted, in which case only the
                // table view hears of it. Example: in quick-check mode, deleting an unselected
                // image goes to `NotifyDeleteThumbnailListEx`. The same deletion outside those
                // modes raises `NotifyDeleteThumbnailList`.
                if (((!DAPLayoutManager.Instance.IsSelectEditMode && !DAPLayoutManager.Instance.IsQuickCheckMode)) || ((DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode) && selectedThumbnailDeleted))
                {
                    NotifyDeleteThumbnailList(list.ToList(), focusThumbnailDeleted);
                }
                else if (DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode)
                {
                    DAPLayoutManager.Instance.ThumbnailTableView.NotifyDeleteThumbnailListEx(list, focusThumbnailDeleted);
                }
                NotifyUpdateThumbnailCount();

                // Unlike the complete-list handler, this closes preview windows that show the
                // deleted images themselves.
                ClosePreviewWindowFindFromImageList(list);
            });

            dsf.ImageListManager.NotifyRenameCompleted += new Action(EventRenameCompleted.Request);

            // Outside select-edit and quick-check modes, the mirror is replaced by the sorted,
            // filtered list and listeners get a copy. Preview windows for images not in the new
            // list close in every mode.
            dsf.ImageListManager.NotifySortFilterThumbnailList += new Action<List<DSFImage>>((list) =>
            {
                if ((DAPLayoutManager.Instance.IsSelectEditMode || DAPLayoutManager.Instance.IsQuickCheckMode) == false)
                {
                    currentThumbnailList.Clear();
                    currentThumbnailList.AddRange(list);

                    NotifySortFilterThumbnailList(currentThumbnailList.ToList());
                    // This local shadows the `beforeThumbnailList` property and refers to the
                    // sorted full list in `dsf`, not to that property.
                    List<DSFImage> beforeThumbnailList = this.dsf.ImageListManager.SortedOriginalImageList;
                    // Clears `Focused` and `Selected` on every image in the sorted full list that
                    // the filter removed, so hidden images cannot stay focused or selected.
                    // `Contains` scans the mirror once for each image.
                    for (int i = 0; i < beforeThumbnailList.Count; i++)
                    {
                        if (this.currentThumbnailList.Contains(beforeThumbnailList[i]) == false)
                        {
                            beforeThumbnailList[i].Focused = false;
                            beforeThumbnailList[i].Selected = false;
                        }
                    }
                }
                ClosePreviewWindowNotFindFromImageList(list);
            });

            dsf.ImageListManager.NotifyClearThumnbnailList += new Action(() =>
            {
                // Listeners are told before the mirror is emptied. Afterwards, an enabled and
                // unlocked filter is reported through `EventFilterChanged` with the arguments
                // false and true.
                NotifyClearThumbnailList();
                currentThumbnailList.Clear();

                var info = EventGetFilterInfo.Request();
                if (info.Locked == false && info.Enable)
                {
                    EventFilterChanged.Request(false, true);
                }
            });

            dsf.ImageListManager.NotifyProgressDialog += new Action<BackgroundWorker>((worker) => { NotifyProgressDialog(worker); });

            dsf.ImageListManager.NotifyReadyImageThumbnail += new Action<DSFImage>((image) => { NotifyReadyImageThumbnail(image); });

            dsf.ImageListManager.NotifyPropertyChangedThumbnail += new Action<ulong>((tid) =>
            {
                // `dsf` reports only a thumbnail ID. It is mapped to the image in the mirror,
                // skipping null entries, and nothing is raised when the image is not in the
                // mirror, for instance when it has been filtered out.
                DSFImage item = currentThumbnailList.Find((i) => { return i != null && i.ThumbnailID == tid; });
                if (item != null)
                {
                    NotifyPropertyChangedThumbnail(item);
                }
                
            });

            dsf.ImageListManager.NotifyImageChangedThumbnail += new Action<ulong>((tid) =>
            {
                // Uses the same ID-to-image lookup as the property-changed handler, so an
                // image-changed report for an image missing from the mirror is dropped.
                DSFImage item = currentThumbnailList.Find((i) => { return i != null && i.ThumbnailID == tid; });
                if (item != null)
                {
                    NotifyImageChangedThumbnail(item);
                }
            });

            // Passes the ID on without a lookup. `InitMovieController` adds a handler to this
            // event that searches `thumbnailList`.
            dsf.ImageListManager.NotifyReadyPropertyThumbnail += new Action<ulong>((tid) => { NotifyReadyPropertyThumbnail(tid); });

            #endregion ImageList

            #region Collection
            // Forwards the collection count from the collection manager in `dsf` to this
            // controller's event unchanged.
            dsf.CollectionManager.NotifyCollectionCountChanged += new Action<int>((count) => { NotifyCollectionCountChanged(count); });
            // A collection chosen in the collection view or a menu is shown, and the menus' check
            // marks follow it.
            EventChangeSelectedCollection.Notify += (name) => { EventCollectionSelected.Request(name); EventSelectCollectionChanged.Request(name); };
            // Deleting the collection being shown leaves an empty list.
            EventDeleteSelectedCollection.Notify += (name) =>
            {
                // Works out whether the deleted collection is the one on screen before deleting
                // it, by comparing its name with the thumbnail folder path. The shown list is
                // reset through `EventChangeSelectedCollection` with a null name only when the
                // delete request reports success.
                bool isShown = IsCollectionSelected && EventGetThumbnailFolderPath.Request() == name;
                if (EventDeleteCollection.Request(name) && isShown) { EventChangeSelectedCollection.Request(null); }
            };
            #endregion
            #region Tether

            // Tether data and wake-up notifications from `dsf` are turned into requests on the
            // tether event objects for views to handle.
            dsf.TetherManager.NotifyDataReceived += new Action<object, DSFTetherEventArgs>((sender, e) => { EventTetherDataReceived.Request(sender, e); });

            dsf.TetherManager.NotifyWakeUp += new Action(EventTetherWakeUp.Request);

            #endregion
            #region ImageListManager

            // Histogram and raw gamma readiness are passed from the image list manager to this
            // controller's events with the same image.
            dsf.ImageListManager.NotifyReadyYRGBHistogram += new Action<DSFImage>((image) => { NotifyReadyYRGBHistogram(image); });
            dsf.ImageListManager.NotifyReadyRawGamma += new Action<DSFImage>((image) => { NotifyReadyRawGamma(image); });
            dsf.ImageListManager.NotifyReadyRawHistogram += new Action<DSFImage>((image) => { NotifyReadyRawHistogram(image); });

            #endregion
            // File operations started and ended through these events are always registered with
            // `dsf` as copy operations. The start passes zero for its two numeric arguments, and
            // the end passes on the cancel flag.
            EventStartFileOperation.Notify += () => { dsf.ImageListManager.StartFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_COPY, 0, 0); };

            EventEndFileOperation.Notify += (canceled) => { dsf.ImageListManager.EndFileOperation(JalletorFileOperation.JALLETOR_FILE_OPERATION_COPY, canceled); };
        }

        /// <summary>
        /// Changed thumbnail list order when drag and drop
        /// </summary>
        /// <param name="thumbnailIDList"></param>
        public void UpdateThumbnailListOrder(ulong[] thumbnailIDList)
        {
            // Reorders the mirror to match the dropped ID order, using the `UpdateListOrder`
            // extension with an ID comparison. The field then holds whatever list that call
            // returns.
            currentThumbnailList = currentThumbnailList.UpdateListOrder(thumbnailIDList, (i, id) => { return i.ThumbnailID == id; });
        }

        /// <summary>
        /// Checks clip board.
        /// </summary>
        /// <returns>Flag. <c>false</c> if not copied</returns>
        public bool CheckClipBoard()
        {
            // Looks for data in the application's recipe clipboard format only. Clipboard access
            // in Windows Forms needs an STA thread.
            if (Clipboard.GetData(JALLETORConst.RecipeDataFormat) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// close single preview window not find from imagelist
        /// </summary>
        private void ClosePreviewWindowNotFindFromImageList(List<DSFImage> list)
        {
            // A null list closes nothing. An empty list closes every single preview window, since
            // no ID can match.
            if (list == null)
            {
                return;
            }
            List<DAPPreviewWindow> previewWindowList = DAPLayoutManager.Instance.AllSinglePreviewWindowList;
            // Walking backwards means that if closing a window removes it from the shared list,
            // the entries not yet visited keep their indices. The lambda captures `i`, but it runs
            // inside `Exists` before `i` changes.
            for (int i = previewWindowList.Count - 1; i >= 0; i--)
            {
                if (previewWindowList[i] != null)
                {
                    // A window closes when no non-null image in the list has its thumbnail ID.
                    // Example: windows for IDs 3 and 7 with a list holding only ID 3 close only
                    // the window for 7.
                    if (list.Exists(t => t != null && t.ThumbnailID == previewWindowList[i].ThumbnailID) == false)
                    {
                        previewWindowList[i].Close();
                    }
                }
            }
        }

        /// <summary>
        /// close single preview window find from imagelist
        /// </summary>
        private void ClosePreviewWindowFindFromImageList(List<DSFImage> list)
        {
            if (list == null)
            {
                return;
            }
            List<DAPPreviewWindow> previewWindowList = DAPLayoutManager.Instance.AllSinglePreviewWindowList;
            for (int i = previewWindowList.Count - 1; i >= 0; i--)
            {
                if (previewWindowList[i] != null)
                {
                    // Uses the opposite test to `ClosePreviewWindowNotFindFromImageList`: windows
                    // whose ID is in the list close, and all the others stay open.
                    if (list.Exists(t => t != null && t.ThumbnailID == previewWindowList[i].ThumbnailID))
                    {
                        previewWindowList[i].Close();
                    }
                }
            }
        }


        /// <summary>
        /// Stops enum thumbnail.
        /// </summary>
        /// <returns>dsf's return val</returns>
        public uint StopEnumThumbnail()
        {
            // Both enumeration controls return the `dsf` status code unchanged, leaving callers to
            // compare it with `DSFConst` values.
            return dsf.ImageListManager.StopEnumThumbnail();
        }

        /// <summary>
        /// Resumes enum thumbnai.
        /// </summary>
        /// <returns>dsf's return val</returns>
        public uint ResumeEnumThumbnai()
        {
            return dsf.ImageListManager.ResumeEnumThumbnai();
        }


        /// <summary>
        /// Called when batch is started.
        /// </summary>
        /// <param name="path">The file path.</param>
        public void OnBatchStarted(string path)
        {
            Console.WriteLine(path + "<<start>>");
        }

        /// <summary>
        /// Called when batch is ended.
        /// </summary>
        /// <param name="path">The file path.</param>
        public void OnBatchEnded(string path)
        {
            Console.WriteLine(path + "<<end>>");
        }

        /// <summary>
        /// Called when update recipe.
        /// </summary>
        /// <param name="path">The file path.</param>
        public void OnRecipeUpdated(string path)
        {
            Console.WriteLine(path + "<<RecipeUpdated>>");
        }

        /// <summary>
        /// Called when suspend and restore
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">PowerModeChangedEventArgs</param>
        private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            // Only `Suspend` and `Resume` are handled; other power modes do nothing. GPU
            // acceleration is released before the system sleeps and requested again on resume.
            if (PowerModes.Suspend == e.Mode)
            {
                dsf.Dsf.SuspendGPUAcceleration();
            }
            else if (PowerModes.Resume == e.Mode)
            {
                dsf.Dsf.ResumeGPUAcceleration();
            }
        }

        /// <summary>
        /// Gets Thumnbnail Focus Index.
        /// </summary>
        /// <returns>Focus Index.</returns>
        public uint GetFocusIndex()
        {
            // Returns the index held by thumbnail processing in `dsf`, as a `uint`.
            return dsf.ImageListManager.ThumbnailProcessFocusIndex;
        }

        public int GetFocusIndex(DSFImage image)
        {
            // Unlike the other overload, this asks the thumbnail view for the position of the
            // given image and returns an `int`.
            return DAPLayoutManager.Instance.ThumbnailView.GetThumbnailListFindIndex(image);
        }

        /// <summary>
        /// Sets Thumnbnail Focus Index.
        /// </summary>
        public void SetFocusIndex(uint index)
        {
            // Writes straight to the image list manager. Nothing here checks the index against the
            // list length.
            dsf.ImageListManager.ThumbnailProcessFocusIndex = index;
        }

        /// <summary>
        /// Sets thumbnail was sorted by which sortKey and SortOrder.
        /// </summary>
        public void SetDefaultSortKeyAndOrder()
        {
            // The default key index and the ascending flag come from the settings dialog values.
            // `Initialize` calls this, and it can be called again after settings change.
            dsf.ImageListManager.defaultSortKey = Settings.Default.SettingDlgDefaultSortKeyIndex;
            dsf.ImageListManager.defaultSortOrder = Settings.Default.SettingDlgDefaultSortOrderAscend;
        }

        /// <summary>
        /// Tells that thumbnail is dragging or not.
        /// </summary>
        /// <param name="flag">dragging flag</param>
        public void IsThumbnailDrag(bool flag)
        {
            // Passes the drag state to the image list manager as a method call, not as a property
            // assignment.
            dsf.ImageListManager.IsThumbnailDragFlag(flag);
        }

        /// <summary>
        /// This func provides getting/setting process for break-stack file
        /// </summary>
        /// <param name="flag">If user select FileBreakStack on the "View" menu, flag is true
        /// If user unselect FileBreakStack on the "View" menu, flag is false </param>
        public void IsFileBreakStack(bool flag)
        {
            dsf.ImageListManager.IsFileBreakStack = flag;
        }

        /// <summary>
        /// This func provides getting/setting process for break-stack file
        /// </summary>
        /// <returns>If user select FileBreakStack on the "View" menu, flag is true
        /// If user unselect FileBreakStack on the "View" menu, flag is false </returns>
        public bool GetFileBreakStack()
        {
            return dsf.ImageListManager.IsFileBreakStack;
        }

        #endregion

        #region Info Download

        public uint OutputCIPFromDLData(string srcFilePath, string developedFilePath, string dstFilePath)
        {
            // The info-download wrappers call straight into `dsf.Dsf` and return its status code.
            return dsf.Dsf.OutputCIPFromDLData(srcFilePath, developedFilePath, dstFilePath);
        }

        public uint SetupCIPFile(string filePath)
        {
            return dsf.Dsf.SetupCIPFile(filePath);
        }

        #endregion

        #region Movie

        /// <summary>
        /// Initializes the movie controller.
        /// </summary>
        private void InitMovieController()
        {
            uint debugLogMask = 0;
            // Each value below is copied onto the movie controller before
            // `movieController.Initialize` runs, so it starts with the saved state.
            EventGetSystemPropertyData.Request<uint>(JalletorSystemPropertyID.JALLETOR_PROP_UIP_APP, out debugLogMask);
            movieController.DebugLogMask = debugLogMask;

            // The saved setting is an index into the combo box's color list, so an index outside
            // that list throws.
            movieController.BackgroundColor = DAPBackgroundColorComboBox.ColorList[Settings.Default.SettingDlgImageBGColor];

            // Sound
            movieController.SoundVolume = Settings.Default.MovieSoundVolume;

            // Mute
            movieController.IsMuted = Settings.Default.MovieSoundMute;

            // LUT
            movieController.IsUseViewingLUT = Settings.Default.MovieLUTEnabled;

            // View Assist
            movieController.ViewAssistMode = (DCFMovieController.ViewAssist)Settings.Default.MovieViewAssistMode;

            // HDR
            movieController.IsHDRDisplayEnabled = Settings.Default.SettingDlgHDRDisplay;
            // The HDR and SDR preview icons are taken from the application resources and handed to
            // the movie controller.
            movieController.HDRIcon = Resources.Pre_HDR_N;
            movieController.SDRIcon = Resources.Pre_HDR_warning_N;

            // HDR Icon
            movieController.IsHDRIconRequired = Settings.Default.HDRIconOnPreview;

            // Set IHL Module handle
            IntPtr ihlModuleHandle = IntPtr.Zero;
            // The native handle of the IHL module is fetched from the system properties in `dsf`
            // and handed over as an `IntPtr`.
            EventGetSystemPropertyData.Request<IntPtr>(JalletorSystemPropertyID.JALLETOR_PROP_UIP_IHL_HANDLE, out ihlModuleHandle);
            movieController.IHLModuleHandle = ihlModuleHandle;

            // When the movie controller reports a focus change, the current `FocusThumbnail` is
            // kept as `PreFocusedImage`.
            movieController.NotifyFocusedImageChangedToMainController += () =>
            {
                PreFocusedImage = FocusThumbnail;
            };

            // Movie callbacks are raised through `EventMovieCallBack` with the VPP event and both
            // parameters unchanged.
            movieController.NotifyCallbackToMainController += (vppEvent, wParam, lParam) =>
            {
                EventMovieCallBack.Request(vppEvent, wParam, lParam);
            };

            // Rotation applies to every selected thumbnail that the movie controller supports.
            // Each one is marked so the attribute-key orientation is not loaded over the user's
            // choice later.
            movieController.NotifyRotatedToMainController += (diff) =>
            {
                foreach(DSFImage thumbnail in EventGetSelectedThumbnailList.Request())
                {
                    DSFImage item = thumbnail;

                    if (movieController.IsSelnevelSupportMovie(thumbnail, false))
                    {
                        // `Orientation` is nullable, so only images with a known value are
                        // rotated. Example: 270 with a `diff` of 90 gives (270 + 90) % 360 = 0,
                        // and 90 with 90 gives 180.
                        if (item.Orientation != null)
                        {
                            // update orientation based on user input 
                            item.Orientation = (item.Orientation + diff) % 360;
                            item.IsLoadOrientationFromAttributeKey = true;
                            var newOrientation = item.Orientation;

                            // Copies the new orientation to each image linked through `NextMovie`,
                            // so every linked movie shows the same rotation.
                            while (item.NextMovie != null)
                            {
                                item = item.NextMovie;
                                item.Orientation = newOrientation;
                                item.IsLoadOrientationFromAttributeKey = true;
                            }
                        }
                    }
                }
            };

            // Background color changes from the settings reach the movie controller directly.
            EventChangeImageBackgroundColor.Notify += (color) => {movieController.BackgroundColor = color; };

            // Subscribes to this controller's own ready-property event. For a supported movie
            // found in `thumbnailList`, it loads the orientation once, and the HDR state and
            // `MaxDRL` once each; null means not yet read.
            NotifyReadyPropertyThumbnail += (thumbnailID) =>
            {
                if (thumbnailList != null)
                {
                    DSFImage image = thumbnailList.Find(w => w.ThumbnailID == thumbnailID);

                    if (image != null)
                    {
                        // Images that the movie controller does not support are skipped before any
                        // property is read.
                        if (!movieController.IsSelnevelSupportMovie(image, false))
                        {
                            return;
                        }

                        if (image.IsMovieFile)
                        {
                            if (!image.IsLoadOrientationFromAttributeKey)
                            {
                                var orientation = movieController.GetOrientationFromAttributeKey(image);
                                // `Orientation` is assigned only when it differs, but the loaded
                                // flag is set either way, so the attribute key is read at most
                                // once per image.
                                if (image.Orientation != orientation)
                                {
                                    image.Orientation = orientation;
                                }

                                image.IsLoadOrientationFromAttributeKey = true;
                            }

                            // The image-changed notification is raised only on the pass that fills
                            // `IsHDRMovie`, so later property events for the same image raise
                            // nothing.
                            if (image.IsHDRMovie == null)
                            {
                                image.IsHDRMovie = movieController.IsHDRMovie(image);

                                // `MaxDRL` is read only alongside the first HDR check. When
                                // `IsHDRMovie` is already known, a null `MaxDRL` is not filled
                                // here.
                                if (image.MaxDRL == null)
                                {
                                    image.MaxDRL = movieController.GetMaxDRL(image);
                                }
                                NotifyImageChangedThumbnail.Invoke(image);
                            }
                        }
                    }
                }
            };

            // Re-reads the HDR icon setting each time the preview property HDR icon notification
            // arrives.
            EventSetPreviewPropertyHDRIcon.Notify += () =>
            {
                movieController.IsHDRIconRequired = Settings.Default.HDRIconOnPreview;
            };

            // Called last, after every property and handler above has been set on the movie
            // controller.
            movieController.Initialize();
        }
        #endregion 

    }
}
