/*
 * Drives a panel of three chained filter lists and also answers the controller's thumbnail
 * notifications, drag and drop and focus moves for the thumbnail list it holds. Each filter has a
 * hidden key combo box under a bitmap button and a grid of item rows with image counts. The items
 * chosen in filter i give the thumbnail IDs that feed the query for filter i+1. The deepest filter
 * with a chosen item other than row 0 gives the ID array sent through
 * EventSetFilteredThumbnailIDList. Chosen items are kept in imageInfoListsTransfer, shared with
 * the controller as InfoListsTransfer, saved to settings as comma strings and read back in the
 * constructor. The isUpdatingFilterItems flag stops the grid and combo events from re-entering
 * while code changes selections.
 */
using Selnevel.Jalletor.App.App;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Layout;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.App.View.View.Thumbnail.Layout;
using Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DAPStrings;

namespace Selnevel.Jalletor.App.View.View.SortFilter
{
    /// <summary>
    /// One instance owns three designer-built filter columns; the per-filter arrays below are
    /// indexed 0..2, and each control's Tag string ("0", "1", "2") is turned back into that index
    /// by the event handlers.
    /// </summary>
    public class DAPSortFilterView : DAPView
    {
        #region static
        private static readonly Point DragScrollAreaPoint = new Point(100, 100);
        /// <summary>
        /// Condition set registered for goFirstControl and goPrevControl in the constructor;
        /// NotifyIsPinImageFocusChanged swaps it with PrevCandidateFlags, and NextFocusFlags works
        /// the same way for the next and last controls.
        /// </summary>
        private static readonly JALLETORFlag PrevFocusFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.FirstThumbnailFocus;
        private static readonly JALLETORFlag NextFocusFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.LastThumbnailFocus;
        private static readonly JALLETORFlag PrevCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.FirstThumbnailCandidate;
        private static readonly JALLETORFlag NextCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.LastThumbnailCandidate;
        private static readonly Func<int, int> DragScrollStep = new Func<int, int>(size => size / 2);
        #endregion static

        #region consts
        /// <summary>
        /// Used only in CreateDragBitmap, where (int)(16f / 4) gives a 4 px step between the
        /// stacked copies of a multi-item drag image.
        /// </summary>
        private const float ThumbnailDragStartMargin = 16f;
        #endregion consts

        #region fields
        private IThumbnailDraw thumbnailDraw;
        private ILayout layout;
        /// <summary>
        /// Holds the thumbnails the view works on; SetThumbnailList replaces it with a copy that
        /// has no null entries, and lookups in this class match entries by ThumbnailID.
        /// </summary>
        private List<DSFImage> thumbnailList = new List<DSFImage>();
        /// <summary>
        /// Replaced in SetThumbnailDraw with the Detail, Simple or Mount list that matches the
        /// chosen draw type.
        /// </summary>
        private DAPThumbnailLayoutInfo[] thumbnailLayoutInfos = DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList;
        /// <summary>
        /// Destination for external drops: a folder path for copy and move, or the collection key
        /// passed to EventAddFileCollection when a collection is selected.
        /// </summary>
        private string viewingFolderPath = string.Empty;
        /// <summary>
        /// Set only inside StartDragDrop and reset to null in its finally block, so
        /// DAPSortFilterView_QueryContinueDrag moves the floating drag image only while that drag
        /// is running.
        /// </summary>
        private DAPDraggingWindow draggingWindow;
        private bool autoThumbnailSize = false;
        /// <summary>
        /// Recomputed in UpdateLayout as a quarter of the canvas height, or a quarter of the width
        /// for horizontal scrolling; a 400 px high canvas gives 100.
        /// </summary>
        private int mouseWheelDelta = 50;
        /// <summary>
        /// True only while the layout mode is Tether (set in NotifyChangeMode);
        /// NotifyReplaceThumbnail then moves focus to the first replacement image.
        /// </summary>
        private bool addThumbnailFocusChange = false;
        /// <summary>
        /// Both key-repeat flags are cleared in the finally block of OnKeyUp, whichever path that
        /// method takes.
        /// </summary>
        private bool isKeyRepeat = false;
        private bool isKeyRepeatMode = false;
        /// <summary>
        /// Written by NotifyTooManyThumbnails with the controller's warning state.
        /// </summary>
        private bool enableTooManyThumbnailsWarningToolTip = false;

        private Point mouseDownPos = Point.Empty;
        private Point mouseMovePos = Point.Empty;
        /// <summary>
        /// Index handed to MoveSelectedThumbnail when thumbnails dragged from this view are dropped
        /// back onto it; -1 until a position is set.
        /// </summary>
        private int insertIndex = -1;
        private Size canvasSize = Size.Empty;
        /// <summary>
        /// Ticks every 100 ms once DAPSortFilterView_DragOver enables it; the interval and handler
        /// are set in the constructor.
        /// </summary>
        private Timer draggingScrollTimer = new Timer();
        /// <summary>
        /// The four go controls are never placed on the form; they are registered with
        /// RegisterDisableTargetItem so their Enabled state can be read by ChangeFocusImageEnabled.
        /// </summary>
        private Control goFirstControl = new Control();
        private Control goPrevControl = new Control();
        private Control goNextControl = new Control();
        private Control goLastControl = new Control();

        /// <summary>
        /// Inset in pixels between a grid's client edge and the vertical scroll bar placed by
        /// ShowVerticalScrollBar, applied at the top, bottom and right.
        /// </summary>
        private const int ScrollBarMargin = 1;
        /// <summary>
        /// Each grid's own vertical scroll bar, found among its child controls in the constructor;
        /// the three flags below hold the visibility last seen by the matching VisibleChanged
        /// handler.
        /// </summary>
        private VScrollBar[] vScrollBar;
        private bool vScrollBarVisibleFlag0;
        private bool vScrollBarVisibleFlag1;
        private bool vScrollBarVisibleFlag2;

        /// <summary>
        /// Sizes every per-filter array and bounds the chain loops; the designer controls, the
        /// three settings key pairs and the literal 3 loops cover exactly three filters.
        /// </summary>
        private int NumberOfFilters = 3;

        /// <summary>
        /// Designer combo boxes and grids copied into arrays in the constructor so filter i can be
        /// reached as filterKeyComboBoxes[i] and filterItemListBoxes[i].
        /// </summary>
        private ComboBox[] filterKeyComboBoxes;
        private DataGridView[] filterItemListBoxes;
        /// <summary>
        /// Rows of each grid as label and thumbnail ID list pairs; grid row k is built from entry
        /// k, and ResetFilterItemListBoxes reads IDs back through the row index.
        /// </summary>
        private List<Tuple<string, List<ulong>>>[] imageInfoLists;
        /// <summary>
        /// The items chosen in each filter; the controller gets this same array as
        /// InfoListsTransfer, and its labels are what get saved to settings and matched again when
        /// a grid is rebuilt.
        /// </summary>
        private List<Tuple<string, List<ulong>>>[] imageInfoListsTransfer;
        /// <summary>
        /// Union of the IDs chosen in filter i, built by ResetFilterItemListBoxes and passed as the
        /// input list when filter i+1 is queried.
        /// </summary>
        private List<ulong>[] selectedThumbnailIDList;
        /// <summary>
        /// Set while code changes combo or row selection; the selection handlers return at once
        /// when it is true, so their own changes do not start a second reset of the chain.
        /// </summary>
        private bool isUpdatingFilterItems = false;

        /// <summary>
        /// The visible buttons standing in for the hidden combo boxes; their text tracks the combo
        /// selection and their Down state tracks the drop-down.
        /// </summary>
        private DAPBitmapButton[] filterKeyButton;

        /// <summary>
        /// Re-entry guards for the row pre-paint handler and the three VisibleChanged handlers,
        /// whose own scroll bar changes can raise those events again.
        /// </summary>
        private bool isRawPrePaintWorking;
        private bool isListBox0VisibleChangedWorking;
        private bool isListBox1VisibleChangedWorking;
        private bool isListBox2VisibleChangedWorking;

        private IContainer components;
        private ToolTip toolTip;
        private DAPComboBox filterKeyComboBox0;
        private DAPComboBox filterKeyComboBox1;
        private DAPComboBox filterKeyComboBox2;
        private TableLayoutPanel SortFilterTableLayoutPanel;
        private DataGridView filterItemListBox0;
        private DataGridView filterItemListBox1;
        private DataGridView filterItemListBox2;
        private DataGridViewTextBoxColumn Item0;
        private DataGridViewTextBoxColumn Count0;
        private DataGridViewTextBoxColumn Dummy00;
        private DataGridViewTextBoxColumn Item1;
        private DataGridViewTextBoxColumn Count1;
        private DataGridViewTextBoxColumn Dummy01;
        private DataGridViewTextBoxColumn Item2;
        private DataGridViewTextBoxColumn Count2;
        private DataGridViewTextBoxColumn Dummy02;
        private DAPBitmapButtonForComboBox filterKeyButton0;
        private DAPBitmapButtonForComboBox filterKeyButton1;
        private DAPBitmapButtonForComboBox filterKeyButton2;
        private DAPLabel greaterLabel2;
        private DAPLabel greaterLabel1;
        #endregion fields

        public int CurrentThumbnailSizeIndex { get; private set; }
        /// <summary>
        /// Fixed width of the count column, scaled from 51 px at 96 DPI;
        /// DAPSortFilterView_SizeChanged gives the item column the rest of the client width.
        /// </summary>
        private static int ColumNumWidth = (int)JALLETORUtility.ScaleX(51, 96);

