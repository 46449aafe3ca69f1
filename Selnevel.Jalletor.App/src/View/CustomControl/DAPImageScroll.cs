/*
 * A user control that shows one or two image controls in a content panel, with custom vertical and
 * horizontal scroll bars along its right and bottom edges. Scroll bar movement becomes a pixel
 * delta passed to the image view controller, and the controller's content and visible ranges come
 * back through UpdateScrollBar. ShowScrollBar resizes the panel and bars using the scrollable
 * size, which is recomputed on load and on each resize. SetImage swaps the hosted images and
 * returns the old ones, and LayoutContent lines them up along the orientation given at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.Common.Utility;
using ScrollOrientation = System.Windows.Forms.ScrollOrientation;
using System.Linq;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// スクロールを伴った画像の表示クラス
    /// </summary>
    public class DAPImageScroll : UserControl
    {
        /// <summary>
        /// Receives every scroll delta from scrollbar_Scroll, with this control as the sender;
        /// assigned once in the constructor.
        /// </summary>
        private DAPImageViewController imageViewController;

        /// <summary>
        /// 分割スクロールか
        /// </summary>
        public bool IsSplitScroll { get; private set; }

        /// <summary>
        /// ビュー表示の入れ替えフラグ
        /// 水平のとき、通常は左が第一、反転時は右が第一となるようにする
        /// 垂直のとき、通常は上が第一、反転時は下が第一となるようにする
        /// </summary>
        public bool SetControlsRevert { get; set; }

        /// <summary>
        /// スケールの変更に影響を受けるかどうかを取得します。
        /// </summary>
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imageViewController">画像表示制御クラス</param>
        /// <param name="scrollBarVisible">スクロールバーを表示するかどうか</param>
        public DAPImageScroll(DAPImageViewController imageViewController, bool scrollBarVisible)
            : this(imageViewController, Orientation.Horizontal, scrollBarVisible, false)
        {
        }

        /// <summary>
        /// Area left for the panel when both bars are shown; empty until OnLoad or the first
        /// resize. For example, a 300x300 control with 16-pixel bars gives 284x284.
        /// </summary>
        private Size scrollableContentsSize = Size.Empty;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="imageViewController">画像表示制御クラス</param>
        /// <param name="orientation">分割スクロール時、画像の方向（横並び/縦並び）</param>
        /// <param name="scrollBarVisible">スクロールバーを表示するかどうか</param>
        /// <param name="isSplitScroll">分割スクロールかどうか</param>
        public DAPImageScroll(DAPImageViewController imageViewController, Orientation orientation, bool scrollBarVisible,
            bool isSplitScroll)
        {
            this.imageViewController = imageViewController;
            this.orientation = orientation;
            IsSplitScroll = isSplitScroll;
            this.InitializeComponent();

            // With bars visible, they are pinned to the right and bottom edges of the current
            // size. Otherwise the panel takes the whole size, and the bars, added after it and so
            // lower in z-order, sit behind it.
            if (scrollBarVisible)
            {
                this.vScrollbar.Location = new Point(this.Width - vScrollbar.Width, this.vScrollbar.Location.Y);
                this.hScrollbar.Location = new Point(this.hScrollbar.Location.X, this.Height - this.hScrollbar.Height);
            }
            else
            {
                this.contentPanel.Size = this.Size;
            }
        }

        /// <summary>
        /// OnLoadイベント
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnLoad(EventArgs e)
        {
            // Computed here as well as on resize, so ShowScrollBar has a valid size even if no
            // resize follows the load.
            scrollableContentsSize = new Size(Width - vScrollbar.Width, Height - hScrollbar.Height);
            base.OnLoad(e);
        }
        /// <summary>
        /// OnSizeChangedイベント
        /// </summary>
        /// <param name="e">イベントの引数</param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Computed before the base call and before LayoutContent, so both already see the new
            // scrollable area.
            scrollableContentsSize = new Size(Width - vScrollbar.Width, Height - hScrollbar.Height);
            base.OnSizeChanged(e);
            LayoutContent();
        }

        /// <summary>
        /// スクロールバーのスクロールイベントハンドラ
        /// </summary>
        /// <param name="obj">スクロールイベントのデータ</param>
        private void scrollbar_Scroll(ScrollEventArgs obj)
        {
            // The delta covers only the axis of the bar that fired. For example, a horizontal move
            // from 40 to 55 gives (15, 0).
            Point delta = Point.Empty;
            delta.X = (obj.ScrollOrientation == ScrollOrientation.HorizontalScroll) ? obj.NewValue - obj.OldValue : 0;
            delta.Y = (obj.ScrollOrientation == ScrollOrientation.VerticalScroll) ? obj.NewValue - obj.OldValue : 0;
            // EndScroll is forwarded even with a zero delta, so the controller still learns that a
            // drag has finished.
            if (delta.X != 0 || delta.Y != 0 || obj.Type == ScrollEventType.EndScroll)
            {
                imageViewController.ScrollBarValueChanged(this, delta, obj.Type);
            }
        }

        /// <summary>
        /// 子コントロールの配置
        /// </summary>
        public void LayoutContent()
        {
            // An empty panel is left as is; there is nothing to arrange.
            if (contentPanel.Controls.Count <= 0)
            {
                return;
            }

            // SetControlsRevert decides whether the first added image goes left/top or
            // right/bottom.
            JALLETORUtility.LayoutControlsStraight(contentPanel, orientation, false, SetControlsRevert);
        }
        /// <summary>
        /// For a prospective size, computes the width (horizontal) or height (vertical) that each
        /// of two images would get. Each result pair is tagged by control: the second control's
        /// type goes with bounds[1] and the first control's type with bounds[0]. Any child count
        /// other than two gives zero-sized pairs.
        /// </summary>
        public Tuple<Tuple<JALLETORSplitPaddingType, int>, Tuple<JALLETORSplitPaddingType, int> > GetPaddingTest(Size newSize)
        {
            if (contentPanel.Controls.Count == 2)
            {
                var bounds = JALLETORUtility.GetLayoutControlsStraightBoundsList(newSize, contentPanel.Controls.Count, orientation, false);
                switch (orientation)
                {
                    case Orientation.Horizontal:
                        {
                            return Tuple.Create(Tuple.Create(JALLETORSplitPaddingType.WidthSecondControl, bounds[1].Width),
                                Tuple.Create(JALLETORSplitPaddingType.WidthFirstControl, bounds[0].Width));
                        }
                    case Orientation.Vertical:
                        {
                            return Tuple.Create(Tuple.Create(JALLETORSplitPaddingType.HeightSecondControl, bounds[1].Height),
                                Tuple.Create(JALLETORSplitPaddingType.HeightFirstControl, bounds[0].Height));
                        }
                }
            }
            return Tuple.Create(Tuple.Create(JALLETORSplitPaddingType.WidthSecondControl, 0), Tuple.Create(JALLETORSplitPaddingType.WidthSecondControl, 0));
        }

        /// <summary>
        /// 画像が存在するかどうか確認する
        /// </summary>
        /// <param name="image">DAPImage</param>
        /// <returns>存在する場合はtrue、存在しない場合はfalse</returns>
        public bool ExistsImage(DAPImage image)
        {
            // Compares by reference, so only this exact instance counts as present.
            foreach (Control c in contentPanel.Controls)
            {
                if (c == image)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 画像表示クラスの配置
        /// </summary>
        /// <param name="image">画像表示クラス</param>
        public void SetImage(DAPImage image)
        {
            this.SetImage(image, null);
        }

        /// <summary>
        /// 画像表示クラスの配置
        /// </summary>
        /// <param name="image1">画像表示クラス</param>
        /// <param name="image2">画像表示クラス</param>
        public DAPImage[] SetImage(DAPImage image1, DAPImage image2)
        {
            // Existing images are always removed first. Passing two nulls therefore just clears
            // the panel and returns what was there.
            DAPImage[] removedImages = this.RemoveImage();
            if (image1 != null)
            {
                // Adding order fixes which image counts as first for LayoutContent and
                // GetPaddingTest.
                contentPanel.Controls.Add(image1);
            }
            if (image2 != null)
            {
                contentPanel.Controls.Add(image2);
            }
            return removedImages;
        }

        /// <summary>
        /// 配置済み画像表示クラスの取り除き
        /// </summary>
        /// <returns>取り除いた画像の表示クラス</returns>
        public DAPImage[] RemoveImage()
        {
            // Only DAPImage children are returned, but Clear removes every child. Clear does not
            // dispose the controls, so the caller can reuse or dispose the returned images.
            List<DAPImage> removingImages = new List<DAPImage>();
            foreach (Control c in contentPanel.Controls)
            {
                if (c is DAPImage)
                {
                    removingImages.Add((DAPImage)c);
                }
            }
            contentPanel.Controls.Clear();
            return removingImages.ToArray();
        }

        /// <summary>
        /// スクロールバーの表示を更新する
        /// </summary>
        /// <param name="movableRect">コンテンツの全体</param>
        /// <param name="displayRect">現在の表示範囲</param>
        public void UpdateScrollBar(Rectangle movableRect, Rectangle displayRect)
        {
            // The range comes from the content rectangle and the thumb from the visible one. For
            // example, content at Y 0 with height 1000 and a 300-high view at Y 200 gives Minimum
            // 0, Maximum 999, LargeChange 300, Value 200.
            Action updateScrollBar = delegate
            {
                this.vScrollbar.Maximum = movableRect.Bottom - 1;
                this.vScrollbar.Minimum = movableRect.Y;
                this.vScrollbar.LargeChange = displayRect.Height;
                this.vScrollbar.Value = displayRect.Y;
                this.vScrollbar.Refresh();
                this.hScrollbar.Maximum = movableRect.Right - 1;
                this.hScrollbar.Minimum = movableRect.X;
                this.hScrollbar.LargeChange = displayRect.Width;
                this.hScrollbar.Value = displayRect.X;
                this.hScrollbar.Refresh();
            };
            // Calls from another thread are queued to the UI thread with BeginInvoke, so this
            // method can return before the bars change.
            if (this.InvokeRequired)
            {
                BeginInvoke(updateScrollBar);
            }
            else
            {
                updateScrollBar();
            }
        }

        /// <summary>
        /// scrollBarの表示を行う
        /// </summary>
        /// <param name="showVScrollBar">vScrollBarをすべき場合はtrue</param>
        /// <param name="showHScrollBar">hScrollBarをすべき場合はtrue</param>
        public void ShowScrollBar(bool showVScrollBar, bool showHScrollBar) {
            // A collapsed panel is left untouched, so no bounds are resized from a zero or
            // negative size.
            if (contentPanel.Width <= 0 || contentPanel.Height <= 0)
            {
                return;
            }

            // Copies of the bounds are edited and then assigned together at the end.
            Rectangle newContentPanelBounds = this.contentPanel.Bounds;
            Rectangle newVScrollbarBounds = vScrollbar.Bounds;
            Rectangle newHScrollbarBounds = hScrollbar.Bounds;

            // A visible vertical bar narrows the panel and horizontal bar to the scrollable width
            // (284 of 300 in the default case). When hidden, both span the full width and cover
            // the bar.
            if (showVScrollBar)
            {
                if (newContentPanelBounds.Width != this.scrollableContentsSize.Width)
                {
                    newContentPanelBounds.Width = this.scrollableContentsSize.Width;
                    newHScrollbarBounds.Width = this.scrollableContentsSize.Width;
                }
            }
            else
            {
                if (newContentPanelBounds.Width != this.Width)
                {
                    newContentPanelBounds.Width = this.Width;
                    newHScrollbarBounds.Width = this.Width;
                }
            }

            // Same rule for height: a visible horizontal bar shortens the panel and vertical bar.
            // Otherwise they take the full height.
            if (showHScrollBar)
            {
                if (newContentPanelBounds.Height != this.scrollableContentsSize.Height)
                {
                    newContentPanelBounds.Height = this.scrollableContentsSize.Height;
                    newVScrollbarBounds.Height = this.scrollableContentsSize.Height;
                }
            }
            else
            {
                if (newContentPanelBounds.Height != this.Height)
                {
                    newContentPanelBounds.Height = this.Height;
                    newVScrollbarBounds.Height = this.Height;
                }
            }

            contentPanel.Bounds = newContentPanelBounds;
            vScrollbar.Bounds = newVScrollbarBounds;
            hScrollbar.Bounds = newHScrollbarBounds;
        }

        #region Component Designer generated code
        /// <summary>
        /// Component Designer generated fields
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private DAPHScrollbar hScrollbar;
        private DAPVScrollbar vScrollbar;
        private DAPPanel contentPanel;
        /// <summary>
        /// Set only by the constructor; it fixes the direction used by LayoutContent and
        /// GetPaddingTest.
        /// </summary>
        private Orientation orientation;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.contentPanel = new DAPPanel();
            this.vScrollbar = new DAPVScrollbar();
            this.hScrollbar = new DAPHScrollbar();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.contentPanel.BackColor = Color.FromArgb(48, 48, 48);
            this.contentPanel.Location = new Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new Size(284, 284);
            this.contentPanel.TabIndex = 3;
            // 
            // vScrollbar
            // 
            this.vScrollbar.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            this.vScrollbar.BackColor = Color.FromArgb(24, 24, 24);
            this.vScrollbar.BgDisableImage = Resources.Scroll_Bg_Center_D;
            this.vScrollbar.BgDownImage = Resources.Scroll_Bg_Center_C;
            this.vScrollbar.BgHoverImage = Resources.Scroll_Bg_Center_R;
            this.vScrollbar.BgNormalImage = Resources.Scroll_Bg_Center_N;
            this.vScrollbar.DecreDisableImage = Resources.Scroll_Bg_Top_D;
            this.vScrollbar.DecreDownImage = Resources.Scroll_Bg_Top_C;
            this.vScrollbar.DecreHoverImage = Resources.Scroll_Bg_Top_R;
            this.vScrollbar.DecreNormalImage = Resources.Scroll_Bg_Top_N;
            this.vScrollbar.ImeMode = ImeMode.Off;
            this.vScrollbar.IncreDisableImage = Resources.Scroll_Bg_Bottom_D;
            this.vScrollbar.IncreDownImage = Resources.Scroll_Bg_Bottom_C;
            this.vScrollbar.IncreHoverImage = Resources.Scroll_Bg_Bottom_R;
            this.vScrollbar.IncreNormalImage = Resources.Scroll_Bg_Bottom_N;
            this.vScrollbar.LargeChange = 10;
            this.vScrollbar.Location = new Point(284, 0);
            this.vScrollbar.Maximum = 100;
            this.vScrollbar.Minimum = 0;
            this.vScrollbar.Name = "vScrollbar";
            this.vScrollbar.Size = new Size(16, 284);
            this.vScrollbar.SmallChange = 1;
            this.vScrollbar.TabIndex = 1;
            this.vScrollbar.ThumbDisableImage = Resources.Scroll_Center_D;
            this.vScrollbar.ThumbDownImage = Resources.Scroll_Center_C;
            this.vScrollbar.ThumbHoverImage = Resources.Scroll_Center_R;
            this.vScrollbar.ThumbNormalImage = Resources.Scroll_Center_N;
            this.vScrollbar.Value = 0;
            this.vScrollbar.WheelEnabled = false;
            this.vScrollbar.Scroll += this.scrollbar_Scroll;
            // 
            // hScrollbar
            // 
            this.hScrollbar.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.hScrollbar.BackColor = Color.FromArgb(24, 24, 24);
            this.hScrollbar.BgDisableImage = Resources.Scroll_Bg_Middle_D;
            this.hScrollbar.BgDownImage = Resources.Scroll_Bg_Middle_C;
            this.hScrollbar.BgHoverImage = Resources.Scroll_Bg_Middle_R;
            this.hScrollbar.BgNormalImage = Resources.Scroll_Bg_Middle_N;
            this.hScrollbar.DecreDisableImage = Resources.Scroll_Bg_Left_D;
            this.hScrollbar.DecreDownImage = Resources.Scroll_Bg_Left_C;
            this.hScrollbar.DecreHoverImage = Resources.Scroll_Bg_Left_R;
            this.hScrollbar.DecreNormalImage = Resources.Scroll_Bg_Left_N;
            this.hScrollbar.ImeMode = ImeMode.Off;
            this.hScrollbar.IncreDisableImage = Resources.Scroll_Bg_Right_D;
            this.hScrollbar.IncreDownImage = Resources.Scroll_Bg_Right_C;
            this.hScrollbar.IncreHoverImage = Resources.Scroll_Bg_Right_R;
            this.hScrollbar.IncreNormalImage = Resources.Scroll_Bg_Right_N;
            this.hScrollbar.LargeChange = 10;
            this.hScrollbar.Location = new Point(0, 284);
            this.hScrollbar.Maximum = 100;
            this.hScrollbar.Minimum = 0;
            this.hScrollbar.Name = "hScrollbar";
            this.hScrollbar.Size = new Size(284, 16);
            this.hScrollbar.SmallChange = 1;
            this.hScrollbar.TabIndex = 2;
            this.hScrollbar.ThumbDisableImage = Resources.Scroll_Middle_D;
            this.hScrollbar.ThumbDownImage = Resources.Scroll_Middle_C;
            this.hScrollbar.ThumbHoverImage = Resources.Scroll_Middle_R;
            this.hScrollbar.ThumbNormalImage = Resources.Scroll_Middle_N;
            this.hScrollbar.Value = 0;
            this.hScrollbar.WheelEnabled = false;
            this.hScrollbar.Scroll += this.scrollbar_Scroll;
            // 
            // DAPImageScroll
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.vScrollbar);
            this.Controls.Add(this.hScrollbar);
            this.Name = "DAPImageScroll";
            this.Size = new Size(300, 300);
            this.ResumeLayout(false);

        }
        #endregion;
    }
}
