/*
 * Keeps two ordered entry lists, mode buttons then tabs, and rebuilds TabPages from their visible
 * members after every add, move or visibility change. The previously selected page is restored
 * when it is still shown. Each page holds one view docked to the top as its first control, and
 * both the height helpers and the selection code read that control. Selection passes through
 * OnSelecting, which refuses disabled pages, then OnSelectedIndexChanged, which syncs every
 * DAPView's IsSelectedTab, calls ChangeTab on the shown view and raises OnTabChanged. Tabs are
 * owner-drawn, using a hover index tracked from mouse movement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.View.View;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// パレットのタブ。ビューごとにタブ(AddTabButton)を並べ、その左にモードのボタン(AddModeButtonWithEnabled)を並べる。
    /// どちらも選ぶとそのビューを表示する。画像のタブ(IsImageTab)はビューごとの5状態の画像
    /// (通常・ホバー・押下・選択・無効)で、文字のタブは左端・中央・右端の画像と文字で描く。
    /// タブやボタンは番号で表示・非表示を切り替えられ、選択が変わると OnTabChanged で表示中のビューを通知する。
    /// </summary>
    public class DAPModeTabControl : TabControl
    {
        /// <summary>
        /// 選択が変わったときの通知の引数
        /// </summary>
        public class DAPTabChangedEventArgs : EventArgs
        {
            public DAPTabChangedEventArgs(Control currentView)
            {
                this.currentView = currentView;
            }

            /// <summary>
            /// 表示中のビュー
            /// </summary>
            public readonly Control currentView;
        }

        /// <summary>
        /// タブまたはモードのボタン1つ分
        /// </summary>
        private class TabEntry
        {
            public TabPage Page;
            /// <summary>
            /// Set for entries created by AddModeButtonWithEnabled.
            /// </summary>
            public bool IsModeButton;
            /// <summary>
            /// A hidden entry keeps its page and its place in the list, but RebuildPages leaves it
            /// out of TabPages.
            /// </summary>
            public bool Visible = true;
            /// <summary>
            /// Order is normal, hover, pressed, selected, disabled, matching how OnDrawItem reads
            /// Item1 to Item5.
            /// </summary>
            public Tuple<Bitmap, Bitmap, Bitmap, Bitmap, Bitmap> Images;
            /// <summary>
            /// OnDrawItem uses these when neither the control nor a child has focus. Mode buttons
            /// get the same tuple as Images, so they look the same either way.
            /// </summary>
            public Tuple<Bitmap, Bitmap, Bitmap, Bitmap, Bitmap> InactiveImages;
        }

        /// <summary>
        /// Mode buttons come first in AllEntries, so they precede the tabs in TabPages.
        /// </summary>
        private readonly List<TabEntry> modeButtons = new List<TabEntry>();

        private readonly List<TabEntry> tabButtons = new List<TabEntry>();

        /// <summary>
        /// Index into TabPages of the tab under the mouse, or -1. It counts only visible pages,
        /// like the indexes OnDrawItem receives.
        /// </summary>
        private int hoverIndex = -1;

        private Size tabSize;

        /// <summary>
        /// 選択の変更通知
        /// </summary>
        public event EventHandler<DAPTabChangedEventArgs> OnTabChanged;

        /// <summary>
        /// OwnerDrawFixed routes all tab painting to OnDrawItem. Fixed size mode makes the ItemSize
        /// set through TabSize apply to every tab.
        /// </summary>
        public DAPModeTabControl(bool isImageTab)
        {
            this.IsImageTab = isImageTab;
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.SizeMode = TabSizeMode.Fixed;
            this.ShowToolTips = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 画像のタブか(false は文字のタブ)
        /// </summary>
        public bool IsImageTab { get; private set; }

        /// <summary>
        /// ビューごとの5状態の画像(ビューの並び順)
        /// </summary>
        public Bitmap[][] BitmapList { get; set; }

        /// <summary>
        /// 非アクティブのときの、ビューごとの5状態の画像
        /// </summary>
        public Bitmap[][] InactiveBitmapList { get; set; }

        /// <summary>
        /// Left, center and right pieces for text tabs. They also serve as the fallback when an
        /// image tab has no usable image. The Selected set is used for the selected tab.
        /// </summary>
        public Bitmap TabImageLeft { get; set; }
        public Bitmap TabImageCenter { get; set; }
        public Bitmap TabImageRight { get; set; }
        public Bitmap SelectedTabImageLeft { get; set; }
        public Bitmap SelectedTabImageCenter { get; set; }
        public Bitmap SelectedTabImageRight { get; set; }

        /// <summary>
        /// ビューごとのツールチップ(ビューの並び順)
        /// </summary>
        public string[] ToolPaletteToolTipMessage { get; set; }

        /// <summary>
        /// タブ1つの大きさ
        /// </summary>
        public Size TabSize
        {
            get { return this.tabSize; }
            set
            {
                this.tabSize = value;
                // A zero or negative size is stored but not passed to ItemSize, so the tabs keep
                // their previous size.
                if (value.Width > 0 && value.Height > 0)
                {
                    this.ItemSize = value;
                }
            }
        }

        /// <summary>
        /// タブを加える
        /// </summary>
        public void AddTabButton(Control view, string text, string toolTipText, Tuple<Bitmap, Bitmap, Bitmap, Bitmap, Bitmap> images, Tuple<Bitmap, Bitmap, Bitmap, Bitmap, Bitmap> inactiveImages)
        {
            // Each call creates a new page and rebuilds every page, so adding n tabs performs n
            // rebuilds.
            this.tabButtons.Add(new TabEntry { Page = CreatePage(view, text, toolTipText), Images = images, InactiveImages = inactiveImages });
            this.RebuildPages();
        }

        /// <summary>
        /// モードのボタンを加える(タブの左に並ぶ)。enabled が false のボタンは選べない。
        /// </summary>
        public void AddModeButtonWithEnabled(Control view, string text, string toolTipText, Tuple<Bitmap, Bitmap, Bitmap, Bitmap, Bitmap> images, bool enabled)
        {
            var page = CreatePage(view, text, toolTipText);
            // A disabled page is still shown. OnSelecting refuses to select it and OnDrawItem dims
            // it.
            page.Enabled = enabled;
            this.modeButtons.Add(new TabEntry { Page = page, IsModeButton = true, Images = images, InactiveImages = images });
            this.RebuildPages();
        }

        /// <summary>
        /// 最後に加えたモードのボタンを、モードのボタンの index 番目に移す
        /// </summary>
        public void ChangeLocationTabButton(int index)
        {
            if (this.modeButtons.Count == 0)
            {
                return;
            }

            // Example: with mode buttons A, B and C and index 0, C is removed and reinserted
            // first, giving C, A, B. The index is clamped to 0..Count after removal, so a
            // too-large value leaves the order unchanged.
            var last = this.modeButtons[this.modeButtons.Count - 1];
            this.modeButtons.RemoveAt(this.modeButtons.Count - 1);
            this.modeButtons.Insert(Math.Max(0, Math.Min(this.modeButtons.Count, index)), last);
            this.RebuildPages();
        }

        public void SetModeButtonVisible(int index, bool visible)
        {
            // Out-of-range indexes are ignored without error. The index counts every mode button,
            // hidden ones included.
            if (0 <= index && index < this.modeButtons.Count)
            {
                this.modeButtons[index].Visible = visible;
                this.RebuildPages();
            }
        }

        public void SetTabButtonVisible(int index, bool visible)
        {
            if (0 <= index && index < this.tabButtons.Count)
            {
                this.tabButtons[index].Visible = visible;
                this.RebuildPages();
            }
        }

        /// <summary>
        /// 選択中のビューを表示するのに要る高さ(タブの高さを含む)
        /// </summary>
        public int CalcSelectedTabHeight()
        {
            var page = this.SelectedTab;
            // Uses the height of the page's first control, which CreatePage makes the view. A page
            // with no controls counts as 0.
            int viewHeight = (page != null && page.Controls.Count > 0) ? page.Controls[0].Height : 0;
            return this.HeaderHeight + viewHeight;
        }

        /// <summary>
        /// 一番高いビューを表示するのに要る高さ(タブの高さを含む)
        /// </summary>
        public int CalcMaxHeightTabHeight()
        {
            // DefaultIfEmpty keeps Max from throwing when there are no entries. Hidden entries are
            // included, so the result covers every view.
            int viewHeight = this.AllEntries.Select(t => t.Page.Controls.Count > 0 ? t.Page.Controls[0].Height : 0).DefaultIfEmpty(0).Max();
            return this.HeaderHeight + viewHeight;
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            // 選べないモードのボタンには移らない
            if (e.TabPage != null && !e.TabPage.Enabled)
            {
                e.Cancel = true;
                return;
            }

            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Base handlers run before the views are updated and before OnTabChanged is raised.
            base.OnSelectedIndexChanged(e);
            var page = this.SelectedTab;
            // 表示中になったビューにタブの切り替えを知らせる (IsSelectedTab を見てから動くビューがある)
            this.UpdateSelectedTabViews();
            // Only a DAPView gets ChangeTab. Any other first control is still reported through
            // OnTabChanged.
            var selectedView = (page != null && page.Controls.Count > 0) ? page.Controls[0] as DAPView : null;
            if (selectedView != null)
            {
                selectedView.ChangeTab();
            }
            // currentView is null when no page is selected or the selected page holds no control.
            this.OnTabChanged?.Invoke(this, new DAPTabChangedEventArgs(page != null && page.Controls.Count > 0 ? page.Controls[0] : null));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int index = -1;
            // GetTabRect indexes match the visible pages, the same indexes hoverIndex and
            // OnDrawItem use.
            for (int i = 0; i < this.TabCount; i++)
            {
                if (this.GetTabRect(i).Contains(e.Location))
                {
                    index = i;
                    break;
                }
            }

            // Repaints only when the hovered tab changes, not on every mouse move.
            if (index != this.hoverIndex)
            {
                this.hoverIndex = index;
                this.Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // Clearing the index on leave removes the hover or pressed image from the last tab
            // under the mouse.
            this.hoverIndex = -1;
            this.Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.TabCount)
            {
                return;
            }

            var page = this.TabPages[e.Index];
            // Finds the entry by page reference across both lists. A null result falls through to
            // text drawing.
            var entry = this.AllEntries.FirstOrDefault(t => t.Page == page);
            bool selected = e.Index == this.SelectedIndex;
            var bounds = e.Bounds;
            // The background is filled first so transparent parts of tab images show BackColor.
            using (var back = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(back, bounds);
            }

            if (this.IsImageTab && entry != null)
            {
                // Active images are used while this control or a child has focus, or when no
                // inactive set exists.
                var images = (this.Focused || this.ContainsFocus || entry.InactiveImages == null) ? entry.Images : entry.InactiveImages;
                // Priority is disabled, then selected, then hover (pressed while the left button
                // is down), then normal. A disabled tab that is selected therefore shows its
                // disabled image.
                Bitmap image = images == null ? null
                    : !page.Enabled ? images.Item5
                    : selected ? images.Item4
                    : e.Index == this.hoverIndex ? (Control.MouseButtons == MouseButtons.Left ? images.Item3 : images.Item2)
                    : images.Item1;
                // A missing state image falls back to the normal image. If that is also null, the
                // tab is drawn as a text tab.
                image = image ?? images?.Item1;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, bounds);
                    return;
                }
            }

            var left = selected ? this.SelectedTabImageLeft : this.TabImageLeft;
            var center = selected ? this.SelectedTabImageCenter : this.TabImageCenter;
            var right = selected ? this.SelectedTabImageRight : this.TabImageRight;
            // The end pieces are capped so they never overlap: left takes at most half the width,
            // right at most what remains. Example: a 40-pixel tab with 30-pixel end pieces gives
            // left 20, right 20 and center 0.
            int leftWidth = left != null ? Math.Min(left.Width, bounds.Width / 2) : 0;
            int rightWidth = right != null ? Math.Min(right.Width, bounds.Width - leftWidth) : 0;
            if (left != null)
            {
                e.Graphics.DrawImage(left, new Rectangle(bounds.Left, bounds.Top, leftWidth, bounds.Height));
            }

            if (center != null)
            {
                e.Graphics.DrawImage(center, new Rectangle(bounds.Left + leftWidth, bounds.Top, Math.Max(0, bounds.Width - leftWidth - rightWidth), bounds.Height));
            }

            if (right != null)
            {
                e.Graphics.DrawImage(right, new Rectangle(bounds.Right - rightWidth, bounds.Top, rightWidth, bounds.Height));
            }

            // Disabled pages get darkened text, the same way DAPLabel dims its disabled text.
            var color = page.Enabled ? this.ForeColor : ControlPaint.Dark(this.ForeColor, 0.3f);
            TextRenderer.DrawText(e.Graphics, page.Text, this.Font, bounds, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// 各ビューの IsSelectedTab を、そのページが選択中かどうかに合わせる
        /// </summary>
        private void UpdateSelectedTabViews()
        {
            var selectedPage = this.SelectedTab;
            // Hidden entries are included, so their views are reset to false, since their pages
            // cannot be the selected one.
            foreach (var entry in this.AllEntries)
            {
                var view = entry.Page.Controls.Count > 0 ? entry.Page.Controls[0] as DAPView : null;
                if (view != null)
                {
                    view.IsSelectedTab = (entry.Page == selectedPage);
                }
            }
        }

        private IEnumerable<TabEntry> AllEntries
        {
            // All mode buttons, then all tabs. This order defines the order of TabPages.
            get { return this.modeButtons.Concat(this.tabButtons); }
        }

        private int HeaderHeight
        {
            // With pages present, the top of DisplayRectangle is used as the header height. With
            // no pages, ItemSize.Height is used.
            get { return this.TabCount > 0 ? this.DisplayRectangle.Top : this.ItemSize.Height; }
        }

        private static TabPage CreatePage(Control view, string text, string toolTipText)
        {
            // Empty padding and margin let the docked view start at the page's top edge.
            var page = new TabPage(text) { ToolTipText = toolTipText ?? string.Empty, Padding = System.Windows.Forms.Padding.Empty, Margin = System.Windows.Forms.Padding.Empty };
            // Dock Top keeps the view's own height, which the height helpers read.
            view.Dock = DockStyle.Top;
            page.Controls.Add(view);
            return page;
        }

        /// <summary>
        /// 表示するボタン・タブを、モードのボタン、タブの順に並べ直す(選択中のページは選択のまま)
        /// </summary>
        private void RebuildPages()
        {
            // The selection is captured before Clear, because clearing TabPages drops it.
            var selectedPage = this.SelectedTab;
            this.SuspendLayout();
            this.TabPages.Clear();
            foreach (var entry in this.AllEntries.Where(t => t.Visible))
            {
                this.TabPages.Add(entry.Page);
            }

            // If the previously selected page is now hidden, no selection is restored here.
            if (selectedPage != null && this.TabPages.Contains(selectedPage))
            {
                this.SelectedTab = selectedPage;
            }

            // Resyncs IsSelectedTab directly, so the views match whatever selection the rebuild
            // ends with.
            this.UpdateSelectedTabViews();

            this.ResumeLayout();
        }
    }
}