        /// <summary>
        /// Rebuilds the rows of one grid from imageInfoLists[filterIndex]: column 0 gets a display
        /// label chosen by the current filter key and column 1 a count string; the caller restores
        /// the selection afterwards.
        /// </summary>
        private void UpdateFilterItemListBox(int filterIndex)
        {
            List<Tuple<string, List<ulong>>> imageInfoList = imageInfoLists[filterIndex];
            DataGridView filterItemListBox = filterItemListBoxes[filterIndex];

            // Clearing the rows drops the selection too, which is why the callers restore it after
            // this method returns.
            filterItemListBox.Rows.Clear();
            for (int j = 0; j < imageInfoList.Count; j++)
            {
                Tuple<string, List<ulong>> tuple = imageInfoList[j];
                string countStr = null;

                // 項目別の画像数を取得（すでに取得済みのため）
                if (tuple.Item1 == DAPStrings.Properties.Resources.LOCAL1341)
                {
                    // The LOCAL1341 row shows a total: the ID counts of every entry in the list,
                    // its own included, are added up; entries with 3, 5 and 2 IDs give "10".
                    int totalImageCount = 0;
                    for (int k = 0; k < imageInfoList.Count; k++)
                    {
                        Tuple<string, List<ulong>> tuple2 = imageInfoList[k];
                        totalImageCount += tuple2.Item2.Count<ulong>();
                    }
                    // With the view disabled or no thumbnails loaded, the LOCAL1341 row shows the
                    // size of the controller's whole thumbnail list instead of the sum.
                    if (this.Enabled && mainController.TotalThumbnailList.Count != 0)
                    {
                        // When GetFileBreakStack is true, filter 0 shows the whole list count, and
                        // a later filter shows it only while row 0 of the previous grid is
                        // selected; otherwise the summed count is used.
                        if ((mainController.GetFileBreakStack()))
                        {
                            if (filterIndex != 0)
                            {
                                // Reads row 0 of the previous grid, so that grid must already hold
                                // rows when a later filter is rebuilt.
                                if ((filterItemListBoxes[filterIndex - 1].Rows[0].Selected))
                                {
                                    countStr = mainController.TotalThumbnailList.Count.ToString();
                                }
                                else
                                {
                                    countStr = totalImageCount.ToString();
                                }
                            }
                            else
                            {
                                countStr = mainController.TotalThumbnailList.Count.ToString();
                            }
                        }
                        else
                        {
                            countStr = totalImageCount.ToString();
                        }
                    }
                    else
                    {
                        countStr = mainController.TotalThumbnailList.Count.ToString();
                    }
                }
                else if (this.Enabled && mainController.TotalThumbnailList.Count != 0)
                {
                    // Every other row shows its own ID count, but only when the view is enabled
                    // and thumbnails exist; otherwise it shows "0".
                    countStr = tuple.Item2.Count.ToString();
                }
                else
                {
                    countStr = "0";
                }

                filterItemListBox.Rows.Add();
                int rowCnt = filterItemListBox.Rows.Count - 1;
                // The combo index is cast to DSFFilterKey to pick the label style for every row of
                // this grid.
                DSFFilterKey filterKeyType = (DSFFilterKey)filterKeyComboBoxes[filterIndex].SelectedIndex;

                if (tuple.Item1 != DAPStrings.Properties.Resources.LOCAL1341)
                {
                    if (filterKeyType == DSFFilterKey.ISO)
                    {
                        // An ISO value of "0" and an empty Av, Tv, focal length or text value are
                        // shown as LOCAL1355; other ISO and Av values go through the DSFImage
                        // formatting helpers.
                        if (tuple.Item1 != "0")
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DSFImage.CustomizeStringForISO(tuple.Item1);
                        }
                        else
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                        }
                    }
                    else if (filterKeyType == DSFFilterKey.Av)
                    {
                        if (tuple.Item1 != string.Empty)
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DSFImage.CustomizeStringForAv(tuple.Item1);
                        }
                        else
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                        }
                    }
                    else if (filterKeyType == DSFFilterKey.Tv)
                    {
                        if (tuple.Item1 != string.Empty)
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = tuple.Item1;
                        }
                        else
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                        }
                    }
                    else if (filterKeyType == DSFFilterKey.FocalLength)
                    {
                        if (tuple.Item1 != string.Empty)
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = tuple.Item1;
                        }
                        else
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                        }
                    }
                    else if (filterKeyType == DSFFilterKey.TextInfo)
                    {
                        if (tuple.Item1 != string.Empty)
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = tuple.Item1;
                        }
                        else
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                        }
                    }
                    else if (filterKeyType == DSFFilterKey.ShootDate)
                    {
                        // Date labels are parsed with DateTime.Parse, which throws a
                        // FormatException on text it cannot read; a label that parses to
                        // 1970-01-01 is shown as LOCAL1355.
                        DateTime noDateString = new DateTime(1970, 1, 1);
                        DateTime itemDate = DateTime.Parse(tuple.Item1);
                        if (noDateString != itemDate)
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = tuple.Item1;
                        }
                        else
                        {
                            filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                        }
                    }
                    else if (filterKeyType == DSFFilterKey.Protect)
                    {
                        // Protect labels are matched as exact decimal strings against nine fixed
                        // values, each with its own resource text; any other value falls through
                        // to LOCAL1355.
                        filterItemListBox.Rows[rowCnt].Cells[0].Value = tuple.Item1 == 536870912u.ToString() ? DAPStrings.Properties.Resources.LOCAL1224 :
                            (tuple.Item1 == 0u.ToString() ? DAPStrings.Properties.Resources.LOCAL1344 :
                            (tuple.Item1 == 1u.ToString() ? DAPStrings.Properties.Resources.LOCAL1345 :
                            (tuple.Item1 == 2u.ToString() ? DAPStrings.Properties.Resources.LOCAL1346 :
                            (tuple.Item1 == 268435457u.ToString() ? DAPStrings.Properties.Resources.LOCAL1347 :
                            (tuple.Item1 == 268435458u.ToString() ? DAPStrings.Properties.Resources.LOCAL1348 :
                            (tuple.Item1 == 1073741824u.ToString() ? DAPStrings.Properties.Resources.LOCAL1394 :
                            (tuple.Item1 == 2147483648u.ToString() ? DAPStrings.Properties.Resources.LOCAL1429 :
                            (tuple.Item1 == 16777216u.ToString() ? DAPStrings.Properties.Resources.LOCAL1529 : DAPStrings.Properties.Resources.LOCAL1355))))))));
                    }
                    else if (tuple.Item1 != string.Empty)
                    {
                        filterItemListBox.Rows[rowCnt].Cells[0].Value = tuple.Item1;
                    }
                    else
                    {
                        filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1355;
                    }
                }
                else
                {
                    // The LOCAL1341 row always keeps its resource text, whatever the filter key.
                    filterItemListBox.Rows[rowCnt].Cells[0].Value = DAPStrings.Properties.Resources.LOCAL1341;
                }

                // Counts are stored as strings; the disabled-state code and the pruning in
                // ResetFilterItemListBox compare them with "0".
                filterItemListBox.Rows[rowCnt].Cells[1].Value = countStr;
            }
        }

        /// <summary>
        /// Refills imageInfoLists for one filter, redraws its grid and restores which rows are
        /// selected. Filter 0 queries all thumbnails; a later filter queries only the IDs chosen in
        /// the filter before it. With isSelectedFilterItem true, the grid is reset to row 0, that
        /// choice is saved, and zero-count rows are removed.
        /// </summary>
        private void ResetFilterItemListBox(int filterIndex, bool isSelectedFilterItem = false)
        {
            int num = this.filterKeyComboBoxes[filterIndex].SelectedIndex;
            List<ulong> list = null;
            // Filter 0 passes a null ID list to the controller; any other filter passes
            // selectedThumbnailIDList of the filter before it, which ResetFilterItemListBoxes must
            // have filled first.
            if (filterIndex != 0)
            {
                list = this.selectedThumbnailIDList[filterIndex - 1];
            }
            // Tells the controller which filter is being rebuilt before the info request below is
            // made.
            this.mainController.SelectedFilterIndex = filterIndex;

            DSFFilterKey filterKeyType = (DSFFilterKey)num;
            DSFSortKey sortKey;
            // The controller is asked only when the view is enabled and thumbnails exist, and, for
            // the five keys with fixed item lists, only when the incoming ID list is null or
            // non-empty; every other case builds local rows with empty ID lists.
            if (this.Enabled && this.mainController.TotalThumbnailList.Count != 0 &&
                ((filterKeyType != DSFFilterKey.Checkmark && filterKeyType != DSFFilterKey.ImageType &&
                  filterKeyType != DSFFilterKey.Rating && filterKeyType != DSFFilterKey.FilterRating &&
                  filterKeyType != DSFFilterKey.FilterState) || (list == null || list.Count != 0)))
            {
                // The filter key is turned into the sort key the controller groups by; the reply
                // becomes this filter's row list as it is.
                sortKey = DAPSortFilterUtility.FilterKeyToSortKey(filterKeyType);
                this.imageInfoLists[filterIndex] = this.mainController.EventGetImageInfoForSortFilter.Request(sortKey, list);
            }
            else
            {
                // The local row list starts with a LOCAL1341 entry, so in this path row 0 is that
                // entry.
                this.imageInfoLists[filterIndex] = new List<Tuple<string, List<ulong>>>();
                List<ulong> list2 = new List<ulong>();
                Tuple<string, List<ulong>> item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1341, list2);
                this.imageInfoLists[filterIndex].Insert(0, item);

                // Each fixed key adds its labels in a set order with empty ID lists, so the grid
                // shows the usual choices with zero counts.
                if (filterKeyType == DSFFilterKey.Checkmark)
                {
                    List<string> list3 = new List<string>
                    {
                        DAPStrings.Properties.Resources.LOCAL0547,
                        DAPStrings.Properties.Resources.LOCAL0548,
                        DAPStrings.Properties.Resources.LOCAL0549,
                        DAPStrings.Properties.Resources.LOCAL0550,
                        DAPStrings.Properties.Resources.LOCAL0551,
                        DAPStrings.Properties.Resources.LOCAL0552
                    };
                    for (int i = 0; i < list3.Count; i++)
                    {
                        List<ulong> list4 = new List<ulong>();
                        Tuple<string, List<ulong>> tuple = Tuple.Create<string, List<ulong>>(list3[i], list4);
                        this.imageInfoLists[filterIndex].Add(tuple);
                    }
                }
                else if (filterKeyType == DSFFilterKey.Rating)
                {
                    // Rating adds six labels and then LOCAL0966, so LOCAL0966 is the last row.
                    List<string> list3 = new List<string>
                    {
                        DAPStrings.Properties.Resources.LOCAL0967,
                        DAPStrings.Properties.Resources.LOCAL0554,
                        DAPStrings.Properties.Resources.LOCAL0555,
                        DAPStrings.Properties.Resources.LOCAL0556,
                        DAPStrings.Properties.Resources.LOCAL0557,
                        DAPStrings.Properties.Resources.LOCAL0558
                    };
                    for (int i = 0; i < list3.Count; i++)
                    {
                        List<ulong> list4 = new List<ulong>();
                        Tuple<string, List<ulong>> tuple = Tuple.Create<string, List<ulong>>(list3[i], list4);
                        this.imageInfoLists[filterIndex].Add(tuple);
                    }
                    // フィルタアイテムに「不明」を追加
                    List<ulong> emptyList = new List<ulong>();
                    Tuple<string, List<ulong>> tupleEmpty = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0966, emptyList);
                    this.imageInfoLists[filterIndex].Add(tupleEmpty);
                }
                else if (filterKeyType == DSFFilterKey.ImageType)
                {
                    // Image type adds nine labels in this order; the grid shows them in the same
                    // order below the LOCAL1341 row.
                    List<string> list3 = new List<string>
                    {
                        DAPStrings.Properties.Resources.LOCAL0789,
                        DAPStrings.Properties.Resources.LOCAL1403,
                        DAPStrings.Properties.Resources.LOCAL0790,
                        DAPStrings.Properties.Resources.LOCAL1525,
                        DAPStrings.Properties.Resources.LOCAL0791,
                        DAPStrings.Properties.Resources.LOCAL0793,
                        DAPStrings.Properties.Resources.LOCAL1451,
                        DAPStrings.Properties.Resources.LOCAL0792,
                        DAPStrings.Properties.Resources.LOCAL0794
                    };
                    for (int i = 0; i < list3.Count; i++)
                    {
                        List<ulong> list4 = new List<ulong>();
                        Tuple<string, List<ulong>> tuple = Tuple.Create<string, List<ulong>>(list3[i], list4);
                        this.imageInfoLists[filterIndex].Add(tuple);
                    }

                }
                else if (filterKeyType == DSFFilterKey.FilterRating)
                {
                    // Filter rating has just two choices, LOCAL1342 and LOCAL1343.
                    List<string> list3 = new List<string>
                    {
                        DAPStrings.Properties.Resources.LOCAL1342,
                        DAPStrings.Properties.Resources.LOCAL1343
                    };
                    for (int i = 0; i < list3.Count; i++)
                    {
                        List<ulong> list4 = new List<ulong>();
                        Tuple<string, List<ulong>> tuple = Tuple.Create<string, List<ulong>>(list3[i], list4);
                        this.imageInfoLists[filterIndex].Add(tuple);
                    }
                }
                else if (filterKeyType == DSFFilterKey.FilterState)
                {
                    // For filter state the first label is held back in the loop below; the rows
                    // come out as LOCAL1740, LOCAL0555, LOCAL0556, LOCAL1741, then LOCAL1739.
                    List<string> list3 = new List<string>
                    {
                        DAPStrings.Properties.Resources.LOCAL1739,
                        DAPStrings.Properties.Resources.LOCAL1740,
                        DAPStrings.Properties.Resources.LOCAL0555,
                        DAPStrings.Properties.Resources.LOCAL0556,
                        DAPStrings.Properties.Resources.LOCAL1741
                    };
                    for (int i = 0; i < list3.Count; i++)
                    {
                        // Compares each label with the first one, so any later label equal to the
                        // first is skipped as well.
                        if (list3[i] != list3[0])
                        {
                            List<ulong> list4 = new List<ulong>();
                            Tuple<string, List<ulong>> tuple = Tuple.Create<string, List<ulong>>(list3[i], list4);
                            this.imageInfoLists[filterIndex].Add(tuple);
                        }
                    }
                    // 先頭のアイテムを最後に追加
                    List<ulong> emptyList = new List<ulong>();
                    Tuple<string, List<ulong>> tupleEmpty = Tuple.Create(list3[0], emptyList);
                    this.imageInfoLists[filterIndex].Add(tupleEmpty);
                }
                else
                {
                    // For other keys without a query, the saved choices other than LOCAL1341 are
                    // copied back as rows, so a choice made earlier still appears and can stay
                    // selected.
                    if (this.imageInfoListsTransfer[filterIndex] != null)
                    {
                        for (int i = 0; i < this.imageInfoListsTransfer[filterIndex].Count; i++)
                        {
                            // LOCAL1341 is skipped here because it was already inserted as row 0.
                            if (this.imageInfoListsTransfer[filterIndex][i].Item1 != DAPStrings.Properties.Resources.LOCAL1341)
                            {
                                this.imageInfoLists[filterIndex].Add(this.imageInfoListsTransfer[filterIndex][i]);
                            }
                        }
                    }
                }
            }

            DataGridView dataGridView = this.filterItemListBoxes[filterIndex];
            // Layout is held until the rows and selection below are final, then resumed at the end
            // of the method.
            dataGridView.SuspendLayout();

            // アイテムリストを更新
            this.UpdateFilterItemListBox(filterIndex);

            // フィルタアイテム選択状態復元
            List<Tuple<string, List<ulong>>> itemInfo = this.imageInfoListsTransfer[filterIndex];
            // Restoring is done by label text: each row whose label equals a saved choice is
            // selected, so a choice whose label no longer appears is dropped.
            List<Tuple<string, List<ulong>>> imageInfoList = this.imageInfoLists[filterIndex];
            List<int> selectedIndexList = new List<int>();
            // With no saved choices, or none for this filter, the else branch at the end selects
            // row 0 and records it.
            if (itemInfo != null && imageInfoList != null && itemInfo.Count != 0)
            {
                // isSelectedFilterItem is false for a plain rebuild and true when a choice in an
                // earlier filter has just changed this one.
                if (!isSelectedFilterItem)
                {
                    for (int n = 0; n < imageInfoList.Count; n++)
                    {
                        for (int k = 0; k < itemInfo.Count; k++)
                        {
                            if (imageInfoList[n].Item1 == itemInfo[k].Item1)
                            {
                                selectedIndexList.Add(n);
                                break;
                            }
                        }
                    }
                    // Rows are selected in ascending order, and row 0 is deselected as soon as any
                    // other row is selected; saved choices LOCAL1341 and "ISO 100" leave only the
                    // "ISO 100" row selected.
                    for (int n = 0; n < selectedIndexList.Count; n++)
                    {
                        dataGridView.Rows[selectedIndexList[n]].Selected = true;
                        if (selectedIndexList[n] != 0)
                        {
                            dataGridView.Rows[0].Selected = false;
                        }
                    }
                }
                else
                {
                    // After an upstream change, this filter drops its old choices: row 0 alone is
                    // selected and becomes the only saved entry.
                    if (dataGridView.Rows.Count != 0)
                    {
                        dataGridView.Rows[0].Selected = true;
                        if (this.imageInfoLists[filterIndex].Count != 0)
                        {
                            // A new list object is stored here, so the array shared as
                            // InfoListsTransfer is handed to the controller again on the next
                            // line.
                            this.imageInfoListsTransfer[filterIndex] = new List<Tuple<string, List<ulong>>>();
                            this.imageInfoListsTransfer[filterIndex].Add(this.imageInfoLists[filterIndex][0]);
                            this.mainController.InfoListsTransfer = this.imageInfoListsTransfer;

                            // 設定保存
                            string filterItems = string.Empty;
                            // Each saved label is turned into a setting token: LOCAL1341 and
                            // LOCAL1355 by resource name, key index 1 by the date's ticks, the
                            // fixed-label keys by resource name, and any other key by the label
                            // text itself.
                            for (int n = 0; n < this.imageInfoListsTransfer[filterIndex].Count; n++)
                            {
                                if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1341)
                                {
                                    filterItems += "LOCAL1341,";
                                }
                                else if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1355)
                                {
                                    filterItems += "LOCAL1355,";
                                }
                                else if (num == 1)
                                {
                                    // Key index 1 labels are saved as DateTime ticks; the
                                    // constructor turns them back with new
                                    // DateTime(ticks).ToShortDateString().
                                    filterItems += DateTime.Parse(this.imageInfoListsTransfer[filterIndex][n].Item1).Ticks.ToString() + ",";
                                }
                                else if (num == 2)
                                {
                                    // Index 2 tokens use the same six resource names the Checkmark
                                    // list above adds; a label outside that set adds nothing to
                                    // the string in these branches.
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0547)
                                    {
                                        filterItems += "LOCAL0547,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0548)
                                    {
                                        filterItems += "LOCAL0548,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0549)
                                    {
                                        filterItems += "LOCAL0549,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0550)
                                    {
                                        filterItems += "LOCAL0550,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0551)
                                    {
                                        filterItems += "LOCAL0551,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0552)
                                    {
                                        filterItems += "LOCAL0552,";
                                    }
                                }
                                else if (num == 3)
                                {
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0967)
                                    {
                                        filterItems += "LOCAL0967,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0554)
                                    {
                                        filterItems += "LOCAL0554,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0555)
                                    {
                                        filterItems += "LOCAL0555,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0556)
                                    {
                                        filterItems += "LOCAL0556,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0557)
                                    {
                                        filterItems += "LOCAL0557,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0558)
                                    {
                                        filterItems += "LOCAL0558,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0966)
                                    {
                                        filterItems += "LOCAL0966,";
                                    }
                                }
                                else if (num == 11)
                                {
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1342)
                                    {
                                        filterItems += "LOCAL1342,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1343)
                                    {
                                        filterItems += "LOCAL1343,";
                                    }
                                }
                                else if (num == 12)
                                {
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1739)
                                    {
                                        filterItems += "LOCAL1739,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1740)
                                    {
                                        filterItems += "LOCAL1740,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0555)
                                    {
                                        filterItems += "LOCAL0555,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL0556)
                                    {
                                        filterItems += "LOCAL0556,";
                                    }
                                    if (this.imageInfoListsTransfer[filterIndex][n].Item1 == DAPStrings.Properties.Resources.LOCAL1741)
                                    {
                                        filterItems += "LOCAL1741,";
                                    }
                                }
                                else
                                {
                                    filterItems += this.imageInfoListsTransfer[filterIndex][n].Item1 + ",";
                                }
                            }
                            // Drops the trailing comma, so "LOCAL1341," is saved as "LOCAL1341";
                            // an empty string is saved as it is.
                            if (filterItems != string.Empty)
                            {
                                filterItems = filterItems.Substring(0, filterItems.Length - 1);
                            }
                            // filterIndex picks one of the three settings slots; the constructor
                            // reads the same slots in the same order.
                            if (filterIndex == 0)
                            {
                                Properties.Settings.Default.DefaultFilterItems0 = filterItems;
                            }
                            else if (filterIndex == 1)
                            {
                                Properties.Settings.Default.DefaultFilterItems1 = filterItems;
                            }
                            else if (filterIndex == 2)
                            {
                                Properties.Settings.Default.DefaultFilterItems2 = filterItems;
                            }
                            // Settings are written out each time this path runs.
                            Properties.Settings.Default.Save();

                            // For keys without fixed labels, rows after row 0 whose count is "0"
                            // are removed; the loop goes from the bottom up so a removal never
                            // shifts a row not yet checked.
                            if (filterKeyType != DSFFilterKey.Checkmark && filterKeyType != DSFFilterKey.ImageType && filterKeyType != DSFFilterKey.Rating && filterKeyType != DSFFilterKey.FilterRating && filterKeyType != DSFFilterKey.FilterState)
                            {
                                // Stops above index 0, so the LOCAL1341 row is kept even with a
                                // zero count.
                                for (int i = dataGridView.RowCount - 1; i > 0; i--)
                                {
                                    if (dataGridView.Rows[i].Cells[1].Value.ToString() == "0")
                                    {
                                        dataGridView.Rows.RemoveAt(i);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // フィルタアイテムリスト先頭のアイテムを選択
                if (dataGridView.Rows.Count != 0)
                {
                    // Default choice when nothing is saved: row 0 is selected and becomes the only
                    // saved entry, and the shared array goes to the controller.
                    dataGridView.Rows[0].Selected = true;
                    if (this.imageInfoLists[filterIndex].Count != 0)
                    {
                        this.imageInfoListsTransfer[filterIndex] = new List<Tuple<string, List<ulong>>>();
                        this.imageInfoListsTransfer[filterIndex].Add(this.imageInfoLists[filterIndex][0]);
                        this.mainController.InfoListsTransfer = this.imageInfoListsTransfer;
                    }
                }
            }
            // Pairs with the SuspendLayout at the top of this rebuild.
            dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Walks the chain from baseIndex: builds each filter's chosen ID list and rebuilds the
        /// next filter from it. It then sends the controller the IDs of the deepest filter with a
        /// choice other than row 0, or null when there is none. isSelectedFilterItem is passed to
        /// every downstream rebuild.
        /// </summary>
        private void ResetFilterItemListBoxes(int baseIndex, bool isSelectedFilterItem = false)
        {
            int i;

            // The next filter is rebuilt inside the loop, so pass i+1 reads the grid that pass i
            // has just refilled.
            for (i = baseIndex; i < NumberOfFilters; i++)
            {
                // A fresh list is made per filter, so a later rebuild never changes a list already
                // handed on as input.
                List<ulong> selectedThumbnailIDs = new List<ulong>();
                DataGridView dataGridView = this.filterItemListBoxes[i];
                DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = dataGridView.SelectedRows;
                List<Tuple<string, List<ulong>>> list = this.imageInfoLists[i];
                int selectedRowIndex = 0; // 選択された行のインデックス
                var list2 = dataGridView.Rows;

                // If this filter's saved choices include LOCAL1341, the IDs of every row are
                // collected instead of only the selected rows.
                bool getAllThumbnailID = false;
                List<Tuple<string, List<ulong>>> imageInfoList = this.imageInfoListsTransfer[i];
                if (imageInfoList != null && imageInfoList.Count != 0)
                {
                    for (int n = 0; n < imageInfoList.Count; n++)
                    {
                        if (imageInfoList[n].Item1 == DAPStrings.Properties.Resources.LOCAL1341)
                        {
                            getAllThumbnailID = true;
                            break;
                        }
                    }
                }

                // 「全部」を含む場合、全行のサムネイルIDを取得
                if (getAllThumbnailID)
                {
                    // Adds the ID list of every row; with rows holding IDs {1,2} and {3}, the
                    // chosen set becomes {1,2,3}.
                    for (; selectedRowIndex < list2.Count; selectedRowIndex++)
                    {
                        DataGridViewRow dataGridViewRow2 = list2[selectedRowIndex];
                        int index2 = dataGridViewRow2.Index;
                        List<ulong> item2 = list[index2].Item2;
                        selectedThumbnailIDs.AddRange(item2);
                    }
                }
                else
                {
                    // 選択された行のサムネイルIDを取得
                    for (; selectedRowIndex < dataGridViewSelectedRowCollection.Count; selectedRowIndex++)
                    {
                        // Each selected row's index is used to read its entry in imageInfoLists,
                        // so grid rows and list entries must stay in step.
                        DataGridViewRow dataGridViewRow = dataGridViewSelectedRowCollection[selectedRowIndex];
                        int index = dataGridViewRow.Index;
                        List<ulong> item = list[index].Item2;
                        selectedThumbnailIDs.AddRange(item);
                    }
                }
                // Stored before the next filter is rebuilt, because that rebuild reads it as its
                // input list.
                this.selectedThumbnailIDList[i] = selectedThumbnailIDs;

                // 次のフィルタのアイテムリスト更新
                if (i + 1 < NumberOfFilters)
                {
                    // The last filter has no successor, so the chain stops there.
                    this.ResetFilterItemListBox(i + 1, isSelectedFilterItem);
                }
            }

            // 最後に選択されたリストを確認
            int lastSelectedListIndex = NumberOfFilters - 1;
            // 「全部」しか選択されていない場合は -1 になる
            for (; 0 <= lastSelectedListIndex; lastSelectedListIndex--)
            {
                // Checks only the first entry of SelectedRows; a filter counts as having a choice
                // when that row is not row 0.
                DataGridViewSelectedRowCollection dataGridViewSelectedRowCollection = this.filterItemListBoxes[lastSelectedListIndex].SelectedRows;
                // If filter 0 has "A" chosen and filters 1 and 2 show only row 0, the result index
                // is 0 and filter 0's IDs are sent.
                if (dataGridViewSelectedRowCollection != null && dataGridViewSelectedRowCollection.Count != 0 && dataGridViewSelectedRowCollection[0].Index != 0)
                {
                    break;
                }
            }

            // フィルタ無効時、または最後に選択したリストが全部のときはnullを設定する
            ulong[] array = null;
            // When filtering is disabled or no filter has a choice beyond row 0, null is sent,
            // which this view also uses to clear the result in ApplyFilterInfo.
            if (this.mainController.EventGetFilterInfo.Request().Enable && -1 < lastSelectedListIndex)
            {
                var list3 = this.selectedThumbnailIDList[lastSelectedListIndex];
                // The ID list is copied into a new array, so later changes to
                // selectedThumbnailIDList do not reach what the controller holds.
                array = new ulong[list3.Count];
                list3.CopyTo(array);
            }

            // サムネイルIDリストから、フィルタリング結果の設定（通知）
            DAPLayoutManager.Instance.IsMountDraw = true;
            // IsMountDraw is set to true just before the result is sent; ApplyFilterInfo sets it
            // to false before sending null.
            this.mainController.EventSetFilteredThumbnailIDList.Request(array);

            // 設定通知
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();
            // Sends the current enable flag as both arguments, so the change is announced as
            // applied whenever filtering is on.
            this.mainController.EventFilterChanged.Request(filterInfo.Enable, filterInfo.Enable);
            // Ends the parse state that ApplyFilterInfo starts before it rebuilds the chain.
            this.mainController.EventFilter.SetParseState(false);
        }

        /// <summary>
        /// Resets and refills all three filters from saved settings: the filtered ID list is
        /// cleared, the saved keys go into the combo boxes, and filter 0 and then the whole chain
        /// are rebuilt. isParseState true skips the EventFilterChanged request.
        /// </summary>
        private void ApplyFilterInfo(bool isParseState = false)
        {
            // Mount drawing is off while the filtered list is cleared; ResetFilterItemListBoxes
            // turns it back on before it sends the new result.
            DAPLayoutManager.Instance.IsMountDraw = false;

            // サムネイル選択ID初期化
            this.mainController.EventSetFilteredThumbnailIDList.Request(null);

            // ソートフィルタ適用
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();

            // isParseStateがtrueの場合はフィルタ変更通知を行わない
            if (!isParseState)
            {
                // The first call after start-up announces the change with applyFilter false;
                // startUpFlag is then cleared, so later calls pass the enable flag for both
                // arguments.
                if (mainController.startUpFlag)
                {
                    // アプリ起動時の1回目はフィルタ適用なしで通知する
                    mainController.EventFilterChanged.Request(filterInfo.Enable, false);
                }
                else
                {
                    mainController.EventFilterChanged.Request(filterInfo.Enable, filterInfo.Enable);
                }
                mainController.startUpFlag = false;
            }

            // Held while combo indexes and grid selections are set here, so the selection handlers
            // ignore the events this causes.
            isUpdatingFilterItems = true;

            // フィルタキー
            filterKeyComboBoxes[0].SelectedIndex = Properties.Settings.Default.DefaultFilterKey0;
            // Setting SelectedIndex from code raises SelectedIndexChanged, which updates the
            // button text, but not SelectionChangeCommitted, so
            // DAPSortFilterView_SelectedFilterKeyChanged does not run.
            filterKeyComboBoxes[1].SelectedIndex = Properties.Settings.Default.DefaultFilterKey1;
            filterKeyComboBoxes[2].SelectedIndex = Properties.Settings.Default.DefaultFilterKey2;
            // Every grid is enabled; combo boxes 1 and 2 are enabled here, and combo box 0 is left
            // as it is.
            for (int i = 0; i < NumberOfFilters; i++)
            {
                bool enable = true;
                filterItemListBoxes[i].Enabled = enable;
                if (i != 0)
                {
                    filterKeyComboBoxes[i].Enabled = true;
                }
            }

            // Only grid 0's layout is held here; the other grids are rebuilt with their layout
            // running.
            DataGridView dataGridView = this.filterItemListBoxes[0];
            dataGridView.SuspendLayout();

            // Parse state is turned on before the rebuild, and ResetFilterItemListBoxes turns it
            // off at its end.
            mainController.EventFilter.SetParseState(true);
            // Filter 0 has to be filled first, because the chain pass below reads its rows and
            // selection.
            this.ResetFilterItemListBox(0, false);

            // Rebuilds filters 1 and 2 from filter 0's choice and sends the resulting ID list to
            // the controller.
            this.ResetFilterItemListBoxes(0, false);
            dataGridView.ResumeLayout();

            // Cleared only after the whole chain is rebuilt, so selection events raised during the
            // rebuild are ignored.
            isUpdatingFilterItems = false;
        }
        /// <summary>
        /// Copies the three combo indexes into the key settings without saving them, then sends the
        /// controller's current filter info back unchanged;
        /// DAPSortFilterView_SelectedFilterKeyChanged saves right after calling this.
        /// </summary>
        private void UpdateFilterInfo()
        {
            DSFFilterInfo filterInfo = this.mainController.EventGetFilterInfo.Request();

            Properties.Settings.Default.DefaultFilterKey0 = this.filterKeyComboBoxes[0].SelectedIndex;
            Properties.Settings.Default.DefaultFilterKey1 = this.filterKeyComboBoxes[1].SelectedIndex;
            Properties.Settings.Default.DefaultFilterKey2 = this.filterKeyComboBoxes[2].SelectedIndex;

            this.mainController.EventSetFilterInfo.Request(filterInfo);
        }
        private void UpdateOrderCheckBox(DAPBitmapButton button, bool isAscend)
        {

            button.IsChecked = isAscend;
            if (isAscend)
            {
                button.Text = DAPStrings.Properties.Resources.LOCAL0968;
            }
            else
            {
                button.Text = DAPStrings.Properties.Resources.LOCAL0969;
            }
        }
        private void DAPSortFilterView_FilterItemOrderChanged(object sender, EventArgs e)
        {
            this.isUpdatingFilterItems = true;
            DAPBitmapButton dapbitmapButton = sender as DAPBitmapButton;
            this.UpdateOrderCheckBox(dapbitmapButton, !dapbitmapButton.IsChecked);

            int filterIndex = Convert.ToInt32(dapbitmapButton.Tag);

            DataGridView dataGridView = this.filterItemListBoxes[filterIndex];
            dataGridView.SuspendLayout();

            int selectedCount = dataGridView.SelectedRows.Count;
            int[] selectedRowinfo = new int[selectedCount];

            for (int i = 0; i < selectedCount; i++)
            {
                selectedRowinfo[i] = dataGridView.SelectedRows[i].Index;
            }

            this.UpdateFilterItemListBox(filterIndex);

            for (int i = 0; i < selectedCount; i++)
            {
                int selecteIndex = selectedRowinfo[i];
                dataGridView.Rows[dataGridView.Rows.Count - selecteIndex - 1].Selected = true;
            }

            dataGridView.ResumeLayout();

            this.isUpdatingFilterItems = false;
        }

        /// <summary>
        /// Runs on SelectionChangeCommitted, so only for a key picked by the user: the filter's
        /// saved choices are cleared, it and every later filter are rebuilt, and the new key is
        /// saved.
        /// </summary>
        private void DAPSortFilterView_SelectedFilterKeyChanged(object sender, EventArgs e)
        {
            // The button text is updated before the guard check, so it follows the combo even
            // during code-driven updates.
            ComboBox comboBox = sender as ComboBox;
            this.filterKeyButton[Convert.ToInt32(comboBox.Tag)].Text = comboBox.SelectedItem.ToString();
            // Skipped while another update is in progress; the guard stays set until the rebuild
            // and UpdateFilterInfo have finished.
            if (!this.isUpdatingFilterItems)
            {
                this.isUpdatingFilterItems = true;
                int filterIndex = Convert.ToInt32(comboBox.Tag);
                this.mainController.SelectedFilterIndex = filterIndex;
                // The saved choices of the old key no longer apply, so this filter's list is
                // emptied before the rebuild.
                if (this.imageInfoListsTransfer != null)
                {
                    if (this.imageInfoListsTransfer[filterIndex] != null)
                    {
                        int num = this.imageInfoListsTransfer[filterIndex].Count;
                        // Removing from the front count times empties the list but keeps the same
                        // list object, which the controller already holds through
                        // InfoListsTransfer.
                        for (int i = 0; i < num; i++)
                        {
                            this.imageInfoListsTransfer[filterIndex].RemoveAt(0);
                        }
                    }
                    this.mainController.InfoListsTransfer = this.imageInfoListsTransfer;
                }
                DataGridView dataGridView = this.filterItemListBoxes[filterIndex];
                dataGridView.SuspendLayout();
                // With no saved choices left, this rebuild selects row 0 and records it as the
                // only choice.
                this.ResetFilterItemListBox(filterIndex, false);

                // Recomputes this filter's IDs, rebuilds the later filters with their own saved
                // choices where their labels still appear, and sends the new result.
                this.ResetFilterItemListBoxes(filterIndex, false);

                dataGridView.ResumeLayout();

                // UpdateFilterInfo writes all three keys; the branch below writes this filter's
                // key again and then saves the settings.
                this.UpdateFilterInfo();
                this.isUpdatingFilterItems = false;

                // 設定保存
                if (comboBox.Tag.ToString() == "0")
                {
                    Properties.Settings.Default.DefaultFilterKey0 = comboBox.SelectedIndex;
                }
                else if (comboBox.Tag.ToString() == "1")
                {
                    Properties.Settings.Default.DefaultFilterKey1 = comboBox.SelectedIndex;
                }
                else if (comboBox.Tag.ToString() == "2")
                {
                    Properties.Settings.Default.DefaultFilterKey2 = comboBox.SelectedIndex;
                }
                // The combo Tag strings "0", "1" and "2" pick the setting written above; any other
                // tag writes nothing before the save.
                Properties.Settings.Default.Save();

            }
        }
        /// <summary>
        /// Handles SelectionChanged for all three grids: it keeps row 0 exclusive, records the
        /// chosen rows as this filter's saved choices, resets every later filter to row 0, saves
        /// the choices and sends the new filtered result.
        /// </summary>
        private void DAPSortFilterView_SelectedFilterItemChanged(object sender, EventArgs e)
        {
            // Code that changes grid selections sets the guard, so only user changes reach the
            // body.
            if (!this.isUpdatingFilterItems)
            {
                this.isUpdatingFilterItems = true;
                DataGridView dataGridView = sender as DataGridView;
                // Row 0 cannot share a selection: a Ctrl-click on "A" while row 0 is selected
                // leaves only "A".
                if (dataGridView.Rows[0].Selected && dataGridView.SelectedRows.Count > 1)
                {
                    dataGridView.Rows[0].Selected = false;
                }
                // An empty selection is not allowed; the current row is selected again, which
                // needs CurrentRow to be set.
                if (dataGridView.SelectedRows.Count == 0)
                {
                    dataGridView.CurrentRow.Selected = true;
                }
                // The grid's Tag gives the filter index; layout is held for this grid and every
                // later one until the chain rebuild has finished.
                int filterIndex = Convert.ToInt32(dataGridView.Tag);
                for (int i = filterIndex; i < this.NumberOfFilters; i++)
                {
                    this.filterItemListBoxes[i].SuspendLayout();
                }
                int selectedIndex = this.filterKeyComboBoxes[filterIndex].SelectedIndex;
                // Row indexes are copied now, because the rebuilds below change the grids.
                int count = dataGridView.SelectedRows.Count;
                int[] array = new int[count];
                for (int i = 0; i < count; i++)
                {
                    array[i] = dataGridView.SelectedRows[i].Index;
                }
                // This filter gets a fresh choice list; every later filter gets a list with one
                // LOCAL1341 entry, so the true-flag rebuild that follows resets it to row 0.
                this.imageInfoListsTransfer[filterIndex] = new List<Tuple<string, List<ulong>>>();
                for (int j = filterIndex + 1; j < this.NumberOfFilters; j++)
                {
                    this.imageInfoListsTransfer[j] = new List<Tuple<string, List<ulong>>>
                    {
                        Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1341, new List<ulong>())
                    };
                }

                // The uint cast turns -1 into a very large value, so this test accepts indexes 0
                // to 12 and rejects a combo with nothing selected.
                if ((uint)selectedIndex <= 12u)
                {
                    // Choices are added in row order, not click order: rows 3 and 1 selected give
                    // entries 1 then 3.
                    for (int k = 0; k < dataGridView.Rows.Count; k++)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            if (array[i] == k)
                            {
                                this.imageInfoListsTransfer[filterIndex].Add(this.imageInfoLists[filterIndex][k]);
                            }
                        }
                    }
                    // The new choices are handed to the controller before the chain is recomputed.
                    this.mainController.InfoListsTransfer = this.imageInfoListsTransfer;

                    // 設定保存
                    string filterItems = string.Empty;
                    // Builds the same settings tokens as ResetFilterItemListBox, but labels
                    // outside a fixed-label set are kept as their own text here instead of being
                    // dropped.
                    for (int k = 0; k < this.imageInfoListsTransfer[filterIndex].Count; k++)
                    {
                        if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1341)
                        {
                            filterItems += "LOCAL1341,";
                        }
                        else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1355)
                        {
                            filterItems += "LOCAL1355,";
                        }
                        else if (selectedIndex == 1)
                        {
                            filterItems += DateTime.Parse(this.imageInfoListsTransfer[filterIndex][k].Item1).Ticks.ToString() + ",";
                        }
                        else if (selectedIndex == 2)
                        {
                            if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0547)
                            {
                                filterItems += "LOCAL0547,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0548)
                            {
                                filterItems += "LOCAL0548,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0549)
                            {
                                filterItems += "LOCAL0549,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0550)
                            {
                                filterItems += "LOCAL0550,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0551)
                            {
                                filterItems += "LOCAL0551,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0552)
                            {
                                filterItems += "LOCAL0552,";
                            }
                            else
                            {
                                filterItems = filterItems + this.imageInfoListsTransfer[filterIndex][k].Item1 + ",";
                            }
                        }
                        else if (selectedIndex == 3)
                        {
                            if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0967)
                            {
                                filterItems += "LOCAL0967,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0554)
                            {
                                filterItems += "LOCAL0554,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0555)
                            {
                                filterItems += "LOCAL0555,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0556)
                            {
                                filterItems += "LOCAL0556,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0557)
                            {
                                filterItems += "LOCAL0557,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0558)
                            {
                                filterItems += "LOCAL0558,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0966)
                            {
                                filterItems += "LOCAL0966,";
                            }
                            else
                            {
                                filterItems = filterItems + this.imageInfoListsTransfer[filterIndex][k].Item1 + ",";
                            }
                        }
                        else if(selectedIndex == 11)
                        {
                            if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1342)
                            {
                                filterItems += "LOCAL1342,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1343)
                            {
                                filterItems += "LOCAL1343,";
                            }
                            else
                            {
                                filterItems = filterItems + this.imageInfoListsTransfer[filterIndex][k].Item1 + ",";
                            }
                        }
                        else if (selectedIndex == 12)
                        {
                            if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1739)
                            {
                                filterItems += "LOCAL1739,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1740)
                            {
                                filterItems += "LOCAL1740,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0555)
                            {
                                filterItems += "LOCAL0555,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL0556)
                            {
                                filterItems += "LOCAL0556,";
                            }
                            else if (this.imageInfoListsTransfer[filterIndex][k].Item1 == DAPStrings.Properties.Resources.LOCAL1741)
                            {
                                filterItems += "LOCAL1741,";
                            }
                            else
                            {
                                filterItems = filterItems + this.imageInfoListsTransfer[filterIndex][k].Item1 + ",";
                            }
                        }
                        else
                        {
                            filterItems = filterItems + this.imageInfoListsTransfer[filterIndex][k].Item1 + ",";
                        }
                    }
                    // Drops the trailing comma; with nothing chosen the string stays empty.
                    if (filterItems != string.Empty)
                    {
                        filterItems = filterItems.Substring(0, filterItems.Length - 1);
                    }
                    // Writes filter 0, 1 or 2's slot and then saves, so the choice is there for
                    // the next start.
                    if (filterIndex == 0)
                    {
                        Properties.Settings.Default.DefaultFilterItems0 = filterItems;
                    }
                    else if (filterIndex == 1)
                    {
                        Properties.Settings.Default.DefaultFilterItems1 = filterItems;
                    }
                    else if (filterIndex == 2)
                    {
                        Properties.Settings.Default.DefaultFilterItems2 = filterItems;
                    }
                    Properties.Settings.Default.Save();
                }

                // True makes each later filter select row 0, save that choice and remove
                // zero-count rows.
                this.ResetFilterItemListBoxes(filterIndex, true);
                for (int i = filterIndex; i < this.NumberOfFilters; i++)
                {
                    this.filterItemListBoxes[i].ResumeLayout();
                }
                // Layout is resumed for every grid held above before the guard is cleared.
                this.isUpdatingFilterItems = false;
            }
        }

        /// <summary>
        /// Builds the controls, subscribes to the controller, reads saved choices back into
        /// imageInfoListsTransfer, then maps the designer controls into the filter arrays and sets
        /// them up. The saved choices are read before any grid is filled, so the first
        /// ApplyFilterInfo can select them again.
        /// </summary>
        public DAPSortFilterView(DAPController mainController, string name)
            : base(mainController, name)
        {
            // Must run first: the designer controls copied into the arrays below are created here.
            this.InitializeComponent();

            this.autoThumbnailSize = false;

            // イベントハンドラ接続
            this.AddNotifyEventHandler();

            // ソートフィルタ系
            this.filterKeyComboBoxes = new ComboBox[this.NumberOfFilters];
            // The per-filter arrays are made after InitializeComponent, so a SizeChanged raised
            // inside it finds filterItemListBoxes still null.
            this.filterItemListBoxes = new DataGridView[this.NumberOfFilters];
            this.imageInfoLists = new List<Tuple<string, List<ulong>>>[this.NumberOfFilters];
            this.imageInfoListsTransfer = new List<Tuple<string, List<ulong>>>[this.NumberOfFilters];
            // Each saved setting is a comma-separated token list written by the selection
            // handlers; an empty setting splits into a single empty element.
            string[] filterItems0 = Properties.Settings.Default.DefaultFilterItems0.Split(',');
            string[] filterItems1 = Properties.Settings.Default.DefaultFilterItems1.Split(',');
            string[] filterItems2 = Properties.Settings.Default.DefaultFilterItems2.Split(',');

            // A single empty element means nothing was saved, and imageInfoListsTransfer[0] stays
            // null.
            if (filterItems0[0] != string.Empty)
            {
                List<Tuple<string, List<ulong>>> list = new List<Tuple<string, List<ulong>>>();
                for (int i = 0; i < filterItems0.Length; i++)
                {
                    List<ulong> list2 = new List<ulong>();
                    Tuple<string, List<ulong>> item = null;
                    // LOCAL1341 and LOCAL1355 tokens are turned back into resource text for every
                    // key; the other tokens are read according to the saved key index.
                    if (filterItems0[i] == "LOCAL1341")
                    {
                        item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1341, list2);
                    }
                    else if (filterItems0[i] == "LOCAL1355")
                    {
                        item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1355, list2);
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey0 == 1)
                    {
                        // Key index 1 tokens are ticks; 0 stays as the default only until TryParse
                        // sets it.
                        long ticks = 0L;
                        if ((long.TryParse(filterItems0[i], out ticks)))
                        {
                            // Turned into a short date string; the selection restore compares
                            // labels as exact strings, so a restored date matches only a grid row
                            // with that same text.
                            DateTime dateTime = new DateTime(ticks);
                            item = Tuple.Create<string, List<ulong>>(dateTime.ToShortDateString(), list2);
                        }
                        else
                        {
                            // 旧形式で保存された日付文字列はlongに変換できないため「不明」とする
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1355, list2);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey0 == 2)
                    {
                        // Resource names go back to the resource text that the Checkmark list and
                        // the grid show; any other token is kept as text.
                        if (filterItems0[i] == "LOCAL0547")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0547, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0548")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0548, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0549")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0549, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0550")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0550, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0551")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0551, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0552")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0552, list2);
                        }
                        else
                        {
                            item = Tuple.Create<string, List<ulong>>(filterItems0[i], list2);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey0 == 3)
                    {
                        if (filterItems0[i] == "LOCAL0967")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0967, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0554")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0554, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0555")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0555, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0556")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0556, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0557")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0557, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0558")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0558, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0966")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0966, list2);
                        }
                        else
                        {
                            item = Tuple.Create<string, List<ulong>>(filterItems0[i], list2);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey0 == 11)
                    {
                        if (filterItems0[i] == "LOCAL1342")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1342, list2);
                        }
                        else if (filterItems0[i] == "LOCAL1343")
                        {
                            item = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1343, list2);
                        }
                        else
                        {
                            item = Tuple.Create<string, List<ulong>>(filterItems0[i], list2);
                        }
                    }else if (Properties.Settings.Default.DefaultFilterKey0 == 12)
                    {
                        if (filterItems0[i] == "LOCAL1739")
                        {
                            item = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1739, list2);
                        }
                        else if (filterItems0[i] == "LOCAL1740")
                        {
                            item = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1740, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0555")
                        {
                            item = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0555, list2);
                        }
                        else if (filterItems0[i] == "LOCAL0556")
                        {
                            item = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0556, list2);
                        }
                        else if (filterItems0[i] == "LOCAL1741")
                        {
                            item = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1741, list2);
                        }
                        else
                        {
                            item = Tuple.Create(filterItems0[i], list2);
                        }
                    }
                    else
                    {
                        // Any other key keeps the token as its label, which is the same text that
                        // was saved.
                        item = Tuple.Create<string, List<ulong>>(filterItems0[i], list2);
                    }
                    list.Add(item);
                }
                // Restored entries have empty ID lists; only their labels are used when the grids
                // are rebuilt.
                this.imageInfoListsTransfer[0] = list;
            }
            // Filters 1 and 2 are restored the same way, each reading its own key setting.
            if (filterItems1[0] != string.Empty)
            {
                List<Tuple<string, List<ulong>>> list3 = new List<Tuple<string, List<ulong>>>();
                for (int j = 0; j < filterItems1.Length; j++)
                {
                    List<ulong> list4 = new List<ulong>();
                    Tuple<string, List<ulong>> item2 = null;
                    if (filterItems1[j] == "LOCAL1341")
                    {
                        item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1341, list4);
                    }
                    else if (filterItems1[j] == "LOCAL1355")
                    {
                        item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1355, list4);
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey1 == 1)
                    {
                        long ticks2 = 0L;
                        if (long.TryParse(filterItems1[j], out ticks2))
                        {
                            DateTime dateTime2 = new DateTime(ticks2);
                            item2 = Tuple.Create<string, List<ulong>>(dateTime2.ToShortDateString(), list4);
                        }
                        else
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1355, list4);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey1 == 2)
                    {
                        if (filterItems1[j] == "LOCAL0547")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0547, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0548")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0548, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0549")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0549, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0550")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0550, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0551")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0551, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0552")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0552, list4);
                        }
                        else
                        {
                            item2 = Tuple.Create<string, List<ulong>>(filterItems1[j], list4);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey1 == 3)
                    {
                        if (filterItems1[j] == "LOCAL0967")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0967, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0554")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0554, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0555")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0555, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0556")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0556, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0557")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0557, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0558")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0558, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0966")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0966, list4);
                        }
                        else
                        {
                            item2 = Tuple.Create<string, List<ulong>>(filterItems1[j], list4);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey1 == 11)
                    {
                        if (filterItems1[j] == "LOCAL1342")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1342, list4);
                        }
                        else if (filterItems1[j] == "LOCAL1343")
                        {
                            item2 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1343, list4);
                        }
                        else
                        {
                            item2 = Tuple.Create<string, List<ulong>>(filterItems1[j], list4);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey1 == 12)
                    {
                        if (filterItems1[j] == "LOCAL1739")
                        {
                            item2 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1739, list4);
                        }
                        else if (filterItems1[j] == "LOCAL1740")
                        {
                            item2 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1740, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0555")
                        {
                            item2 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0555, list4);
                        }
                        else if (filterItems1[j] == "LOCAL0556")
                        {
                            item2 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0556, list4);
                        }
                        else if (filterItems1[j] == "LOCAL1741")
                        {
                            item2 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1741, list4);
                        }
                        else
                        {
                            item2 = Tuple.Create(filterItems1[j], list4);
                        }
                    }
                    else
                    {
                        item2 = Tuple.Create<string, List<ulong>>(filterItems1[j], list4);
                    }
                    list3.Add(item2);
                }
                this.imageInfoListsTransfer[1] = list3;
            }
            if (filterItems2[0] != string.Empty)
            {
                List<Tuple<string, List<ulong>>> list5 = new List<Tuple<string, List<ulong>>>();
                for (int k = 0; k < filterItems2.Length; k++)
                {
                    List<ulong> list6 = new List<ulong>();
                    Tuple<string, List<ulong>> item3 = null;
                    if (filterItems2[k] == "LOCAL1341")
                    {
                        item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1341, list6);
                    }
                    else if (filterItems2[k] == "LOCAL1355")
                    {
                        item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1355, list6);
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey2 == 1)
                    {
                        long ticks3 = 0L;
                        if (long.TryParse(filterItems2[k], out ticks3))
                        {
                            DateTime dateTime3 = new DateTime(ticks3);
                            item3 = Tuple.Create<string, List<ulong>>(dateTime3.ToShortDateString(), list6);
                        }
                        else
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1355, list6);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey2 == 2)
                    {
                        if (filterItems2[k] == "LOCAL0547")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0547, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0548")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0548, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0549")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0549, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0550")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0550, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0551")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0551, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0552")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0552, list6);
                        }
                        else
                        {
                            item3 = Tuple.Create<string, List<ulong>>(filterItems2[k], list6);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey2 == 3)
                    {
                        if (filterItems2[k] == "LOCAL0967")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0967, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0554")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0554, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0555")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0555, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0556")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0556, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0557")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0557, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0558")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0558, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0966")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL0966, list6);
                        }
                        else
                        {
                            item3 = Tuple.Create<string, List<ulong>>(filterItems2[k], list6);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey2 == 11)
                    {
                        if (filterItems2[k] == "LOCAL1342")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1342, list6);
                        }
                        else if (filterItems2[k] == "LOCAL1343")
                        {
                            item3 = Tuple.Create<string, List<ulong>>(DAPStrings.Properties.Resources.LOCAL1343, list6);
                        }
                        else 
                        {
                            item3 = Tuple.Create<string, List<ulong>>(filterItems2[k], list6);
                        }
                    }
                    else if (Properties.Settings.Default.DefaultFilterKey2 == 12)
                    {
                        if (filterItems2[k] == "LOCAL1739")
                        {
                            item3 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1739, list6);
                        }
                        else if (filterItems2[k] == "LOCAL1740")
                        {
                            item3 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1740, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0555")
                        {
                            item3 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0555, list6);
                        }
                        else if (filterItems2[k] == "LOCAL0556")
                        {
                            item3 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL0556, list6);
                        }
                        else if (filterItems2[k] == "LOCAL1741")
                        {
                            item3 = Tuple.Create(DAPStrings.Properties.Resources.LOCAL1741, list6);
                        }
                        else
                        {
                            item3 = Tuple.Create(filterItems2[k], list6);
                        }
                    }
                    else
                    {
                        item3 = Tuple.Create<string, List<ulong>>(filterItems2[k], list6);
                    }
                    list5.Add(item3);
                }
                this.imageInfoListsTransfer[2] = list5;
            }
            // selectedThumbnailIDList entries stay null until ResetFilterItemListBoxes fills them,
            // so no filter after 0 may be rebuilt before the filter before it.
            this.selectedThumbnailIDList = new List<ulong>[this.NumberOfFilters];
            this.vScrollBar = new VScrollBar[this.NumberOfFilters];

            // 画面生成

            this.SuspendLayout();

            // Array index i pairs with the control whose Tag is i, which is how the Tag-driven
            // handlers find the right filter.
            this.filterKeyComboBoxes[0] = this.filterKeyComboBox0;
            this.filterItemListBoxes[0] = this.filterItemListBox0;
            this.filterKeyComboBoxes[1] = this.filterKeyComboBox1;
            this.filterItemListBoxes[1] = this.filterItemListBox1;
            this.filterKeyComboBoxes[2] = this.filterKeyComboBox2;
            this.filterItemListBoxes[2] = this.filterItemListBox2;
            // Row height scaled from 21 px at 96 DPI, replacing the designer's fixed 21.
            this.filterItemListBoxes[0].RowTemplate.Height = (int)JALLETORUtility.ScaleY(21, 96);
            this.filterItemListBoxes[1].RowTemplate.Height = (int)JALLETORUtility.ScaleY(21, 96);
            this.filterItemListBoxes[2].RowTemplate.Height = (int)JALLETORUtility.ScaleY(21, 96);
            // Combo items come from JALLETORConst.FilterKeyStringArray in order. Their index is cast to
            // DSFFilterKey elsewhere, so the array order must match that enum.
            for (int l = 0; l < NumberOfFilters; l++)
            {
                //フィルタキー追加開始
                foreach (string p in JALLETORConst.FilterKeyStringArray)
                {
                    this.filterKeyComboBoxes[l].Items.Add(p);
                }
                // The drop-down lists every key without a scroll bar: per-item height is the font
                // height plus a scaled 2 px, the same value MeasureItem uses, plus a scaled 2 px
                // at the end; a 12 px font with a margin of 2 and ten keys gives (12+2)*10+2 =
                // 142.
                this.filterKeyComboBoxes[l].MaxDropDownItems = this.filterKeyComboBoxes[l].Items.Count;
                this.filterKeyComboBoxes[l].DropDownHeight = (JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96)) * this.filterKeyComboBoxes[l].MaxDropDownItems + (int)JALLETORUtility.ScaleY(2, 96);
                //フィルタキー追加終了
            }

            // Dark grid colours for the enabled look; NotifyFilterChanged later switches between
            // this scheme and the disabled one.
            foreach (DataGridView filterItemListBox in this.filterItemListBoxes)
            {
                filterItemListBox.GridColor = Color.FromArgb(38, 38, 38);
                filterItemListBox.BackgroundColor = Color.FromArgb(38, 38, 38);
                for (int j = 0; j < filterItemListBox.ColumnCount; j++)
                {
                    filterItemListBox.Columns[j].DefaultCellStyle.ForeColor = Color.White;
                    filterItemListBox.Columns[j].DefaultCellStyle.SelectionForeColor = Color.Black;
                    filterItemListBox.Columns[j].DefaultCellStyle.BackColor = Color.FromArgb(38, 38, 38);
                    filterItemListBox.Columns[j].DefaultCellStyle.SelectionBackColor = Color.FromArgb(110, 110, 110);
                    // Cell borders are turned off, replacing the designer's SingleHorizontal
                    // setting; the line is in the column loop, so it runs once per column with the
                    // same result.
                    filterItemListBox.CellBorderStyle = DataGridViewCellBorderStyle.None;
                }
            }
            // The combo boxes stay hidden, but their colours and item count still apply to the
            // drop-down list they show.
            foreach (ComboBox filterKeyComboBox in this.filterKeyComboBoxes)
            {
                DAPComboBox dapComboBox = (DAPComboBox)filterKeyComboBox;
                dapComboBox.BackColor = DAPConst.ControlBackColor;
                dapComboBox.ForeColor = Color.White;
                dapComboBox.MaxDropDownItems = dapComboBox.Items.Count;
            }

            // The buttons are put in an array by filter index so the combo handlers can update the
            // button whose Tag matches.
            this.filterKeyButton = new DAPBitmapButton[this.NumberOfFilters];
            this.filterKeyButton[0] = this.filterKeyButton0;
            this.filterKeyButton[1] = this.filterKeyButton1;
            this.filterKeyButton[2] = this.filterKeyButton2;

            this.ResumeLayout(false);

            // The drag timer stays off until a drag enters the view; it ticks every 100 ms.
            draggingScrollTimer.Enabled = false;
            draggingScrollTimer.Interval = 100;
            draggingScrollTimer.Tick += new EventHandler(this.draggingScrollTimer_Tick);

            // Each call pairs a flag set with two of the hidden go controls, whose Enabled state
            // the focus navigation then reads.
            RegisterDisableTargetItem(PrevFocusFlags, goFirstControl, goPrevControl);
            RegisterDisableTargetItem(NextFocusFlags, goNextControl, goLastControl);

            // Finds each grid's built-in VScrollBar among its child controls and hooks its
            // VisibleChanged to the same handler as the grid's own VisibleChanged.
            for (int i = 0; i < 3; i++)
            {
                foreach (Control control in filterItemListBoxes[i].Controls)
                {
                    if (control is VScrollBar)
                    {
                        vScrollBar[i] = (VScrollBar)control;
                        if (i == 0)
                        {
                            vScrollBar[i].VisibleChanged += new EventHandler(this.filterItemListBox0_VisibleChanged);
                        }
                        else if(i == 1)
                        {
                            vScrollBar[i].VisibleChanged += new EventHandler(this.filterItemListBox1_VisibleChanged);
                        }
                        else if(i == 2)
                        {
                            vScrollBar[i].VisibleChanged += new EventHandler(this.filterItemListBox2_VisibleChanged);
                        }
                    }
                }
            }
            // Mount drawing starts off; ResetFilterItemListBoxes turns it on when it sends a
            // filter result.
            DAPLayoutManager.Instance.IsMountDraw = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        #region イベントハンドラ

        /// <summary>
        /// Tells the controller that keyboard focus is now in the thumbnail-side view; Leave
        /// reports the opposite.
        /// </summary>
        private void DAPSortFilterView_Enter(object sender, EventArgs e)
        {
            mainController.EventChangeViewFocusOrClipBoardData.Request(DAPFocusView.ThumbnailView);
        }

        private void DAPSortFilterView_Leave(object sender, EventArgs e)
        {
            mainController.EventChangeViewFocusOrClipBoardData.Request(DAPFocusView.NotFolderOrThumbnailView);
        }

        /// <summary>
        /// Resizes the grid columns to the new width and places the counter margin; it does nothing
        /// before the filter arrays exist.
        /// </summary>
        private void DAPSortFilterView_SizeChanged(object sender, EventArgs e)
        {
            if (filterItemListBoxes == null)
            {
                return;
            }

            // サイズ変更
            UpdateLayout();
            // Covers the three grids by literal index.
            for (int i = 0; i < 3; i++)
            {
                // The item column gets the client width less the count column, but no less than
                // its minimum; a 192 px client with a 51 px count column gives 141.
                filterItemListBoxes[i].Columns[0].Width = Math.Max(filterItemListBoxes[i].ClientSize.Width - ColumNumWidth, filterItemListBoxes[i].Columns[0].MinimumWidth); // Mono throws below MinimumWidth where .NET clamps
                filterItemListBoxes[i].Columns[1].Width = ColumNumWidth;
                // The spare column is resized after the other two, because it depends on whether
                // the rows fit beside the scroll bar.
                SetItemNumMargin(filterItemListBoxes[i], vScrollBar[i]);
            }
            EnsureVisible();
        }

        private void MovieProcessStart(string movieFilePath)
        {
            bool isMULStart = false;

            if (mainController.moviePreview == 1)
            {
                if (DSFUtility.ConfirmEOSMovieUtilityInstalled())
                {
                    mainController.EventReleaseImageCache.Request(DAPReleaseCacheType.Previews);
                    isMULStart = DSFUtility.StartEOSMovieUtility(movieFilePath);
                }
            }

            if (!isMULStart)
            {
                Process.Start(movieFilePath);
            }
        }

        /// <summary>
        /// Shows a tooltip only for the thumbnail under the mouse that is over the limit (when the
        /// warning is on), could not be read or is not supported; in every other case, including no
        /// hit or tooltips turned off in settings, the tooltip and its Tag are cleared.
        /// </summary>
        private void ShowThumbnailsToolTip(Point mousePoint, bool isTooManyWarnning)
        {
            DSFImage image = layout.HitTest(mousePoint);

            if (image == null || !Properties.Settings.Default.SettingDlgToolTip)
            {
                toolTip.SetToolTip(this, string.Empty);
                toolTip.Tag = null;
                return;
            }

            if (image.IsExceededImage && isTooManyWarnning)
            {
                SetupToolTip(image.ThumbnailID, DAPStrings.Properties.Resources.LOCAL1085);
            }
            else if (image.IsInvalidImage || image.IsSupportedFile == false)
            {
                // サムネイル取得失敗、または対応していないファイルの場合
                SetupToolTip(image.ThumbnailID, image.IsInvalidImage ? DAPStrings.Properties.Resources.LOCAL1221 : DAPStrings.Properties.Resources.LOCAL1220);
            }
            else
            {
                toolTip.SetToolTip(this, string.Empty);
                toolTip.Tag = null;
            }
        }

        /// <summary>
        /// The Tag keeps the ID of the thumbnail the tooltip was last set for, so moving within the
        /// same thumbnail does not reset and flash the tooltip.
        /// </summary>
        private void SetupToolTip(ulong thumbnailID, string tooltipMessage)
        {
            // The tooltip is turned off while its text changes and on again afterwards, so the new
            // text shows at once.
            if (toolTip.Tag == null || (toolTip.Tag is ulong && (ulong)toolTip.Tag != thumbnailID))
            {
                toolTip.Active = false;
                toolTip.SetToolTip(this, tooltipMessage);
                toolTip.Tag = thumbnailID;
                toolTip.Active = true;
            }
        }

        private void DAPSortFilterView_MouseLeave(object sender, EventArgs e)
        {
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // ホイール
            base.OnMouseWheel(e);
        }

        /// <summary>
        /// Key messages seen while a child control has focus are passed to this view's own key
        /// logic first, and then handled as usual.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            switch (m.Msg)
            {
                case /*WM_KEYDOWN*/ 0x0100:
                    // WParam holds only the virtual key code, so keyData here carries no modifier
                    // flags.
                    this.OnKeyDown((Keys)(int)m.WParam);
                    break;
                case /*WM_KEYUP*/ 0x0101:
                    this.OnKeyUp((Keys)(int)m.WParam);
                    break;
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void DAPSortFilterView_KeyDown(object sender, KeyEventArgs e)
        {
            this.LineDisplay(e);
            this.OnKeyDown(e.KeyData);
        }

        /// <summary>
        /// Enter, or Ctrl+Enter, opens previews of the selected thumbnails; Ctrl sets force, which
        /// is passed on when the preview windows are arranged.
        /// </summary>
        private void LineDisplay(KeyEventArgs e)
        {
            // && binds tighter than ||, so this is (Enter with no modifiers) or (Enter with Ctrl
            // held).
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.None || e.KeyCode == Keys.Return && e.Control)
            {
                bool force = false;
                if (!e.Control)
                {
                    force = false;

                }
                else
                {
                    force = true;
                }

                #region 選択画像のプレビューを開く

                // Nothing happens when the controller returns no selection.
                DSFImage[] imageList = mainController.EventGetSelectedThumbnailList.Request();

                if (imageList != null && imageList.Length > 0)
                {
                    // In the single-preview layout one window is opened per selected image,
                    // stopping once the controller reports that no more windows can be opened.
                    if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
                    {
                        foreach (DSFImage image in imageList)
                        {
                            // Each image is made the focused selection before its window is
                            // opened, so the window shows that image.
                            mainController.EventThumbnailSelectChanged.Request(image, 0, imageList);

                            // プレビューを開く
                            mainController.EventOpenPreviewWindow.Request();

                            // プレビューウィンドウをアクティブにする
                            mainController.EventChangeActivePreviewWindow.Request(image.ThumbnailID);

                            // フォーカスを変更
                            mainController.SetFocusIndex((uint)thumbnailList.FindIndex(t => t.ThumbnailID == image.ThumbnailID));

                            // プレビューウインドウを開けない時はループを出る
                            if (!mainController.EventOpenPreviewWindow.IsAvailableOpenPreviewWindow())
                            {
                                // After the loop, the first selected image is selected, opened,
                                // activated and focused again, whichever layout is used.
                                break;
                            }
                        }
                    }

                    // 先頭の画像を選択状態に変更
                    mainController.EventThumbnailSelectChanged.Request(imageList[0], 0, imageList);

                    // プレビューを開く
                    mainController.EventOpenPreviewWindow.Request();

                    // プレビューウィンドウをアクティブにする
                    mainController.EventChangeActivePreviewWindow.Request(imageList[0].ThumbnailID);

                    // フォーカスを変更
                    mainController.SetFocusIndex((uint)thumbnailList.FindIndex(t => t.ThumbnailID == imageList[0].ThumbnailID));
                }

                #endregion

                // Window arrangement is done only in the single-preview layout, and it keeps the
                // controller's focused thumbnail in view.
                if (DAPLayoutManager.Instance.IsSinglePreviewLayout)
                {
                    // 整列とアクティブ化をする
                    DAPWindowUtility.ArrangePreviewWindow(Screen.GetWorkingArea(this), force, mainController.FocusThumbnailID);
                }
            }
        }

        // サムネイルリストから指定画像のインデックスを取得する
        public int GetThumbnailListFindIndex(DSFImage image)
        {
            // Matches by ThumbnailID, so a different object with the same ID is found; -1 when
            // none is in the list.
            return thumbnailList.FindIndex(t => t.ThumbnailID == image.ThumbnailID);
        }

        private void OnKeyDown(Keys keyData)
        {
            if (!DAPLayoutManager.Instance.CanHandleThumbnail)
            {
                return;
            }
        }

        private void DAPSortFilterView_KeyUp(object sender, KeyEventArgs e)
        {
            OnKeyUp(e.KeyData);
        }

        /// <summary>
        /// In key-repeat mode, releasing an arrow key stops the controller skipping selection
        /// updates and moves focus to the current image; the finally block clears both repeat flags
        /// on every path, the early return included.
        /// </summary>
        private void OnKeyUp(Keys keyData)
        {
            try
            {
                if (this.isKeyRepeatMode)
                {
                    this.mainController.EventSkipSelectThumbnail.Request(false);

                    // Keys other than the four arrows only end the skip; they do not move focus.
                    if (!(keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down))
                    {
                        return;
                    }

                    // Goes through ChangeFocusImage, which checks CanChangeFocusImage before
                    // calling NotifyClickedGo.
                    ChangeFocusImage(DAPClickedGo.Current);
                }
            }
            finally
            {
                if (isKeyRepeat)
                {
                    isKeyRepeat = false;
                }
                if (isKeyRepeatMode)
                {
                    isKeyRepeatMode = false;
                }
            }
        }

        private void scrollBar_ValueChanged(decimal obj)
        {
            if (layout != null)
            {
                Refresh();
            }
        }

        private void DAPSortFilterView_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Each DragOver recomputes the allowed effect, repaints so the insert caret can follow,
        /// and starts the scroll timer if it is not running.
        /// </summary>
        private void DAPSortFilterView_DragOver(object sender, DragEventArgs e)
        {
            // GetDropEffects also turns the layout's drag caret on or off as a side effect.
            e.Effect = GetDropEffects(e);

            Invalidate();

            if (!draggingScrollTimer.Enabled)
            {
                draggingScrollTimer.Enabled = true;
            }
        }

        private void draggingScrollTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Hides the insert caret when the drag leaves, then repaints to erase it.
        /// </summary>
        private void DAPSortFilterView_DragLeave(object sender, EventArgs e)
        {
            if (layout != null)
            {
                layout.ShowDragCarret = false;
            }
            Invalidate();
        }

        /// <summary>
        /// Called repeatedly during a drag started here: Esc cancels it, and the floating drag
        /// image follows the cursor until the drag ends with a drop or a cancel.
        /// </summary>
        private void DAPSortFilterView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }

            // Only drags started by StartDragDrop set draggingWindow; other drags are left as
            // Windows decides.
            if (draggingWindow == null)
            {
                return;
            }

            switch (e.Action)
            {
                case DragAction.Cancel:
                case DragAction.Drop:
                    // 処理終了
                    if (draggingWindow.Visible)
                    {
                        draggingWindow.Hide();
                    }
                    break;

                default:
                    // 継続
                    if (!draggingWindow.Visible)
                    {
                        draggingWindow.Show();
                    }
                    // Moved on every query, which keeps the image under the pointer.
                    draggingWindow.Location = Cursor.Position;
                    break;
            }
        }

        /// <summary>
        /// Handles a file drop: thumbnails dragged from this view are reordered at insertIndex;
        /// external files are added to the selected collection, or copied or moved into the viewed
        /// folder.
        /// </summary>
        private void DAPSortFilterView_DragDrop(object sender, DragEventArgs e)
        {
            // ドロップキャレットをOFF
            if (layout != null)
            {
                layout.ShowDragCarret = false;
            }

            // 処理判定
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            // The IsDragFromThumbnail flag, set by StartDragDrop, marks an internal reorder rather
            // than a file transfer.
            if (DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromThumbnail))
            {
                // 選択中のサムネイルを挿入位置へ移動させる
                MoveSelectedThumbnail(insertIndex);

                // After the move the sort key is set to 11, the focus is kept in view, the new
                // order is sent with the visible range, and the sorted order is saved.
                mainController.EventSortKeyChanged.Request(11, false);
                EnsureVisible();
                mainController.EventChangeThumbnailListOrder.Request(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, false);
                mainController.EventSaveSortedData.Request(thumbnailList, true);
            }
            else
            {
                // コレクション選択中
                if (mainController.IsCollectionSelected)
                {
                    // PATH取得
                    string[] pathList;
                    // In collection mode each dropped path is added to the collection named by
                    // viewingFolderPath, and the collection is counted again once all are added.
                    string[] directoryList;
                    DAPDragDropUtility.GetDropFileDirectoryList(e, out pathList, out directoryList);
                    Array.ForEach(pathList, path => mainController.EventAddFileCollection.Request(viewingFolderPath, path));
                    mainController.EventCountCollectionItem.Request(viewingFolderPath);
                }
                else
                {
                    // A file drop into a folder needs an existing folder with a path root;
                    // otherwise the drop is ignored.
                    if (!JALLETORUtility.DirectoryExists(viewingFolderPath) || string.IsNullOrEmpty(Path.GetPathRoot(viewingFolderPath)))
                    {
                        return;
                    }

                    string[] pathList, directoryList;
                    DAPDragDropUtility.GetDropFileDirectoryList(e, out pathList, out directoryList);

                    // Thumbnail work on the dropped paths is stopped before they are copied or
                    // moved.
                    mainController.EventStopThumbnailProcessing.Request(viewingFolderPath, pathList);
                    // Copy and All copy the files and Move moves them; any other effect does
                    // nothing.
                    switch (e.Effect)
                    {
                        case DragDropEffects.Copy:
                        case DragDropEffects.All:
                            mainController.EventCopyFiles.Request(DAPMainWindow.Instance.Handle, pathList, viewingFolderPath, false);
                            break;

                        case DragDropEffects.Move:
                            mainController.EventMoveFiles.Request(DAPMainWindow.Instance.Handle, pathList, viewingFolderPath, false);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Arrow keys are marked as input keys, so they reach KeyDown instead of moving focus
        /// between controls.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        #endregion イベントハンドラ

        #region コールバック関数

        /// <summary>
        /// Subscribes to the controller's tree, collection, thumbnail-list, rename and
        /// filter-change notifications; the filter-change one drives the enabled state of this
        /// panel.
        /// </summary>
        private void AddNotifyEventHandler()
        {
            this.mainController.EventSelectedTreeNodeChanged.Notify += new Action<TreeNode, DAPReasonForChangedTreeNode, bool>(this.NotifySelectFolderTreeNode);
            this.mainController.EventCollectionSelected.Notify += new Action<string>(this.NotifySelectCollectionChange);
            this.mainController.NotifyUpdateThumbnailList += new Action<List<DSFImage>>(this.NotifyUpdateThumbnailList);
            this.mainController.NotifyCompleteThumbnailList += new Action<List<DSFImage>, bool, bool>(this.NotifyCompleteThumbnailList);
            this.mainController.NotifyAddThumbnailList += new Action<List<Indexed<DSFImage>>>(this.NotifyAddThumbnailList);
            this.mainController.NotifyDeleteThumbnailList += new Action<List<DSFImage>, bool>(this.NotifyDeleteThumbnailList);
            this.mainController.EventRenameCompleted.Notify += delegate
            {
                this.Invalidate();
            };
            this.mainController.EventFilterChanged.Notify += new Action<bool, bool>(this.NotifyFilterChanged);
        }

        // サムネイルリストの更新
        private void NotifyUpdateThumbnailList(List<DSFImage> list)
        {
            Action action = delegate
            {
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        // サムネイルリストの更新完了
        private void NotifyCompleteThumbnailList(List<DSFImage> list, bool isCustomSorted, bool folderChanged)
        {
            // Once a thumbnail list is complete, the filter chain is rebuilt from the saved
            // settings; the action is posted with BeginInvoke when called from another thread, and
            // otherwise run at once.
            Action action = delegate
            {
                _ = mainController.EventGetFilterInfo.Request().Locked;

                // ソートフィルタ適用
                ApplyFilterInfo();
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        // サムネイルリストの追加
        private void NotifyAddThumbnailList(List<Indexed<DSFImage>> list)
        {
            Action action = delegate
            {
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        // サムネイルリストの削除
        private void NotifyDeleteThumbnailList(List<DSFImage> list, bool focusThumbnailDeleted)
        {
            if (list == null) return;

            Action action = delegate
            {
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Picks the thumbnail that should take focus after a delete: the next remaining one after
        /// the focused image, or the previous one if it was last, or in select-preview mode with
        /// several selected, the first selected.
        /// </summary>
        private DSFImage NotifyGetFocusThumbnailAfterDeleted(List<DSFImage> list)
        {
            DSFImage deletedFocusThumbnail = null;    // 戻り値用フォーカスオブジェクト

            if (list == null || layout == null)
            {
                return deletedFocusThumbnail;
            }

            // 削除対象リストに存在しない対象のサムネイルリスト
            var arrangeDeletedContentsThumbnailList = thumbnailList.Except(list.Where(t => t != null && !t.Focused)).ToList();

            // When several selected images remain in select-preview mode, the first of them is
            // returned and the focus position is not used.
            if (layout.IsSelectPreview)
            {
                if (arrangeDeletedContentsThumbnailList.Count(t => t.Selected) > 1)
                {
                    int focusIndex = arrangeDeletedContentsThumbnailList.FindIndex(t => t.Selected);
                    if (focusIndex != -1)
                    {
                        deletedFocusThumbnail = arrangeDeletedContentsThumbnailList[focusIndex];
                    }
                    return deletedFocusThumbnail;
                }
            }

            // Except removes only the deleted images that are not focused, so the focused image
            // stays in the list and its index can be found; for [A, B focused, C] with B and C
            // deleted the list is [A, B], B has no next, and A is returned.
            int index = arrangeDeletedContentsThumbnailList.FindIndex(t => t.Focused);
            // 削除対象がフォーカスオブジェクト
            if (index != -1)
            {
                if (index + 1 < arrangeDeletedContentsThumbnailList.Count)
                {
                    // 次のオブジェクトがあればフォーカスオブジェクトとして保持
                    deletedFocusThumbnail = arrangeDeletedContentsThumbnailList[index + 1];
                }
                else
                {
                    if (index - 1 >= 0)
                    {
                        // 前のオブジェクトがあればフォーカスオブジェクトとして保持
                        deletedFocusThumbnail = arrangeDeletedContentsThumbnailList[index - 1];
                    }
                }
            }

            return deletedFocusThumbnail;
        }

        /// <summary>
        /// Swaps old thumbnails for new ones on the UI thread; a non-empty swap marks the sort key
        /// text with an asterisk, and in Tether mode the focus moves to the first replacement when
        /// focusThumbnail is true.
        /// </summary>
        private void NotifyReplaceThumbnail(List<Tuple<DSFImage, DSFImage>> list, bool focusThumbnail)
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    ReplaceThumbnail(list);

                    if (list != null && list.Count > 0)
                    {
                        mainController.EventUpdateSortKeyText.Request(DAPUpdateSortKeyTextType.AppendAsterisk);
                    }

                    if (addThumbnailFocusChange && list != null && list.Count > 0 && focusThumbnail)
                    {
                        // Item2 is the new image of the pair, so focus moves to the replacement
                        // and not to the thumbnail it replaced.
                        ChangeFocusMoveTo(list[0].Item2, false, true);
                    }
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Installs a filtered list while keeping focus on a shown thumbnail, marks the list
        /// complete and sends the focused thumbnail to the control-state update.
        /// </summary>
        private void NotifySortFilterThumbnailList(List<DSFImage> list)
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    SetThumbnailList(list, false, true);
                    layout.ThumbnailListCompleted = true;
                }
                mainController.EventUpdateControlState.Request(layout.FocusThumbnailData);
                Invalidate();
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Empties the list, clears focus and sends a selection change with index uint.MaxValue and
        /// no images, the same empty signal SetThumbnailList sends.
        /// </summary>
        private void NotifyClearThumbnailList()
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    thumbnailList = new List<DSFImage>();
                    layout.FocusThumbnailData = null;
                    mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[] { });
                    layout.SetThumbnailList(thumbnailList, true);
                    layout.ThumbnailListCompleted = true;
                }
                Invalidate();
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void NotifyReadyImageThumbnail(DSFImage image)
        {
            Invalidate(image);

            // 描画更新は BeginInvoke で遅らせて行う
            this.BeginInvoke(new Action(() =>
            {
                Update();
            }));
        }

        private void NotifyReadyYRGBHistogram(DSFImage image)
        {
            Invalidate(image);
        }

        /// <summary>
        /// Asks for a new thumbnail bitmap sized to the longer side of its drawing rectangle, so
        /// 160×120 asks for 160, then repaints that thumbnail.
        /// </summary>
        private void NotifyImageChangedThumbnail(DSFImage image)
        {
            if (image == null || thumbnailDraw == null)
            {
                return;
            }

            Rectangle rectangle = this.thumbnailDraw.GetThumbnailImageRect(image);
            mainController.EventCreateThumbnailImage.Request(image, Math.Max(rectangle.Width, rectangle.Height));

            // 再描画
            Invalidate(image);
        }

        /// <summary>
        /// Collects the IDs of every selected thumbnail together with the files linked to it: for a
        /// movie the whole NextMovie chain, otherwise the single Child.
        /// </summary>
        private ulong[] NotifyGetSelectedThumbnailIDList()
        {
            List<ulong> list = new List<ulong>();
            thumbnailList.ForEach(t =>
            {
                if (t.Selected)
                {
                    list.Add(t.ThumbnailID);
                    // A selected movie M whose chain is M2 then M3 gives [M, M2, M3]; a selected
                    // still with a child gives its own ID and then the child's.
                    if (t.IsMovieFile)
                    {
                        for (DSFImage i = t.NextMovie; i != null; i = i.NextMovie)
                        {
                            list.Add(i.ThumbnailID);
                        }
                    }
                    else
                    {
                        DSFImage child = t.Child;
                        if (child != null)
                        {
                            list.Add(child.ThumbnailID);
                        }
                    }
                }
            });

            return list.ToArray();
        }

        private DSFImage[] NotifyGetThumbnailListWithoutMovie()
        {
            return DSFUtility.GetThumbnailListWithoutMovie(thumbnailList.ToArray()).ToArray();
        }

        private DSFImage[] NotifyGetSelectedThumbnailList()
        {
            return thumbnailList.Where(t => t != null && t.Selected == true).ToArray();
        }

        private DSFImage[] NotifyGetSelectedThumbnailListWithoutMovie()
        {
            return DSFUtility.GetThumbnailListWithoutMovie(NotifyGetSelectedThumbnailList()).ToArray();
        }

        private void NotifyTooManyThumbnails(bool isTooManyThumbnails)
        {
            this.enableTooManyThumbnailsWarningToolTip = isTooManyThumbnails;
        }

        /// <summary>
        /// Scans in list order and keeps the first pinned and the first candidate image; either
        /// item of the result is null when no thumbnail has that mark.
        /// </summary>
        private Tuple<DSFImage, DSFImage> NotifyGetPinAndCandidateImage()
        {
            DSFImage pinImage = null;
            DSFImage candImage = null;
            thumbnailList.ForEach(t =>
            {
                if (t != null)
                {
                    if (pinImage == null && t.Pin)
                    {
                        pinImage = t;
                    }
                    if (candImage == null && t.Candidate)
                    {
                        candImage = t;
                    }
                }
            });

            return Tuple.Create(pinImage, candImage);
        }

        private void NotifySelectFolderTreeNode(TreeNode node, DAPReasonForChangedTreeNode reasonType, bool folderChanged)
        {
            Action action = delegate
            {
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void NotifySelectCollectionChange(string collectionName)
        {
            Action action = delegate
            {
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Applies a select-all, invert, type, checkmark or rating selection to the layout, then
        /// keeps the focus in view and repaints; an unknown value is treated as select-all.
        /// </summary>
        private void NotifyChangeSpecialSelectThumbnail(DAPThumbnailSpecialSelectType obj)
        {
            if (layout == null)
            {
                return;
            }

            switch (obj)
            {
                case DAPThumbnailSpecialSelectType.SelectAll:
                default:
                    layout.SelectAll();
                    break;

                case DAPThumbnailSpecialSelectType.ClearAll:
                    layout.ClearAll();
                    break;

                case DAPThumbnailSpecialSelectType.InvertSelection:
                    layout.InvertSelection();
                    break;

                case DAPThumbnailSpecialSelectType.RawOnly:
                    layout.SelectRawOnly();

                    break;

                case DAPThumbnailSpecialSelectType.JpegOnly:
                    layout.SelectJpegOnly();

                    break;

                case DAPThumbnailSpecialSelectType.Checkmark1Only:
                case DAPThumbnailSpecialSelectType.Checkmark2Only:
                case DAPThumbnailSpecialSelectType.Checkmark3Only:
                case DAPThumbnailSpecialSelectType.Checkmark4Only:
                case DAPThumbnailSpecialSelectType.Checkmark5Only:
                    // Checkmark N Only selects images with checkmark N, for N from 1 to 5.
                    int state = (obj == DAPThumbnailSpecialSelectType.Checkmark5Only) ? 5 :
                        (obj == DAPThumbnailSpecialSelectType.Checkmark4Only) ? 4 :
                        (obj == DAPThumbnailSpecialSelectType.Checkmark3Only) ? 3 :
                        (obj == DAPThumbnailSpecialSelectType.Checkmark2Only) ? 2 :
                        (obj == DAPThumbnailSpecialSelectType.Checkmark1Only) ? 1 : 1;
                    layout.SelectCheckmarkOnly(state);

                    break;

                case DAPThumbnailSpecialSelectType.Rating1Over:
                case DAPThumbnailSpecialSelectType.Rating2Over:
                case DAPThumbnailSpecialSelectType.Rating3Over:
                case DAPThumbnailSpecialSelectType.Rating4Over:
                case DAPThumbnailSpecialSelectType.Rating5Over:
                case DAPThumbnailSpecialSelectType.RejectedOnly:
                    // Rating N Over passes N, and Rejected Only passes -1.
                    int rating = (obj == DAPThumbnailSpecialSelectType.RejectedOnly) ? -1 :
                        (obj == DAPThumbnailSpecialSelectType.Rating5Over) ? 5 :
                        (obj == DAPThumbnailSpecialSelectType.Rating4Over) ? 4 :
                        (obj == DAPThumbnailSpecialSelectType.Rating3Over) ? 3 :
                        (obj == DAPThumbnailSpecialSelectType.Rating2Over) ? 2 :
                        (obj == DAPThumbnailSpecialSelectType.Rating1Over) ? 1 : 1;
                    layout.SelectRatingOnly(rating);
                    break;
            }
            EnsureVisible();
            Invalidate();
        }

        private void NotifyChangeThumbnailSize(int size)
        {
            // A size of -1 is ignored.
            if (size == -1)
            {
                return;
            }

            Action action = delegate
            {
                if (layout != null && thumbnailDraw != null)
                {
                    SetThumbnailLayoutInfo(size);
                    EnsureVisible();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void NotifyChangeCheckmark()
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    Invalidate();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void NotifyChangeRating()
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    Invalidate();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Moves the thumbnail focus in the given direction on the UI thread. The move is skipped
        /// when the focus is already at that end of the list. After a focus loss it is turned into
        /// a move back to the last focused image.
        /// </summary>
        private void NotifyClickedGo(DAPClickedGo clickedGo, string filePath, bool fileDropped)
        {
            if (layout == null)
            {
                return;
            }

            int focusIndex = 0;
            // With pin and candidate preview on, the candidate image counts as the focus;
            // otherwise the controller's focus ID is used, and FindIndex gives -1 if it is not
            // found.
            if (layout.IsPinCandidatePreview)
            {
                focusIndex = thumbnailList.FindIndex(t => t.Candidate);
            }
            else
            {
                focusIndex = thumbnailList.FindIndex(t => t.ThumbnailID == mainController.FocusThumbnailID);
            }

            // サムネイルの先頭か最後のサムネイルが選択中であれば、クリックしても移動しない
            if (((clickedGo == DAPClickedGo.First || clickedGo == DAPClickedGo.Prev) && focusIndex == 0) ||
                ((clickedGo == DAPClickedGo.Next || clickedGo == DAPClickedGo.Last) && focusIndex == thumbnailList.Count - 1))
            {
                return;
            }

            // With no current focus but a previous one saved, any direction except FileTo becomes
            // MoveTo on the saved image, and the saved reference is cleared.
            if ((clickedGo != DAPClickedGo.FileTo) && (layout.FocusThumbnailData == null) && (layout.PrevFocusThumbnailData != null))
            {
                clickedGo = DAPClickedGo.MoveTo;
                layout.FocusThumbnailData = layout.PrevFocusThumbnailData;
                layout.PrevFocusThumbnailData = null;
            }


            // Each layout call returns a callback that is run only after EnsureVisible, so the
            // follow-up work sees the view already scrolled.
            Action action = delegate
            {
                if (layout != null)
                {
                    Action afterChangeFocus;
                    switch (clickedGo)
                    {
                        case DAPClickedGo.First:
                            layout.ChangeFocusToFirst(out afterChangeFocus);
                            break;

                        case DAPClickedGo.Prev:
                            layout.ChangeFocusToPrev(out afterChangeFocus);
                            break;

                        case DAPClickedGo.Next:
                            layout.ChangeFocusToNext(out afterChangeFocus);
                            break;

                        case DAPClickedGo.Last:
                            layout.ChangeFocusToLast(out afterChangeFocus);
                            break;

                        case DAPClickedGo.Up:
                            layout.ChangeFocusToUp(out afterChangeFocus);
                            break;

                        case DAPClickedGo.Down:
                            layout.ChangeFocusToDown(out afterChangeFocus);
                            break;

                        case DAPClickedGo.MoveTo:
                            layout.ChangeFocusMoveTo(layout.FocusThumbnailData.ThumbnailID, false, false, out afterChangeFocus);
                            break;

                        case DAPClickedGo.FileTo:
                            layout.ChangeFocusFileTo(filePath, out afterChangeFocus, fileDropped);
                            break;

                        // Current moves focus to the same image as MoveTo, but passes true as the
                        // third argument where MoveTo passes false.
                        case DAPClickedGo.Current:
                            layout.ChangeFocusMoveTo(layout.FocusThumbnailData.ThumbnailID, false, true, out afterChangeFocus);
                            break;

                        default:
                            afterChangeFocus = delegate
                            {
                            };
                            break;
                    }

                    EnsureVisible();

                    afterChangeFocus();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void NotifyPreviewFocusChanged(DSFImage focusImage, bool ensureVisible)
        {
            ChangeFocusMoveTo(focusImage, false, ensureVisible);
        }

        private void NotifyEnsureVisible()
        {
            Action action = delegate
            {
                EnsureVisible();
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }



        private void NotifyClickedMountON()
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    this.SetThumbnailDraw(DAPThumbnailDrawType.Mount);
                    Invalidate();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void NotifyClickedMountOFF()
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    this.SetThumbnailDraw(DAPThumbnailDrawType.Simple);
                    Invalidate();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
        private void NotifyClickedInfo()
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    this.SetThumbnailDraw(DAPThumbnailDrawType.Detail);
                    Invalidate();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Turns pin preview on or off; when the call only changes the pin or candidate type and
        /// the pin state already matches, nothing is done.
        /// </summary>
        private void NotifyChangePinSetting(bool enablePin, DAPPreviewPinCandidateType previewPinCandidateType, bool changePinCandidateType)
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    if (changePinCandidateType && (enablePin == layout.IsPinCandidatePreview))
                    {
                        return;
                    }

                    layout.ChangePinSetting(enablePin);
                    Invalidate();
                }
            };
            // Unlike the other handlers this one uses Invoke, so the caller waits until the pin
            // setting has changed.
            if (this.InvokeRequired)
            {
                this.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Moves the layout's preview focus, repaints at once with Refresh, then runs the layout's
        /// follow-up callback.
        /// </summary>
        private void NotifyChangePreviewFocusImage(ulong thumbnailID, int focusPreviewIndex)
        {
            Action action = delegate
            {
                Action afterChangeFocus;
                layout.ChangePreviewFocusImage(thumbnailID, focusPreviewIndex, out afterChangeFocus);
                this.Refresh();
                afterChangeFocus();
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Runs on the calling thread without marshalling and needs layout to be set.
        /// </summary>
        private void NotifyChangePreviewImageSelectPreview(bool isSelectPreview, DAPSelectPreviewMode selectPreviewMode)
        {
            layout.ChangeSelectPreviewMode(isSelectPreview);
            Invalidate();
        }

        private void NotifyReleaseSelectPreview(ulong thumbnailID)
        {
            Action action = delegate
            {
                if (layout != null)
                {
                    layout.ReleaseSelectPreview(thumbnailID);

                    EnsureVisible();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// On a mode change the Tether flag is updated, pin preview is turned off or else select
        /// preview is, and the undo/redo state is refreshed for the focused image.
        /// </summary>
        private void NotifyChangeMode(DAPLayoutMode mode)
        {
            addThumbnailFocusChange = (mode == DAPLayoutMode.Tether);

            if (layout.IsPinCandidatePreview)
            {
                layout.ChangePinSetting(false);
            }
            else
            {
                if (layout.IsSelectPreview)
                {
                    layout.ChangeSelectPreviewMode(false);
                }
            }

            mainController.EventUpdateUndoRedoState.Request(layout.FocusThumbnailData);
        }

        /// <summary>
        /// Only the four single and bottom layouts turn off pin preview, or select preview when pin
        /// is off.
        /// </summary>
        private void NotifyChangeLayout(DAPLayoutType type)
        {
            if (type == DAPLayoutType.MainBottom ||
                type == DAPLayoutType.MainSingle ||
                type == DAPLayoutType.TetherBottom ||
                type == DAPLayoutType.TetherSingle
               )
            {
                if (layout.IsPinCandidatePreview)
                {
                    layout.ChangePinSetting(false);
                }
                else
                {
                    if (layout.IsSelectPreview)
                    {
                        layout.ChangeSelectPreviewMode(false);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the click mode on the layout and puts the default cursor back when click mode is
        /// switched off.
        /// </summary>
        private void NotifyClickWBRGBGammaModeChanged(DSFClickType type)
        {
            if (layout != null)
            {
                layout.ClickMode = type;

                // クリックして指定するモードからクリックしないモードに変更した場合に解除
                if (layout.ClickMode == DSFClickType.None)
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private DSFClickType NotifyGetClickWhiteBalanceRGBGammaMode()
        {
            return layout.ClickMode;
        }

        private void NotifySmallWindowModeChanged(bool isSettingSmallWindow)
        {
            if (layout != null)
            {
                layout.IsSettingSmallWindow = isSettingSmallWindow;
            }
        }

        private void NotifyCopyStampModeChanged(DAPCopyStampMode mode)
        {
            if (layout != null)
            {
                layout.IsSettingCopyStamp = mode != DAPCopyStampMode.None;
            }
        }

        /// <summary>
        /// Changes AF frame drawing, repaints and saves the choice at once, so it holds after a
        /// restart.
        /// </summary>
        private void NotifyThumbnailAFFrameChanged(bool drawAFFrame)
        {
            thumbnailDraw.DrawAFFrame = drawAFFrame;
            Invalidate();
            Properties.Settings.Default.ThumbnailAFFrame = drawAFFrame;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Passes the focus-based and candidate-based flag sets to UpdateDisableTargetItem in
        /// opposite order depending on whether the pinned image has focus, for both the previous
        /// and next control pairs.
        /// </summary>
        private void NotifyIsPinImageFocusChanged(bool isPinImageFocus)
        {
            if (isPinImageFocus)
            {
                UpdateDisableTargetItem(PrevFocusFlags, PrevCandidateFlags, goFirstControl, goPrevControl);
                UpdateDisableTargetItem(NextFocusFlags, NextCandidateFlags, goNextControl, goLastControl);
            }
            else
            {
                UpdateDisableTargetItem(PrevCandidateFlags, PrevFocusFlags, goFirstControl, goPrevControl);
                UpdateDisableTargetItem(NextCandidateFlags, NextFocusFlags, goNextControl, goLastControl);
            }
        }

        // ソートフィルタの有効・無効が切り替わるたびに反応する
        private void NotifyFilterChanged(bool enable, bool applyFilter)
        {
            // Enabling a disabled panel, or any call while the controller's isUpdating is set,
            // clears isUpdating and rebuilds the filters; passing true stops ApplyFilterInfo from
            // raising EventFilterChanged again inside this handler.
            if ((!this.Enabled && enable) || mainController.isUpdating)
            {
                mainController.isUpdating = false;

                // ソートフィルタ項目適用
                this.Enabled = enable;

                //  ソートフィルタ適用
                ApplyFilterInfo(true);
            }
            else
            {
                this.Enabled = enable;
            }

            // Every column of every grid is recoloured; the enabled and disabled schemes differ in
            // text, background and selection colours.
            foreach (DataGridView filterItemListBox in this.filterItemListBoxes)
            {
                for (int j = 0; j < filterItemListBox.ColumnCount; j++)
                {
                    if (enable)
                    {
                        filterItemListBox.Columns[j].DefaultCellStyle.ForeColor = Color.FromArgb(200, 200, 200);
                        filterItemListBox.Columns[j].DefaultCellStyle.SelectionForeColor = Color.White;
                        filterItemListBox.Columns[j].DefaultCellStyle.BackColor = Color.FromArgb(38, 38, 38);
                        filterItemListBox.BackgroundColor = Color.FromArgb(38, 38, 38);
                        filterItemListBox.Columns[j].DefaultCellStyle.SelectionBackColor = Color.FromArgb(110, 110, 110);
                    }
                    else
                    {
                        // In the disabled state, rows other than row 0 and selected rows are
                        // removed, from the bottom up, and the rows left show a count of "0".
                        filterItemListBox.Columns[j].DefaultCellStyle.ForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBox.Columns[j].DefaultCellStyle.SelectionForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBox.Columns[j].DefaultCellStyle.BackColor = Color.FromArgb(48, 48, 48);
                        filterItemListBox.BackgroundColor = Color.FromArgb(48, 48, 48);
                        filterItemListBox.Columns[j].DefaultCellStyle.SelectionBackColor = Color.FromArgb(56, 56, 56);

                        // 無効時は選択中のアイテムと先頭アイテムのみ残し、件数を0にする
                        for (int k = filterItemListBox.RowCount - 1; k >= 0; k--)
                        {
                            // 選択されているアイテム、もしくは「すべて」アイテムの場合
                            if (filterItemListBox.Rows[k].Selected || k == 0)
                            {
                                filterItemListBox.Rows[k].Cells[1].Value = "0";
                            }
                            else
                            {
                                filterItemListBox.Rows.RemoveAt(k);
                            }
                        }
                    }
                }
            }
        }

        #endregion コールバック関数

        /// <summary>
        /// Frees thumbnail bitmaps that have left the cached window around the visible range. Each
        /// window is widened by the backward and forward cache counts and clamped into 0..Count-1.
        /// </summary>
        private void DisposeInvisibleThumbnail(List<DSFImage> list, int newVisibleStartIndex, int newVisibleEndIndex, int oldVisibleStartIndex, int oldVisibleEndIndex)
        {
            if (list == null || list.Count == 0)
            {
                return;
            }

            // With 100 items, visible range 40–49, a backward count of 10 and a forward count of
            // 20, the new window is 30–69; an old visible range of 10–19 gives the old window
            // 0–39.
            int newStartIndex = (newVisibleStartIndex - DAPProgram.XmlSettings.ThumbnailCacheCountBackward).Clamp(0, list.Count - 1);
            int newEndIndex = (newVisibleEndIndex + DAPProgram.XmlSettings.ThumbnailCacheCountForward).Clamp(0, list.Count - 1);

            int oldStartIndex = (oldVisibleStartIndex - DAPProgram.XmlSettings.ThumbnailCacheCountBackward).Clamp(0, list.Count - 1);
            int oldEndIndex = (oldVisibleEndIndex + DAPProgram.XmlSettings.ThumbnailCacheCountForward).Clamp(0, list.Count - 1);

            // The inner pass frees the parts of the old window that the new one no longer covers;
            // the outer pass frees the old window when the two do not overlap at all.
            DisposeInnerIndexLength(thumbnailList, newStartIndex, newEndIndex, oldStartIndex, oldEndIndex);
            DisposeOuterIndexLength(thumbnailList, newStartIndex, newEndIndex, oldStartIndex, oldEndIndex);
        }

        private void DisposeOuterIndexLength(List<DSFImage> list, int newStartIndex, int newEndIndex, int oldStartIndex, int oldEndIndex)
        {
            if (list == null)
            {
                return;
            }

            // Only runs when the old window lies wholly before or after the new one.
            if (oldStartIndex > newEndIndex || oldEndIndex < newStartIndex)
            {
                if (list.InRange(oldStartIndex, oldEndIndex))
                {
                    for (int i = oldStartIndex; i < oldEndIndex; i++)
                    {
                        if (list[i] != null)
                        {
                            list[i].DisposeThumbnail();
                        }
                    }
                }
            }
        }

        private static void DisposeInnerIndexLength(List<DSFImage> list, int newStartIndex, int newEndIndex, int oldStartIndex, int oldEndIndex)
        {
            if (list == null)
            {
                return;
            }

            // Frees from the old start up to the new start when the window's start has moved
            // forward; in the example above, items 0–29.
            if (newStartIndex > oldStartIndex && list.InRange(oldStartIndex) && list.InRange(oldStartIndex, newStartIndex))
            {
                for (int i = oldStartIndex; i < newStartIndex; i++)
                {
                    if (list[i] != null)
                    {
                        list[i].DisposeThumbnail();
                    }
                }
            }

            // Frees the items after the new end up to the old end when the window's end has moved
            // back.
            if (newEndIndex < oldEndIndex && list.InRange(newEndIndex) && list.InRange(newEndIndex, oldEndIndex))
            {
                for (int i = newEndIndex + 1; i <= oldEndIndex; i++)
                {
                    list[i].DisposeThumbnail();
                }
            }
        }

        /// <summary>
        /// Installs a new list in the view and layout, picks a focused thumbnail if the old focus
        /// is gone, sends the new order with the visible range, and updates the layout.
        /// </summary>
        private void SetThumbnailList(List<DSFImage> list, bool disposeThumbnail, bool maintainThumbnailFocus)
        {
            if (list == null || layout == null)
            {
                return;
            }

            // Null entries are dropped, so thumbnailList never holds null after this point.
            thumbnailList = list.Where(t => t != null).ToList();

            // フォーカスされた画像がリストに存在するかチェック
            if (maintainThumbnailFocus && 0 <= thumbnailList.Count() && thumbnailList.FindIndex(item => item.Focused) == -1)
            {
                // If no thumbnail is focused, the new focus is the thumbnail matching the main
                // window's ReceiveFilePath when one is set, otherwise the first selected one.
                int index = -1;
                // ReceiveFilePath is cleared only when a thumbnail matches it, so an unmatched
                // path is still there for the next list.
                if (string.IsNullOrEmpty(DAPMainWindow.Instance.ReceiveFilePath))
                {
                    // 選択ファイルがあるかチェックし、ある場合インデックスを取得
                    index = thumbnailList.FindIndex(t => t.Selected);
                }
                else
                {
                    // 指定されたファイルパスに一致するかチェックし、ある場合インデックスを取得
                    index = thumbnailList.FindIndex(t => t.HasPath(DAPMainWindow.Instance.ReceiveFilePath));

                    // 一致するファイルが見つかった場合、指定パスをクリアする
                    if (index != -1)
                    {
                        DAPMainWindow.Instance.ReceiveFilePath = string.Empty;
                    }
                }

                // The picked thumbnail is selected and focused, and the controller is told with
                // its index and all selected images.
                if (index != -1)
                {
                    // 取得できた場合フォーカスさせる
                    thumbnailList[index].Selected = true;
                    thumbnailList[index].Focused = true;
                    layout.FocusThumbnailData = thumbnailList[index];
                    mainController.EventThumbnailSelectChanged.Request(thumbnailList[index], (uint)index, thumbnailList.Where(t => t.Selected == true).ToArray());
                }
                else
                {
                    // 取得できない場合
                    layout.FocusThumbnailData = null;
                    // With nothing to focus, the controller gets index uint.MaxValue and an empty
                    // selection.
                    mainController.EventThumbnailSelectChanged.Request(null, uint.MaxValue, new DSFImage[] { });
                }
            }
            else if (layout.IsSelectPreview)
            {
                // 一斉プレビューの場合
                int index2 = thumbnailList.FindIndex(t => t.Focused);
                // In select-preview mode the focused thumbnail is reported again, so the previews
                // follow the new list.
                if (index2 != -1)
                {
                    mainController.EventThumbnailSelectChanged.Request(thumbnailList[index2], (uint)index2, thumbnailList.Where(t => t.Selected == true).ToArray());
                }
            }

            layout.SetThumbnailList(thumbnailList, disposeThumbnail);
            // The order change is flagged only in QuickCheck and SelectEdit modes.
            var isOrderChange = DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.QuickCheck;
            if (!isOrderChange) isOrderChange = DAPLayoutManager.Instance.CurrentLayoutMode == DAPLayoutMode.SelectEdit;
            mainController.EventChangeThumbnailListOrder.Request(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, isOrderChange);
            UpdateLayout();
            EnsureVisible();
        }

        /// <summary>
        /// Add, delete and replace change the layout first, then go through UpdateThumbnailList to
        /// send the new order and repaint.
        /// </summary>
        private void AddThumbnailList(List<Indexed<DSFImage>> list)
        {
            if (layout != null)
            {
                layout.AddThumbnailList(list);
                UpdateThumbnailList();
            }
        }

        private void DeleteThumbnailList(List<DSFImage> list)
        {
            if (layout != null)
            {
                layout.DeleteThumbnailList(list);

                UpdateThumbnailList();
            }
        }

        private void ReplaceThumbnail(List<Tuple<DSFImage, DSFImage>> list)
        {
            if (layout != null)
            {
                layout.ReplaceThumbnail(list);

                UpdateThumbnailList();
            }
        }

        /// <summary>
        /// Sends the list with the visible range, refreshes the layout and paints at once with
        /// Refresh.
        /// </summary>
        private void UpdateThumbnailList()
        {
            mainController.EventChangeThumbnailListOrder.Request(thumbnailList, layout.VisibleStartIndex, layout.VisibleEndIndex, false);
            UpdateLayout();
            Refresh();
        }

        /// <summary>
        /// Picks the draw type saved for the current layout mode, then overrides it: Detail in the
        /// four multi layouts, or any type in select-edit mode, becomes Mount, and quick check uses
        /// Simple.
        /// </summary>
        public void SetThumbnailDraw()
        {
            DAPThumbnailDrawType type = GetThumbnailDrawType();

            if ((type == DAPThumbnailDrawType.Detail
                && (DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.MainMultiBottom
                    || DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.MainMultiLeft
                    || DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.TetherMultiBottom
                    || DAPLayoutManager.Instance.CurrentLayoutType == DAPLayoutType.TetherMultiLeft))
                || DAPLayoutManager.Instance.IsSelectEditMode)
            {
                type = DAPThumbnailDrawType.Mount;
            }
            else if (DAPLayoutManager.Instance.IsQuickCheckMode)
            {
                type = DAPThumbnailDrawType.Simple;
            }

            // Synchronises the context menu check marks after the type is applied.
            this.SetThumbnailDraw(type);

            // コンテキストメニューのチェック状態を設定内容に一致させる
            mainController.EventContextMenuThumbnailBarViewDefaultChecked.Request();
        }

        /// <summary>
        /// Replaces the thumbnail drawer with one of the given type that copies the old drawer's
        /// settings, saves the type for the current mode and picks the matching layout info list.
        /// </summary>
        private void SetThumbnailDraw(DAPThumbnailDrawType type)
        {
            if (layout != null)
            {
                // The layout gets the new drawer, so both draw with the same object.
                var newThumbnailDraw = DAPThumbnailDraw.CreateThumbnailDraw(type, this.mainController);
                newThumbnailDraw.CopySettings(thumbnailDraw);
                thumbnailDraw = newThumbnailDraw;
                layout.SetThumbanilDraw(thumbnailDraw);

                SetThumbnailDrawType(type);
                // Detail and Simple have their own info lists; every other type uses the Mount
                // list.
                thumbnailLayoutInfos = (type == DAPThumbnailDrawType.Detail) ? DAPThumbnailLayoutInfo.DetailThumbnailLayoutInfoList :
                    (type == DAPThumbnailDrawType.Simple) ? DAPThumbnailLayoutInfo.SimpleThumbnailLayoutInfoList : DAPThumbnailLayoutInfo.MountThumbnailLayoutInfoList;
                SetThumbnailLayoutInfo(CurrentThumbnailSizeIndex);

                // コンテキストメニューのAFフレーム表示を設定内容に一致させる
                mainController.EventContextMenuThumbnailAFFrameChanged.Request(Properties.Settings.Default.ThumbnailAFFrame);
            }
        }

        /// <summary>
        /// Outside a thumbnail layout Mount is returned; inside, the saved text for mode N is read
        /// from element N-1, so mode 2 reads element 1, and Enum.Parse throws on text that is not a
        /// draw type name.
        /// </summary>
        public DAPThumbnailDrawType GetThumbnailDrawType()
        {
            if (DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                return (DAPThumbnailDrawType)System.Enum.Parse(typeof(DAPThumbnailDrawType), Properties.Settings.Default.ThumbnailDrawTypes[(int)DAPLayoutManager.Instance.CurrentLayoutMode - 1]);
            }
            else
            {
                return DAPThumbnailDrawType.Mount;
            }
        }

        /// <summary>
        /// Saves the type under the current mode's slot, but only in a thumbnail layout.
        /// </summary>
        private void SetThumbnailDrawType(DAPThumbnailDrawType thumbnailDrawType)
        {
            int index = ((int)DAPLayoutManager.Instance.CurrentLayoutMode - 1).Clamp(0, Properties.Settings.Default.ThumbnailDrawTypes.Count);
            if (DAPLayoutManager.Instance.IsThumbnailLayout)
            {
                Properties.Settings.Default.ThumbnailDrawTypes[index] = thumbnailDrawType.ToString();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Builds a layout of the given type and lets it take over the old layout's settings and
        /// the current list; a null result leaves the old layout in place.
        /// </summary>
        public void SetThumbnailLayout(DAPThumbnailLayoutType type)
        {
            ILayout newLayout = DAPThumbnailLayout.CreateThumbnailLayout(type, this.mainController);

            if (newLayout != null)
            {
                // Any layout type other than Manual sizes thumbnails automatically.
                this.autoThumbnailSize = (type != DAPThumbnailLayoutType.Manual);

                // The old layout is passed by ref, and the field is replaced only after the copy.
                newLayout.CopySettings(ref layout, thumbnailList);
                layout = newLayout;

                SetThumbnailLayoutInfo(CurrentThumbnailSizeIndex);
            }
        }

        private void SetThumbnailLayoutInfo(int index)
        {
        }

        /// <summary>
        /// Records the view size and works out the mouse wheel step from it.
        /// </summary>
        private void UpdateLayout()
        {
            canvasSize = this.Size;
            if (layout != null)
            {
                // A quarter of the height for vertical or other scrolling and a quarter of the
                // width for horizontal; an 800 px wide horizontal view gives 200.
                mouseWheelDelta = (layout.ScrollDirection == DAPThumbnailScrollDirection.Vertical) ? canvasSize.Height / 4
                    : ((layout.ScrollDirection == DAPThumbnailScrollDirection.Horizontal) ? canvasSize.Width / 4 : canvasSize.Height / 4);
            }
            SetScrollBarEnable();
        }

        private void SetScrollBarEnable()
        {
        }

        private void EnsureVisible()
        {
            if (layout == null)
            {
                Refresh();
                return;
            }
        }

        private void MoveSelectedThumbnail(int index)
        {
            if (layout != null)
            {
                layout.MoveSelectedThumbnail(index);
            }
        }

        /// <summary>
        /// Up is checked against the previous control and Down against the next control, so all
        /// four directions follow the same flags as the go buttons.
        /// </summary>
        private bool ChangeFocusImageEnabled(DAPClickedGo clickedGo)
        {
            if (
                (clickedGo == DAPClickedGo.First && !goFirstControl.Enabled) ||
                ((clickedGo == DAPClickedGo.Prev || clickedGo == DAPClickedGo.Up) && !goPrevControl.Enabled) ||
                ((clickedGo == DAPClickedGo.Next || clickedGo == DAPClickedGo.Down) && !goNextControl.Enabled) ||
                (clickedGo == DAPClickedGo.Last && !goLastControl.Enabled)
                )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Does nothing while the layout manager does not allow focus changes; otherwise sends the
        /// direction with no file path.
        /// </summary>
        private void ChangeFocusImage(DAPClickedGo clickedGo)
        {
            if (!DAPLayoutManager.Instance.CanChangeFocusImage)
            {
                return;
            }

            NotifyClickedGo(clickedGo, string.Empty, false);
        }

        /// <summary>
        /// A null image is ignored; after the move the view either scrolls the focus into view or
        /// just repaints, then runs the layout's callback.
        /// </summary>
        private void ChangeFocusMoveTo(DSFImage focusImage, bool keepSelection, bool ensureVisible)
        {
            if (focusImage == null)
            {
                return;
            }

            Action action = delegate
            {
                if (layout != null)
                {
                    Action afterChangeFocus;
                    layout.ChangeFocusMoveTo(focusImage.ThumbnailID, keepSelection, false, out afterChangeFocus);

                    if (ensureVisible)
                    {
                        EnsureVisible();
                    }
                    else
                    {
                        Refresh();
                    }

                    afterChangeFocus();
                }
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Starts a drag of the selected files, with each image's child and any existing THM file,
        /// carrying flags that mark the drag as coming from this view and whether a collection is
        /// selected.
        /// </summary>
        private bool StartDragDrop(Point pointInControl)
        {


            bool result = false;

            DSFImage[] selectedThumbnailList = mainController.EventGetSelectedThumbnailList.Request();
            List<string> pathList = new List<string>();
            // A selected image adds its own path, then its child's path, then its THM path if that
            // file exists.
            Array.ForEach(selectedThumbnailList, i =>
            {
                if (i != null)
                {
                    pathList.Add(i.FullName);
                    DSFImage child = i.Child;
                    if (child != null)
                    {
                        pathList.Add(child.FullName);
                    }
                    string thmPath = i.ThmFullName;
                    if (JALLETORUtility.FileExists(thmPath))
                    {
                        pathList.Add(thmPath);
                    }
                }
            });

            if (pathList.Count > 0)
            {
                try
                {
                    DataObject data = new DataObject();
                    // Read once, so the data flag and the allowed effect use the same value.
                    bool isFromCollection = mainController.IsCollectionSelected;
                    data.SetData(DataFormats.FileDrop, pathList.ToArray());
                    data.SetData(JALLETORConst.IsDragFromThumbnail, true);
                    data.SetData(JALLETORConst.IsDragFromCollectionThumbnail, isFromCollection);

                    Bitmap dragBitmap = null;
                    try
                    {
                        // From a collection only copying is allowed; from a folder both move and
                        // copy are offered.
                        DragDropEffects effect = isFromCollection ? DragDropEffects.Copy : DragDropEffects.Move | DragDropEffects.Copy;

                        // A stacked image is made when two or more paths are dragged, even when
                        // they all come from one selected image.
                        dragBitmap = CreateDragBitmap(pathList.Count >= 2);
                        if (dragBitmap != null)
                        {
                            // The floating window is offset by half the bitmap size so its centre
                            // sits on the cursor; a 161×121 bitmap gives (-80, -60).
                            using (DAPDraggingWindow dragw = draggingWindow = new DAPDraggingWindow(dragBitmap, Cursor.Position, new Point(-dragBitmap.Width / 2, -dragBitmap.Height / 2)))
                            {
                                draggingWindow.Show();
                                try
                                {
                                    // DoDragDrop blocks until the drag ends; the result is true
                                    // for any effect other than None.
                                    result = DoDragDrop(data, effect) != DragDropEffects.None;
                                }
                                finally
                                {
                                    draggingWindow.Hide();
                                }
                            }
                        }
                        else
                        {
                            result = DoDragDrop(data, effect) != DragDropEffects.None;
                        }
                    }
                    finally
                    {
                        if (dragBitmap != null)
                        {
                            dragBitmap.Dispose();
                            dragBitmap = null;
                        }

                        // Cleared in finally, so later QueryContinueDrag calls stop moving a
                        // window that is gone.
                        draggingWindow = null;
                    }
                }
                finally
                {
                    // The insert caret is hidden however the drag ended.
                    layout.ShowDragCarret = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Draws the focused thumbnail into a translucent bitmap for the drag image, as three
        /// stacked copies when isMulti is true; any failure gives null, and StartDragDrop then
        /// drags without an image.
        /// </summary>
        private Bitmap CreateDragBitmap(bool isMulti)
        {
            if (this.thumbnailDraw == null || layout == null)
            {
                return null;
            }
            Bitmap bitmap = null;
            try
            {
                // The bitmap is one pixel larger than the thumbnail rectangle in each direction;
                // 160×120 gives 161×121.
                using (Bitmap tmpBitmap = new Bitmap(this.thumbnailDraw.ThumbnailRectangle.Width + 1, this.thumbnailDraw.ThumbnailRectangle.Height + 1))
                {
                    using (Graphics graphics = Graphics.FromImage(tmpBitmap))
                    {
                        this.thumbnailDraw.Draw(graphics, mainController.FocusThumbnail, layout.GetFocusThumbnailIndex(), true, false);
                    }
                    if (isMulti)
                    {
                        // The stack canvas is 16 px larger each way: 161×121 becomes 177×137.
                        using (Bitmap multiBitmap = new Bitmap(tmpBitmap.Width + 16, tmpBitmap.Height + 16))
                        {
                            using (ImageAttributes imageAttributes = new ImageAttributes())
                            {
                                // Only the alpha scale changes in this matrix; colour channels
                                // pass through unchanged.
                                ColorMatrix newColorMatrix = new ColorMatrix()
                                {
                                    Matrix00 = 1.0f,
                                    Matrix11 = 1.0f,
                                    Matrix22 = 1.0f,
                                    Matrix33 = 0.4f,
                                    Matrix44 = 1.0f
                                };

                                using (Bitmap tmpBitmap2 = new Bitmap(this.thumbnailDraw.ThumbnailRectangle.Width + 1, this.thumbnailDraw.ThumbnailRectangle.Height + 1))
                                {
                                    using (Graphics graphics = Graphics.FromImage(tmpBitmap2))
                                    {
                                        this.thumbnailDraw.Draw(graphics, mainController.FocusThumbnail, layout.GetFocusThumbnailIndex(), false, false);
                                    }
                                    using (Graphics multiGraphics = Graphics.FromImage(multiBitmap))
                                    {
                                        // Copy i is placed 4 px further up and left than copy i-1:
                                        // copy 0 at (16,16), copy 1 at (12,12), and copy 2, the
                                        // thumbnail drawn with the fourth argument true, at (8,8)
                                        // on top.
                                        for (int i = 0; i < 3; i++)
                                        {
                                            imageAttributes.SetColorMatrix(newColorMatrix);

                                            multiGraphics.DrawImage(i == 2 ? tmpBitmap : tmpBitmap2,
                                                new Rectangle(multiBitmap.Width - tmpBitmap.Width - (int)(ThumbnailDragStartMargin / 4) * i, multiBitmap.Height - tmpBitmap.Height - (int)(ThumbnailDragStartMargin / 4) * i,
                                                tmpBitmap.Width, tmpBitmap.Height), 0, 0, tmpBitmap.Width, tmpBitmap.Height, GraphicsUnit.Pixel, imageAttributes);

                                            // Alpha rises 0.4, 0.7, 1.0 across the three copies,
                                            // so the top copy is the most solid.
                                            newColorMatrix.Matrix33 += 0.3f;
                                        }
                                    }
                                }
                                bitmap = new Bitmap(multiBitmap.Width, multiBitmap.Height);
                                using (Graphics graphics = Graphics.FromImage(bitmap))
                                {
                                    // The stack is drawn once more at 0.7 alpha, so the copies end
                                    // at about 0.28, 0.49 and 0.7.
                                    newColorMatrix.Matrix33 = 0.7f;
                                    imageAttributes.SetColorMatrix(newColorMatrix);

                                    graphics.DrawImage(multiBitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, multiBitmap.Width, multiBitmap.Height, GraphicsUnit.Pixel, imageAttributes);
                                }
                            }
                            return bitmap;
                        }
                    }
                    // A single drag image is the thumbnail drawn at 0.7 alpha.
                    bitmap = new Bitmap(tmpBitmap.Width, tmpBitmap.Height);
                    using (ImageAttributes imageAttributes = new ImageAttributes())
                    {
                        ColorMatrix newColorMatrix = new ColorMatrix()
                        {
                            Matrix00 = 1.0f,
                            Matrix11 = 1.0f,
                            Matrix22 = 1.0f,
                            Matrix33 = 0.7f,
                            Matrix44 = 1.0f,
                        };
                        imageAttributes.SetColorMatrix(newColorMatrix);
                        using (Graphics graphics = Graphics.FromImage(bitmap))
                        {
                            graphics.DrawImage(tmpBitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, tmpBitmap.Width, tmpBitmap.Height, GraphicsUnit.Pixel, imageAttributes);
                        }
                    }
                }
                return bitmap;
            }
            catch
            {
                // Exceptions are caught here, the partly made bitmap is disposed, and null is
                // returned.
                if (bitmap != null)
                {
                    bitmap.Dispose();
                    bitmap = null;
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Chooses the drop effect: None unless the left button is down and file data is present;
        /// Move or Copy for thumbnails from this view; and for outside files, rules based on
        /// collection mode, modifier keys and drive roots.
        /// </summary>
        private DragDropEffects GetDropEffects(DragEventArgs e)
        {
            if (MouseButtons != MouseButtons.Left)
            {
                return DragDropEffects.None;
            }
            if (layout != null)
            {
                layout.ShowDragCarret = false;
            }
            // The caret was hidden just above, so it shows only for a drag from this view.
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                return DragDropEffects.None;
            }

            // サムネイルからのアイテムか
            if (DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromThumbnail))
            {
                if (layout != null)
                {
                    layout.ShowDragCarret = true;
                }

                // Thumbnails dragged from a collection view can only be copied; others are moved.
                return DAPDragDropUtility.GetDropFormatFlag(e, JALLETORConst.IsDragFromCollectionThumbnail) ? DragDropEffects.Copy : DragDropEffects.Move;
            }

            // パスを取得
            string[] pathList;
            string[] directoryPathList;
            DAPDragDropUtility.GetDropFileDirectoryList(e, out pathList, out directoryPathList);
            // Only the first dropped path is checked for a root and for coming from the recycle
            // bin.
            if (pathList.Length == 0)
            {
                return DragDropEffects.None;
            }
            string sourceDrive = Path.GetPathRoot(pathList[0]);
            if (string.IsNullOrEmpty(sourceDrive))
            {
                return DragDropEffects.None;
            }

            // ゴミ箱からドロップされたか
            if (DAPDragDropUtility.IsDropFileFromRecycleBin(pathList[0]))
            {
                return DragDropEffects.None;
            }

            // Files dropped on a collection are always copied.
            if (mainController.IsCollectionSelected)
            {
                return DragDropEffects.Copy;
            }
            else
            {
                if (!JALLETORUtility.DirectoryExists(viewingFolderPath))
                {
                    return DragDropEffects.None;
                }

                string destinationDrive = Path.GetPathRoot(viewingFolderPath);
                if (string.IsNullOrEmpty(destinationDrive))
                {
                    return DragDropEffects.None;
                }

                // Ctrl
                if ((e.KeyState & 8) == 8)
                {
                    // KeyState bit 8 is Ctrl and forces Copy; it is tested before Shift, so with
                    // both held, Copy wins.
                    return DragDropEffects.Copy;
                }

                // Shift
                if ((e.KeyState & 4) == 4)
                {
                    // KeyState bit 4 is Shift and forces Move.
                    return DragDropEffects.Move;
                }

                // Roots are compared without case: C:\a.jpg dropped into D:\pics is copied, and
                // into c:\pics it is moved.
                if (String.Compare(destinationDrive, sourceDrive, true) != 0)
                {
                    return DragDropEffects.Copy;
                }
                else
                {
                    return DragDropEffects.Move;
                }
            }
        }

        /// <summary>
        /// Ends a rubber-band or click selection in the layout; the left button scrolls the focus
        /// into view, other buttons only repaint, and the layout's callback runs last.
        /// </summary>
        private void SetFocusSelectImagesInRubberBand(MouseEventArgs e, Point mousePoint, out Point fullImagePoint)
        {
            Action afterChangeSelectImage;

            layout.MouseUp(mousePoint, e.Button, e.Clicks, AutoScrollPosition, out fullImagePoint, out afterChangeSelectImage);

            if (e.Button == MouseButtons.Left)
            {
                EnsureVisible();
            }
            else
            {
                Refresh();
            }

            afterChangeSelectImage();
        }

        public void Invalidate(DSFImage image)
        {
        }

        /// <summary>
        /// Suppresses the focus rectangle on every row and, once per paint of the first displayed
        /// row, shows and sizes the scroll bars of all three grids.
        /// </summary>
        private void filterItemListBox_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // The previous flag value is kept and put back at the end, so a paint nested inside
            // this one skips the scroll bar work and the outer call resets the flag correctly.
            bool tmpIsRawPrePaintWorking = isRawPrePaintWorking;
            isRawPrePaintWorking = true;
            // Removing the Focus part stops the dotted focus outline from being drawn.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
            if (e.IsFirstDisplayedRow && !tmpIsRawPrePaintWorking)
            {
                ShowVerticalScrollBar(filterItemListBoxes[0], vScrollBar[0]);
                SetItemNumMargin(filterItemListBoxes[0], vScrollBar[0]);
                ShowVerticalScrollBar(filterItemListBoxes[1], vScrollBar[1]);
                SetItemNumMargin(filterItemListBoxes[1], vScrollBar[1]);
                ShowVerticalScrollBar(filterItemListBoxes[2], vScrollBar[2]);
                SetItemNumMargin(filterItemListBoxes[2], vScrollBar[2]);
            }
            isRawPrePaintWorking = tmpIsRawPrePaintWorking;
        }

        /// <summary>
        /// Runs on both grid and scroll bar visibility changes; when the scroll bar's visibility
        /// differs from the value last seen, it is shown again and a disabled grid gets its
        /// disabled colours back.
        /// </summary>
        private void filterItemListBox0_VisibleChanged(object sender, EventArgs e)
        {
            // Showing the bar raises VisibleChanged again; this flag makes that nested call return
            // at once.
            if (isListBox0VisibleChangedWorking)
            {
                return;
            }
            isListBox0VisibleChangedWorking = true;
            // Compares with the saved flag, so a change back to the old value after a nested call
            // is still detected.
            if(vScrollBarVisibleFlag0 != vScrollBar[0].Visible)
            {
                ShowVerticalScrollBar(filterItemListBoxes[0], vScrollBar[0]);
                if (!filterItemListBoxes[0].Enabled)
                {
                    for (int j = 0; j < filterItemListBoxes[0].ColumnCount; j++)
                    {
                        // 無効時の表示色を再設定する
                        filterItemListBoxes[0].Columns[j].DefaultCellStyle.ForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBoxes[0].Columns[j].DefaultCellStyle.SelectionForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBoxes[0].Columns[j].DefaultCellStyle.BackColor = Color.FromArgb(48, 48, 48);
                        filterItemListBoxes[0].BackgroundColor = Color.FromArgb(48, 48, 48);
                        filterItemListBoxes[0].Columns[j].DefaultCellStyle.SelectionBackColor = Color.FromArgb(56, 56, 56);
                    }
                }
            }
            // The flag is updated on every call, even when nothing was changed.
            vScrollBarVisibleFlag0 = vScrollBar[0].Visible;
            isListBox0VisibleChangedWorking = false;
        }
        /// <summary>
        /// Same steps as the filter 0 handler, for grid 1 and its scroll bar.
        /// </summary>
        private void filterItemListBox1_VisibleChanged(object sender, EventArgs e)
        {
            if (isListBox1VisibleChangedWorking)
            {
                return;
            }
            isListBox1VisibleChangedWorking = true;
            if (vScrollBarVisibleFlag1 != vScrollBar[1].Visible)
            {
                ShowVerticalScrollBar(filterItemListBoxes[1], vScrollBar[1]);
                if (!filterItemListBoxes[1].Enabled)
                {
                    for (int j = 0; j < filterItemListBoxes[1].ColumnCount; j++)
                    {
                        filterItemListBoxes[1].Columns[j].DefaultCellStyle.ForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBoxes[1].Columns[j].DefaultCellStyle.SelectionForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBoxes[1].Columns[j].DefaultCellStyle.BackColor = Color.FromArgb(48, 48, 48);
                        filterItemListBoxes[1].BackgroundColor = Color.FromArgb(48, 48, 48);
                        filterItemListBoxes[1].Columns[j].DefaultCellStyle.SelectionBackColor = Color.FromArgb(56, 56, 56);
                    }
                }
            }
            vScrollBarVisibleFlag1 = vScrollBar[1].Visible;
            isListBox1VisibleChangedWorking = false;
        }

        /// <summary>
        /// Same steps as the filter 0 handler, for grid 2 and its scroll bar.
        /// </summary>
        private void filterItemListBox2_VisibleChanged(object sender, EventArgs e)
        {
            if (isListBox2VisibleChangedWorking)
            {
                return;
            }
            isListBox2VisibleChangedWorking = true;
            if (vScrollBarVisibleFlag2 != vScrollBar[2].Visible)
            {
                ShowVerticalScrollBar(filterItemListBoxes[2], vScrollBar[2]);
                if (!filterItemListBoxes[2].Enabled)
                {
                    for (int j = 0; j < filterItemListBoxes[2].ColumnCount; j++)
                    {
                        filterItemListBoxes[2].Columns[j].DefaultCellStyle.ForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBoxes[2].Columns[j].DefaultCellStyle.SelectionForeColor = Color.FromArgb(85, 85, 85);
                        filterItemListBoxes[2].Columns[j].DefaultCellStyle.BackColor = Color.FromArgb(48, 48, 48);
                        filterItemListBoxes[2].BackgroundColor = Color.FromArgb(48, 48, 48);
                        filterItemListBoxes[2].Columns[j].DefaultCellStyle.SelectionBackColor = Color.FromArgb(56, 56, 56);
                    }
                }
            }
            vScrollBarVisibleFlag2 = vScrollBar[2].Visible;
            isListBox2VisibleChangedWorking = false;
        }

        /// <summary>
        /// Sizes the spare third column: when the rows fit in the scroll bar's height, or there are
        /// none, it is made two pixels wider than the bar; otherwise its width is 0.
        /// </summary>
        private void SetItemNumMargin(DataGridView view, VScrollBar vScrlBar)
        {

            // Adds up every row height; three 21 px rows give 63, which fits beside a bar of 81
            // px.
            int rowHeight = 0;
            for (int i = 0; i < view.RowCount; i++)
            {
                rowHeight += view.Rows[i].Height;
            }

            // With a 17 px bar, rows that fit make the column 19 px wide.
            if (rowHeight < vScrlBar.Height || rowHeight == 0)
            {
                view.Columns[2].Width = vScrlBar.Width + 2;
            }
            else
            {
                view.Columns[2].Width = 0;
            }
           
        }
        /// <summary>
        /// Keeps the grid's vertical scroll bar shown at the right edge, inset by ScrollBarMargin,
        /// even when the rows fit.
        /// </summary>
        private void ShowVerticalScrollBar(DataGridView view, VScrollBar vScrlBar)
        {
            // Mono: the grid hides its own bar in every paint and repaints at once; showing it again here never ends
            if (Type.GetType("Mono.Runtime") != null) return;
            if (vScrlBar.Visible == false)
            {
                // For a 192×83 client and a 17 px bar the bar goes to (174, 1) at 17×81.
                vScrlBar.Location = new Point(view.ClientRectangle.Width - vScrlBar.Width - ScrollBarMargin, ScrollBarMargin);
                vScrlBar.Size = new Size(vScrlBar.Width, view.ClientRectangle.Height - (ScrollBarMargin * 2));
                vScrlBar.Show();
            }
        }
        /// <summary>
        /// Draws each combo item: selected items white on grey 110, other items grey 200 on grey
        /// 64, with the text inset 3 px from the left.
        /// </summary>
        private void filterKeyComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Index -1 is the empty edit area and is not drawn.
            if (e.Index == -1)
            {
                return;
            }
            e.DrawBackground();
            Graphics graphics = e.Graphics;
            Rectangle bounds = e.Bounds;

            Rectangle newBounds = new Rectangle(bounds.X + 3, bounds.Y, bounds.Width - 3, bounds.Height);

            ComboBox comboBox = sender as ComboBox;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {

                SolidBrush blueBrush = new SolidBrush(Color.FromArgb(110, 110, 110));
                graphics.FillRectangle(blueBrush, bounds);

                graphics.DrawString(comboBox.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, Brushes.White, newBounds);
            }
            else
            {
                SolidBrush backGroundBrush = new SolidBrush(Color.FromArgb(64, 64, 64));
                graphics.FillRectangle(backGroundBrush, bounds);

                SolidBrush foreBrush = new SolidBrush(Color.FromArgb(200, 200, 200));
                graphics.DrawString(comboBox.Items[e.Index].ToString(), JALLETORFont.DefaultUIFont, foreBrush, newBounds);
            }
            graphics.Dispose();
        }

        /// <summary>
        /// Places the hidden combo box so its bottom edge lines up with the button's bottom edge,
        /// makes its list as wide as the button, and toggles the drop-down.
        /// </summary>
        private void filterKeyButton_Click(object sender, EventArgs e)
        {
            int num = Convert.ToInt32((sender as DAPBitmapButton).Tag);
            // For a button at (206,1), 20 px high, and a 20 px combo, the combo goes to (206,1).
            filterKeyComboBoxes[num].Location = new Point(this.filterKeyButton[num].Location.X, this.filterKeyButton[num].Location.Y + this.filterKeyButton[num].Height - this.filterKeyComboBoxes[num].Height);
            this.filterKeyComboBoxes[num].DropDownWidth = this.filterKeyButton[num].Width;
            this.filterKeyComboBoxes[num].DroppedDown = !this.filterKeyComboBoxes[num].DroppedDown;
        }
      
        /// <summary>
        /// The button is drawn pressed while the drop-down is open and released again in the
        /// DropDownClosed handler.
        /// </summary>
        private void filterKeyComboBox_DropDown(object sender, EventArgs e)
        {
            int num = Convert.ToInt32((sender as DAPComboBox).Tag);
            this.filterKeyButton[num].Down = true;
            this.filterKeyButton[num].Invalidate();
        }

        private void filterKeyComboBox_DropDownClosed(object sender, EventArgs e)
        {
            int num = Convert.ToInt32((sender as DAPComboBox).Tag);
            this.filterKeyButton[num].Down = false;
            this.filterKeyButton[num].Invalidate();
        }
      
        /// <summary>
        /// Swaps the priority mark image between its normal and disabled forms as the label is
        /// enabled or disabled.
        /// </summary>
        private void greaterLabel_EnabledChanged(object sender, EventArgs e)
        {
            DAPLabel target = sender as DAPLabel;
            if (target.Enabled)
            {
                target.Image = Properties.Resources.Filter_Priority_Mark_N;
            }
            else
            {
                target.Image = Properties.Resources.Filter_Priority_Mark_D;
            }
        }

        /// <summary>
        /// Runs for selections made in code as well, so the keys set in ApplyFilterInfo also show
        /// on the buttons.
        /// </summary>
        private void filterKeyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            this.filterKeyButton[Convert.ToInt32(comboBox.Tag)].Text = comboBox.SelectedItem.ToString();
        }

        /// <summary>
        /// Uses the same per-item height that the constructor uses for DropDownHeight.
        /// </summary>
        private void filterKeyComboBox_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = JALLETORFont.DefaultUIFont.Height + (int)JALLETORUtility.ScaleY(2, 96);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Mono: a grid clears its selection when disposed and raises SelectionChanged, which would reset and apply the filter
            isUpdatingFilterItems = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a six-column table: row 0, 22 px high, holds the three buttons and hidden combos,
        /// and row 1 holds the three grids with two priority mark labels between them. Each grid
        /// has item, count and spare columns, and its Tag gives the filter index; the designer also
        /// hooks the drag, key, focus and size events of the view.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SortFilterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.greaterLabel2 = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.filterItemListBox0 = new System.Windows.Forms.DataGridView();
            this.Item0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dummy00 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterItemListBox1 = new System.Windows.Forms.DataGridView();
            this.Item1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dummy01 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterKeyComboBox0 = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.filterKeyButton0 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButtonForComboBox();
            this.filterKeyComboBox1 = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.filterItemListBox2 = new System.Windows.Forms.DataGridView();
            this.Item2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Count2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dummy02 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filterKeyComboBox2 = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.filterKeyButton1 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButtonForComboBox();
            this.filterKeyButton2 = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButtonForComboBox();
            this.greaterLabel1 = new Selnevel.Jalletor.App.View.CustomControl.DAPLabel();
            this.SortFilterTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemListBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemListBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemListBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // SortFilterTableLayoutPanel
            // 
            this.SortFilterTableLayoutPanel.ColumnCount = 6;
            this.SortFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33444F));
            this.SortFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.SortFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33445F));
            this.SortFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.SortFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 3F));
            this.SortFilterTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33111F));
            this.SortFilterTableLayoutPanel.Controls.Add(this.greaterLabel2, 3, 1);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterItemListBox0, 0, 1);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterItemListBox1, 2, 1);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterKeyComboBox0, 1, 0);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterKeyButton0, 0, 0);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterKeyComboBox1, 3, 0);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterItemListBox2, 5, 1);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterKeyComboBox2, 4, 0);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterKeyButton1, 2, 0);
            this.SortFilterTableLayoutPanel.Controls.Add(this.filterKeyButton2, 5, 0);
            this.SortFilterTableLayoutPanel.Controls.Add(this.greaterLabel1, 1, 1);
            this.SortFilterTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SortFilterTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.SortFilterTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.SortFilterTableLayoutPanel.Name = "SortFilterTableLayoutPanel";
            this.SortFilterTableLayoutPanel.RowCount = 2;
            this.SortFilterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.SortFilterTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SortFilterTableLayoutPanel.Size = new System.Drawing.Size(606, 111);
            this.SortFilterTableLayoutPanel.TabIndex = 6;
            // 
            // greaterLabel2
            // 
            this.greaterLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SortFilterTableLayoutPanel.SetColumnSpan(this.greaterLabel2, 2);
            this.greaterLabel2.Image = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Priority_Mark_N;
            this.greaterLabel2.Location = new System.Drawing.Point(402, 22);
            this.greaterLabel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.greaterLabel2.Name = "greaterLabel2";
            this.greaterLabel2.Size = new System.Drawing.Size(6, 89);
            this.greaterLabel2.TabIndex = 14;
            this.greaterLabel2.EnabledChanged += new System.EventHandler(this.greaterLabel_EnabledChanged);
            // 
            // filterItemListBox0
            // 
            this.filterItemListBox0.AllowUserToAddRows = false;
            this.filterItemListBox0.AllowUserToDeleteRows = false;
            this.filterItemListBox0.AllowUserToResizeColumns = false;
            this.filterItemListBox0.AllowUserToResizeRows = false;
            this.filterItemListBox0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterItemListBox0.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.filterItemListBox0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filterItemListBox0.ColumnHeadersVisible = false;
            this.filterItemListBox0.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item0,
            this.Count0,
            this.Dummy00});
            this.filterItemListBox0.GridColor = System.Drawing.Color.White;
            this.filterItemListBox0.Location = new System.Drawing.Point(4, 25);
            this.filterItemListBox0.Margin = new System.Windows.Forms.Padding(4, 3, 2, 3);
            this.filterItemListBox0.Name = "filterItemListBox0";
            this.filterItemListBox0.RowHeadersVisible = false;
            this.filterItemListBox0.RowTemplate.Height = 21;
            this.filterItemListBox0.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.filterItemListBox0.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.filterItemListBox0.Size = new System.Drawing.Size(192, 83);
            this.filterItemListBox0.StandardTab = true;
            this.filterItemListBox0.TabIndex = 3;
            this.filterItemListBox0.Tag = "0";
            this.filterItemListBox0.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.filterItemListBox_RowPrePaint);
            this.filterItemListBox0.SelectionChanged += new System.EventHandler(this.DAPSortFilterView_SelectedFilterItemChanged);
            this.filterItemListBox0.VisibleChanged += new System.EventHandler(this.filterItemListBox0_VisibleChanged);
            // 
            // Item0
            // 
            this.Item0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.Item0.DefaultCellStyle = dataGridViewCellStyle1;
            this.Item0.HeaderText = "Item";
            this.Item0.Name = "Item0";
            this.Item0.ReadOnly = true;
            this.Item0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Count0
            // 
            this.Count0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            this.Count0.DefaultCellStyle = dataGridViewCellStyle2;
            this.Count0.HeaderText = "Count";
            this.Count0.MinimumWidth = 40;
            this.Count0.Name = "Count0";
            this.Count0.ReadOnly = true;
            this.Count0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Dummy00
            // 
            this.Dummy00.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Dummy00.HeaderText = "Dummy";
            this.Dummy00.MinimumWidth = 2;
            this.Dummy00.Name = "Dummy00";
            this.Dummy00.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // filterItemListBox1
            // 
            this.filterItemListBox1.AllowUserToAddRows = false;
            this.filterItemListBox1.AllowUserToDeleteRows = false;
            this.filterItemListBox1.AllowUserToResizeColumns = false;
            this.filterItemListBox1.AllowUserToResizeRows = false;
            this.filterItemListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterItemListBox1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.filterItemListBox1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filterItemListBox1.ColumnHeadersVisible = false;
            this.filterItemListBox1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item1,
            this.Count1,
            this.Dummy01});
            this.filterItemListBox1.GridColor = System.Drawing.Color.White;
            this.filterItemListBox1.Location = new System.Drawing.Point(206, 25);
            this.filterItemListBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.filterItemListBox1.Name = "filterItemListBox1";
            this.filterItemListBox1.RowHeadersVisible = false;
            this.filterItemListBox1.RowTemplate.Height = 21;
            this.filterItemListBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.filterItemListBox1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.filterItemListBox1.Size = new System.Drawing.Size(194, 83);
            this.filterItemListBox1.StandardTab = true;
            this.filterItemListBox1.TabIndex = 4;
            this.filterItemListBox1.Tag = "1";
            this.filterItemListBox1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.filterItemListBox_RowPrePaint);
            this.filterItemListBox1.SelectionChanged += new System.EventHandler(this.DAPSortFilterView_SelectedFilterItemChanged);
            this.filterItemListBox1.VisibleChanged += new System.EventHandler(this.filterItemListBox1_VisibleChanged);
            // 
            // Item1
            // 
            this.Item1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.Item1.DefaultCellStyle = dataGridViewCellStyle3;
            this.Item1.HeaderText = "Item";
            this.Item1.Name = "Item1";
            this.Item1.ReadOnly = true;
            this.Item1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Count1
            // 
            this.Count1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            this.Count1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Count1.HeaderText = "Count";
            this.Count1.MinimumWidth = 40;
            this.Count1.Name = "Count1";
            this.Count1.ReadOnly = true;
            this.Count1.Width = 40;
            // 
            // Dummy01
            // 
            this.Dummy01.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Dummy01.HeaderText = "Dummy";
            this.Dummy01.MinimumWidth = 2;
            this.Dummy01.Name = "Dummy01";
            this.Dummy01.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // filterKeyComboBox0
            // 
            this.filterKeyComboBox0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterKeyComboBox0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.filterKeyComboBox0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterKeyComboBox0.FormattingEnabled = true;
            this.filterKeyComboBox0.Location = new System.Drawing.Point(199, 3);
            this.filterKeyComboBox0.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.filterKeyComboBox0.Name = "filterKeyComboBox0";
            this.filterKeyComboBox0.Size = new System.Drawing.Size(4, 20);
            this.filterKeyComboBox0.TabIndex = 0;
            this.filterKeyComboBox0.Tag = "0";
            this.filterKeyComboBox0.Visible = false;
            this.filterKeyComboBox0.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.filterKeyComboBox_DrawItem);
            this.filterKeyComboBox0.DropDown += new System.EventHandler(this.filterKeyComboBox_DropDown);
            this.filterKeyComboBox0.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.filterKeyComboBox_MeasureItem);
            this.filterKeyComboBox0.SelectedIndexChanged += new System.EventHandler(this.filterKeyComboBox_SelectedIndexChanged);
            this.filterKeyComboBox0.SelectionChangeCommitted += new System.EventHandler(this.DAPSortFilterView_SelectedFilterKeyChanged);
            this.filterKeyComboBox0.DropDownClosed += new System.EventHandler(this.filterKeyComboBox_DropDownClosed);
            // 
            // filterKeyButton0
            // 
            this.filterKeyButton0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterKeyButton0.BorderColor = System.Drawing.Color.Empty;
            this.filterKeyButton0.Down = false;
            this.filterKeyButton0.DrawBorder = false;
            this.filterKeyButton0.IconDisable = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_D;
            this.filterKeyButton0.IconDown = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_C;
            this.filterKeyButton0.IconHover = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_R;
            this.filterKeyButton0.IconNormal = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_N;
            this.filterKeyButton0.IconOffest = 4;
            this.filterKeyButton0.IconTextMargin = 0;
            this.filterKeyButton0.IsChecked = false;
            this.filterKeyButton0.IsValiableWidth = false;
            this.filterKeyButton0.Location = new System.Drawing.Point(4, 1);
            this.filterKeyButton0.Margin = new System.Windows.Forms.Padding(4, 1, 2, 1);
            this.filterKeyButton0.Name = "filterKeyButton0";
            this.filterKeyButton0.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.filterKeyButton0.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.filterKeyButton0.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.filterKeyButton0.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.filterKeyButton0.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.filterKeyButton0.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.filterKeyButton0.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_R;
            this.filterKeyButton0.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_R;
            this.filterKeyButton0.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_R;
            this.filterKeyButton0.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_N;
            this.filterKeyButton0.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_N;
            this.filterKeyButton0.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_N;
            this.filterKeyButton0.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.filterKeyButton0.SelectDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.filterKeyButton0.SelectDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.filterKeyButton0.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.filterKeyButton0.SelectDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.filterKeyButton0.SelectDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.filterKeyButton0.Selected = false;
            this.filterKeyButton0.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.filterKeyButton0.SelectHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.filterKeyButton0.SelectHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.filterKeyButton0.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.filterKeyButton0.SelectImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.filterKeyButton0.SelectImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.filterKeyButton0.Size = new System.Drawing.Size(192, 20);
            this.filterKeyButton0.TabIndex = 8;
            this.filterKeyButton0.Tag = "0";
            this.filterKeyButton0.Toggle = false;
            this.filterKeyButton0.UseVisualStyleBackColor = true;
            this.filterKeyButton0.VisibleText = true;
            this.filterKeyButton0.Click += new System.EventHandler(this.filterKeyButton_Click);
            // 
            // filterKeyComboBox1
            // 
            this.filterKeyComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterKeyComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.filterKeyComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterKeyComboBox1.FormattingEnabled = true;
            this.filterKeyComboBox1.Location = new System.Drawing.Point(403, 3);
            this.filterKeyComboBox1.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.filterKeyComboBox1.Name = "filterKeyComboBox1";
            this.filterKeyComboBox1.Size = new System.Drawing.Size(1, 20);
            this.filterKeyComboBox1.TabIndex = 1;
            this.filterKeyComboBox1.Tag = "1";
            this.filterKeyComboBox1.Visible = false;
            this.filterKeyComboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.filterKeyComboBox_DrawItem);
            this.filterKeyComboBox1.DropDown += new System.EventHandler(this.filterKeyComboBox_DropDown);
            this.filterKeyComboBox1.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.filterKeyComboBox_MeasureItem);
            this.filterKeyComboBox1.SelectedIndexChanged += new System.EventHandler(this.filterKeyComboBox_SelectedIndexChanged);
            this.filterKeyComboBox1.SelectionChangeCommitted += new System.EventHandler(this.DAPSortFilterView_SelectedFilterKeyChanged);
            this.filterKeyComboBox1.DropDownClosed += new System.EventHandler(this.filterKeyComboBox_DropDownClosed);
            // 
            // filterItemListBox2
            // 
            this.filterItemListBox2.AllowUserToAddRows = false;
            this.filterItemListBox2.AllowUserToDeleteRows = false;
            this.filterItemListBox2.AllowUserToResizeColumns = false;
            this.filterItemListBox2.AllowUserToResizeRows = false;
            this.filterItemListBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterItemListBox2.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.filterItemListBox2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filterItemListBox2.ColumnHeadersVisible = false;
            this.filterItemListBox2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item2,
            this.Count2,
            this.Dummy02});
            this.filterItemListBox2.GridColor = System.Drawing.Color.White;
            this.filterItemListBox2.Location = new System.Drawing.Point(410, 25);
            this.filterItemListBox2.Margin = new System.Windows.Forms.Padding(2, 3, 4, 3);
            this.filterItemListBox2.Name = "filterItemListBox2";
            this.filterItemListBox2.RowHeadersVisible = false;
            this.filterItemListBox2.RowTemplate.Height = 21;
            this.filterItemListBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.filterItemListBox2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.filterItemListBox2.Size = new System.Drawing.Size(192, 83);
            this.filterItemListBox2.StandardTab = true;
            this.filterItemListBox2.TabIndex = 5;
            this.filterItemListBox2.Tag = "2";
            this.filterItemListBox2.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.filterItemListBox_RowPrePaint);
            this.filterItemListBox2.SelectionChanged += new System.EventHandler(this.DAPSortFilterView_SelectedFilterItemChanged);
            this.filterItemListBox2.VisibleChanged += new System.EventHandler(this.filterItemListBox2_VisibleChanged);
            // 
            // Item2
            // 
            this.Item2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.Item2.DefaultCellStyle = dataGridViewCellStyle5;
            this.Item2.HeaderText = "Item";
            this.Item2.Name = "Item2";
            this.Item2.ReadOnly = true;
            this.Item2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Count2
            // 
            this.Count2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.Count2.DefaultCellStyle = dataGridViewCellStyle6;
            this.Count2.HeaderText = "Count";
            this.Count2.MinimumWidth = 40;
            this.Count2.Name = "Count2";
            this.Count2.ReadOnly = true;
            this.Count2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Count2.Width = 40;
            // 
            // Dummy02
            // 
            this.Dummy02.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Dummy02.HeaderText = "Dummy";
            this.Dummy02.MinimumWidth = 2;
            this.Dummy02.Name = "Dummy02";
            this.Dummy02.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // filterKeyComboBox2
            // 
            this.filterKeyComboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterKeyComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.filterKeyComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterKeyComboBox2.FormattingEnabled = true;
            this.filterKeyComboBox2.Location = new System.Drawing.Point(406, 3);
            this.filterKeyComboBox2.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.filterKeyComboBox2.Name = "filterKeyComboBox2";
            this.filterKeyComboBox2.Size = new System.Drawing.Size(1, 20);
            this.filterKeyComboBox2.TabIndex = 2;
            this.filterKeyComboBox2.Tag = "2";
            this.filterKeyComboBox2.Visible = false;
            this.filterKeyComboBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.filterKeyComboBox_DrawItem);
            this.filterKeyComboBox2.DropDown += new System.EventHandler(this.filterKeyComboBox_DropDown);
            this.filterKeyComboBox2.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.filterKeyComboBox_MeasureItem);
            this.filterKeyComboBox2.SelectedIndexChanged += new System.EventHandler(this.filterKeyComboBox_SelectedIndexChanged);
            this.filterKeyComboBox2.SelectionChangeCommitted += new System.EventHandler(this.DAPSortFilterView_SelectedFilterKeyChanged);
            this.filterKeyComboBox2.DropDownClosed += new System.EventHandler(this.filterKeyComboBox_DropDownClosed);
            // 
            // filterKeyButton1
            // 
            this.filterKeyButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterKeyButton1.BorderColor = System.Drawing.Color.Empty;
            this.filterKeyButton1.Down = false;
            this.filterKeyButton1.DrawBorder = false;
            this.filterKeyButton1.IconDisable = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_D;
            this.filterKeyButton1.IconDown = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_C;
            this.filterKeyButton1.IconHover = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_R;
            this.filterKeyButton1.IconNormal = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_N;
            this.filterKeyButton1.IconOffest = 4;
            this.filterKeyButton1.IconTextMargin = 0;
            this.filterKeyButton1.IsChecked = false;
            this.filterKeyButton1.IsValiableWidth = false;
            this.filterKeyButton1.Location = new System.Drawing.Point(206, 1);
            this.filterKeyButton1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.filterKeyButton1.Name = "filterKeyButton1";
            this.filterKeyButton1.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.filterKeyButton1.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.filterKeyButton1.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.filterKeyButton1.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.filterKeyButton1.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.filterKeyButton1.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.filterKeyButton1.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_R;
            this.filterKeyButton1.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_R;
            this.filterKeyButton1.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_R;
            this.filterKeyButton1.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_N;
            this.filterKeyButton1.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_N;
            this.filterKeyButton1.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_N;
            this.filterKeyButton1.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.filterKeyButton1.SelectDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.filterKeyButton1.SelectDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.filterKeyButton1.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.filterKeyButton1.SelectDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.filterKeyButton1.SelectDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.filterKeyButton1.Selected = false;
            this.filterKeyButton1.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.filterKeyButton1.SelectHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.filterKeyButton1.SelectHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.filterKeyButton1.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.filterKeyButton1.SelectImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.filterKeyButton1.SelectImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.filterKeyButton1.Size = new System.Drawing.Size(194, 20);
            this.filterKeyButton1.TabIndex = 11;
            this.filterKeyButton1.Tag = "1";
            this.filterKeyButton1.Toggle = false;
            this.filterKeyButton1.UseVisualStyleBackColor = true;
            this.filterKeyButton1.VisibleText = true;
            this.filterKeyButton1.Click += new System.EventHandler(this.filterKeyButton_Click);
            // 
            // filterKeyButton2
            // 
            this.filterKeyButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterKeyButton2.BorderColor = System.Drawing.Color.Empty;
            this.filterKeyButton2.Down = false;
            this.filterKeyButton2.DrawBorder = false;
            this.filterKeyButton2.IconDisable = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_D;
            this.filterKeyButton2.IconDown = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_C;
            this.filterKeyButton2.IconHover = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_R;
            this.filterKeyButton2.IconNormal = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_N;
            this.filterKeyButton2.IconOffest = 4;
            this.filterKeyButton2.IconTextMargin = 0;
            this.filterKeyButton2.IsChecked = false;
            this.filterKeyButton2.IsValiableWidth = false;
            this.filterKeyButton2.Location = new System.Drawing.Point(410, 1);
            this.filterKeyButton2.Margin = new System.Windows.Forms.Padding(2, 1, 4, 1);
            this.filterKeyButton2.Name = "filterKeyButton2";
            this.filterKeyButton2.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.filterKeyButton2.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.filterKeyButton2.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.filterKeyButton2.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.filterKeyButton2.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.filterKeyButton2.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.filterKeyButton2.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_R;
            this.filterKeyButton2.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_R;
            this.filterKeyButton2.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_R;
            this.filterKeyButton2.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_N;
            this.filterKeyButton2.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_N;
            this.filterKeyButton2.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_N;
            this.filterKeyButton2.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.filterKeyButton2.SelectDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.filterKeyButton2.SelectDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.filterKeyButton2.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.filterKeyButton2.SelectDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.filterKeyButton2.SelectDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.filterKeyButton2.Selected = false;
            this.filterKeyButton2.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.filterKeyButton2.SelectHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.filterKeyButton2.SelectHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.filterKeyButton2.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.filterKeyButton2.SelectImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.filterKeyButton2.SelectImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.filterKeyButton2.Size = new System.Drawing.Size(192, 20);
            this.filterKeyButton2.TabIndex = 12;
            this.filterKeyButton2.Tag = "2";
            this.filterKeyButton2.Toggle = false;
            this.filterKeyButton2.UseVisualStyleBackColor = true;
            this.filterKeyButton2.VisibleText = true;
            this.filterKeyButton2.Click += new System.EventHandler(this.filterKeyButton_Click);
            // 
            // greaterLabel1
            // 
            this.greaterLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.greaterLabel1.Image = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Priority_Mark_N;
            this.greaterLabel1.Location = new System.Drawing.Point(198, 22);
            this.greaterLabel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.greaterLabel1.Name = "greaterLabel1";
            this.greaterLabel1.Size = new System.Drawing.Size(6, 89);
            this.greaterLabel1.TabIndex = 13;
            this.greaterLabel1.EnabledChanged += new System.EventHandler(this.greaterLabel_EnabledChanged);
            // 
            // DAPSortFilterView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Controls.Add(this.SortFilterTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "DAPSortFilterView";
            this.Size = new System.Drawing.Size(606, 111);
            this.Tag = "ソートフィルタ";
            this.SizeChanged += new System.EventHandler(this.DAPSortFilterView_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.DAPSortFilterView_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.DAPSortFilterView_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.DAPSortFilterView_DragOver);
            this.DragLeave += new System.EventHandler(this.DAPSortFilterView_DragLeave);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.DAPSortFilterView_QueryContinueDrag);
            this.Enter += new System.EventHandler(this.DAPSortFilterView_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DAPSortFilterView_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DAPSortFilterView_KeyUp);
            this.Leave += new System.EventHandler(this.DAPSortFilterView_Leave);
            this.MouseLeave += new System.EventHandler(this.DAPSortFilterView_MouseLeave);
            this.SortFilterTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filterItemListBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemListBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterItemListBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
