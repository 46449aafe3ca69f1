using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// Working color space submenu. Its check marks represent the focused image's color space, and
    /// the menu is bound as a data source through ColorSpaceIndex.
    /// </summary>
    public class DAPContextMenuColorSpace : DAPContextMenu
    {
        /// <summary>
        /// Gets or sets the color space index.
        /// </summary>
        /// <value>
        /// The color space index.
        /// </value>
        public DAPColorSpaceIndex ColorSpaceIndex
        {
            get
            {
                return GetColorSpaceIndex();
            }
            set
            {
                // With no focused thumbnail the value is dropped, so neither the checks nor the
                // binding change.
                if (mainController.FocusThumbnail == null) { return; }

                // The binding is raised only on a real change. Setting the same value again does
                // nothing, which avoids a notification loop with the bound source.
                if (GetColorSpaceIndex() != value)
                {
                    SetColorSpaceIndex(value);
                    // EventChange by user operations
                    this.OnBinding(this.GetMemberName(x => x.ColorSpaceIndex));
                }
            }
        }

        #region private variable

        private ToolStripMenuItem menuItemColorSpace = new ToolStripMenuItem();

        private ToolStripMenuItem menuItemsRGB = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemAdobeRGB = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemWideGamutRGB = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemAppleRGB = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemColorMatchRGB = new ToolStripMenuItem();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DAPContextMenuColorSpace"/> class.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        DAPContextMenuColorSpace(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            InitContextMenu();

            parentMenuItem.DropDownItems.Add(menuItemColorSpace);
        }

        #region EventHandler
        /// <summary>
        /// Creates the specified main controller.
        /// </summary>
        /// <param name="mainController">The main controller.</param>
        /// <param name="parentMenuItem">The parent menu item.</param>
        /// <returns>DAPContextMenuColorSpace</returns>
        public static DAPContextMenuColorSpace Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuColorSpace(mainController, parentMenuItem);
        }

        /// <summary>
        /// Handles the Click event of the menuItemColorSpace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        void menuItemColorSpace_Click(object sender, EventArgs e)
        {
            var clickMenu = sender as ToolStripMenuItem;
            
            // Maps the clicked item to its color space. Any sender other than the five items gives
            // Unknown, and that value is ignored below.
            var result = clickMenu == menuItemsRGB ? DAPColorSpaceIndex.sRGB 
                : clickMenu == menuItemAdobeRGB ? DAPColorSpaceIndex.AdobeRGB
                : clickMenu == menuItemWideGamutRGB ? DAPColorSpaceIndex.WideGamutRGB
                : clickMenu == menuItemAppleRGB ? DAPColorSpaceIndex.AppleRGB
                : clickMenu == menuItemColorMatchRGB ? DAPColorSpaceIndex.ColorMatchRGB : DAPColorSpaceIndex.Unknown;

            if (result != DAPColorSpaceIndex.Unknown)
            {
                ColorSpaceIndex = result;
            }
        }
        #endregion
        #region public method

        /// <summary>
        /// Inits the context menu.
        /// </summary>
        void InitContextMenu()
        {
            // Tag links each item back to this menu object.
            menuItemColorSpace.Tag = this;
            menuItemsRGB.Tag = this;
            menuItemAdobeRGB.Tag = this;
            menuItemWideGamutRGB.Tag = this;
            menuItemAppleRGB.Tag = this;
            menuItemColorMatchRGB.Tag = this;

            SetSubMenuItemInfo(menuItemColorSpace, "menuItemColorSpace", DAPStrings.Properties.Resources.LOCAL0158,
                new ToolStripMenuItem[] { menuItemsRGB, menuItemAdobeRGB, menuItemWideGamutRGB, menuItemAppleRGB, menuItemColorMatchRGB });

            SetMenuItemInfo(menuItemsRGB, "menuItemsRGB", Resources.LOCAL0159, null, string.Empty, this.menuItemColorSpace_Click);
            SetMenuItemInfo(menuItemAdobeRGB, "menuItemAdobeRGB", Resources.LOCAL0160, null, string.Empty, this.menuItemColorSpace_Click);
            SetMenuItemInfo(menuItemWideGamutRGB, "menuItemWideGamutRGB", Resources.LOCAL0161, null, string.Empty, this.menuItemColorSpace_Click);
            SetMenuItemInfo(menuItemAppleRGB, "menuItemAppleRGB", Resources.LOCAL0162, null, string.Empty, this.menuItemColorSpace_Click);
            SetMenuItemInfo(menuItemColorMatchRGB, "menuItemColorMatchRGB", Resources.LOCAL0163, null, string.Empty, this.menuItemColorSpace_Click);

            // Only the five choices are registered; the parent submenu item stays enabled. Unlike
            // the tools menu, quick check mode does not disable these.
            RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.SpecialModeIsCopyStamp,
                new ToolStripMenuItem[] { menuItemsRGB, menuItemAdobeRGB, menuItemWideGamutRGB, menuItemAppleRGB, menuItemColorMatchRGB });
        }

        /// <summary>
        /// Sets the color space binding.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        /// <param name="dataMember">The data member.</param>
        public void SetColorSpaceBinding(object dataSource, string dataMember)
        {
            this.SetBinding(this.GetMemberName(x => x.ColorSpaceIndex), dataSource, dataMember);
        }

        /// <summary>
        /// Clear control bindings.
        /// </summary>
        public void ClearControlBindings()
        {
            this.ClearBindings();
        }

        /// <summary>
        /// get color space index.
        /// </summary>
        /// <returns>DAPColorSpaceIndex</returns>
        DAPColorSpaceIndex GetColorSpaceIndex()
        {
            // Returns the first item whose state is Checked. Unknown comes back only when no
            // item is Checked.
            if (menuItemsRGB.CheckState == CheckState.Checked)
            {
                return DAPColorSpaceIndex.sRGB;
            }
            else if (menuItemAdobeRGB.CheckState == CheckState.Checked)
            {
                return DAPColorSpaceIndex.AdobeRGB;
            }
            else if (menuItemWideGamutRGB.CheckState == CheckState.Checked)
            {
                return DAPColorSpaceIndex.WideGamutRGB;
            }
            else if (menuItemAppleRGB.CheckState == CheckState.Checked)
            {
                return DAPColorSpaceIndex.AppleRGB;
            }
            else if (menuItemColorMatchRGB.CheckState == CheckState.Checked)
            {
                return DAPColorSpaceIndex.ColorMatchRGB;
            }
            else
            {
                return DAPColorSpaceIndex.Unknown;
            }
        }

        /// <summary>
        /// Set color space index.
        /// </summary>
        /// <param name="colorSpace">The color space.</param>
        void SetColorSpaceIndex(DAPColorSpaceIndex colorSpace)
        {
            // Sets every item to Checked or Unchecked, never Indeterminate. After a set,
            // GetColorSpaceIndex returns the color space of the checked item.
            menuItemsRGB.CheckState = colorSpace == DAPColorSpaceIndex.sRGB ? CheckState.Checked : CheckState.Unchecked;
            menuItemAdobeRGB.CheckState = colorSpace == DAPColorSpaceIndex.AdobeRGB ? CheckState.Checked : CheckState.Unchecked;
            menuItemWideGamutRGB.CheckState = colorSpace == DAPColorSpaceIndex.WideGamutRGB ? CheckState.Checked : CheckState.Unchecked;
            menuItemAppleRGB.CheckState = colorSpace == DAPColorSpaceIndex.AppleRGB ? CheckState.Checked : CheckState.Unchecked;
            menuItemColorMatchRGB.CheckState = colorSpace == DAPColorSpaceIndex.ColorMatchRGB ? CheckState.Checked : CheckState.Unchecked;
        }
        #endregion
    }
}
