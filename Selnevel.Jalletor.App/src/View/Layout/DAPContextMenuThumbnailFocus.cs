/*
 * Builds a Focus submenu with First, Previous, Next and Last items that move the thumbnail focus
 * through the controller. All four items share one click handler, which tells them apart by
 * sender. Their disabling conditions come from two pairs of flag sets, one pair for focus and one
 * for candidate. The items are first registered with the focus sets, and pin-focus notifications
 * then pass both sets of each pair to UpdateDisableMenuItem in an order that depends on the flag.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Common.Mediators;
using System;
using System.Windows.Forms;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    public class DAPContextMenuThumbnailFocus : DAPContextMenu
    {
        /// <summary>
        /// The four sets share three conditions and differ only in the last one, which checks the
        /// first or last thumbnail focus or candidate.
        /// </summary>
        private static readonly JALLETORFlag PrevFocusFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.ActiveWindowIsSinglePreview | DAPTargetDisableConditions.FirstThumbnailFocus;
        private static readonly JALLETORFlag NextFocusFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.ActiveWindowIsSinglePreview | DAPTargetDisableConditions.LastThumbnailFocus;
        private static readonly JALLETORFlag PrevCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.ActiveWindowIsSinglePreview | DAPTargetDisableConditions.FirstThumbnailCandidate;
        private static readonly JALLETORFlag NextCandidateFlags = DAPTargetDisableConditions.NoThumbnailItem | DAPTargetDisableConditions.SelectPreviewIsSingleDisplay | DAPTargetDisableConditions.ActiveWindowIsSinglePreview | DAPTargetDisableConditions.LastThumbnailCandidate;

        private ToolStripMenuItem menuItemFocus = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemFocusFirst = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemFocusPrev = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemFocusNext = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemFocusLast = new ToolStripMenuItem();

        private DAPContextMenuThumbnailFocus(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
        {
            this.InitContextMenu();

            parentMenuItem.DropDownItems.Add(this.menuItemFocus);
        }

        public static DAPContextMenuThumbnailFocus Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuThumbnailFocus(mainController, parentMenuItem);
        }

        private void menuItemFocus_Click(object sender, EventArgs e)
        {
            // Any sender other than First, Previous or Next maps to FocusLast; for example,
            // clicking the Next item yields FocusNext.
            DAPClickedGo kindOfGo = sender == this.menuItemFocusFirst ? DAPClickedGo.FocusFirst :
                sender == this.menuItemFocusPrev ? DAPClickedGo.FocusPrev :
                sender == this.menuItemFocusNext ? DAPClickedGo.FocusNext : DAPClickedGo.FocusLast;
            this.mainController.EventClickedGo.Request(kindOfGo, string.Empty, false);
        }

        private void InitContextMenu()
        {
            this.menuItemFocus.Tag = this;
            this.menuItemFocusFirst.Tag = this;
            this.menuItemFocusPrev.Tag = this;
            this.menuItemFocusNext.Tag = this;
            this.menuItemFocusLast.Tag = this;

            // First and Last get no key combination but an extra resource string, while Previous
            // and Next get Alt+Left and Alt+Right.
            this.SetSubMenuItemInfo(this.menuItemFocus, "menuItemFocus", Resources.LOCAL0047, this.menuItemFocusFirst, this.menuItemFocusPrev, this.menuItemFocusNext, this.menuItemFocusLast);
            this.SetMenuItemInfo(this.menuItemFocusFirst, "menuItemFocusFirst", Resources.LOCAL0048, null, Resources.LOCAL1035, this.menuItemFocus_Click);
            this.SetMenuItemInfo(this.menuItemFocusPrev, "menuItemFocusPrev", Resources.LOCAL0049, Keys.Left | Keys.Alt, null, this.menuItemFocus_Click);
            this.SetMenuItemInfo(this.menuItemFocusNext, "menuItemFocusNext", Resources.LOCAL0050, Keys.Right | Keys.Alt, null, this.menuItemFocus_Click);
            this.SetMenuItemInfo(this.menuItemFocusLast, "menuItemFocusLast", Resources.LOCAL0051, null, Resources.LOCAL1036, this.menuItemFocus_Click);

            // First and Previous share one set and Next and Last share the other, because each
            // pair concerns the same end of the thumbnail order.
            this.RegisterDisableMenuItem(PrevFocusFlags, this.menuItemFocusFirst, this.menuItemFocusPrev);
            this.RegisterDisableMenuItem(NextFocusFlags, this.menuItemFocusNext, this.menuItemFocusLast);

            this.mainController.EventIsPinImageFocusChanged.Notify += this.NotifyIsPinImageFocusChanged;
            // A pin-candidate change that did not come from the thumbnail view is handled as if
            // pin focus were turned off; changes that come from the thumbnail view are ignored
            // here.
            this.mainController.EventChangePreviewImagePinCandidate.Notify += (fromThumbnail, candidateType, forceCandidate) => { if (!fromThumbnail) { this.NotifyIsPinImageFocusChanged(false); } };
        }

        private void NotifyIsPinImageFocusChanged(bool isPinImageFocus)
        {
            // With pin focus on, each pair gets its focus set first and its candidate set second;
            // with pin focus off, the same two sets are passed in the opposite order.
            if (isPinImageFocus)
            {
                this.UpdateDisableMenuItem(PrevFocusFlags, PrevCandidateFlags, this.menuItemFocusFirst, this.menuItemFocusPrev);
                this.UpdateDisableMenuItem(NextFocusFlags, NextCandidateFlags, this.menuItemFocusNext, this.menuItemFocusLast);
            }
            else
            {
                this.UpdateDisableMenuItem(PrevCandidateFlags, PrevFocusFlags, this.menuItemFocusFirst, this.menuItemFocusPrev);
                this.UpdateDisableMenuItem(NextCandidateFlags, NextFocusFlags, this.menuItemFocusNext, this.menuItemFocusLast);
            }
        }
    }
}
