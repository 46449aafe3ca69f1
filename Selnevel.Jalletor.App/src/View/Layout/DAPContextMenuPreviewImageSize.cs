/*
 * Builds eight preview zoom items (fit, then 12.5% through 400%) and adds them either to a
 * drop-down item or to a context menu strip. The current scale lives only in the items'
 * CheckState: the item whose state is Indeterminate marks it. PreviewImageScale reads that state
 * by scanning the items in order and writes it by resetting all eight. The setter raises OnBinding
 * only when the value really changes, which makes the property usable as a binding target through
 * SetPreviewScaleBinding. A click maps the clicked item to a JALLETORPreviewRegistryScales
 * constant, sends it to the controller, and then updates the check marks through the property.
 */
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Utility;
using DAPStrings.Properties;
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューの設定
    /// </summary>
    public class DAPContextMenuPreviewImageSize : DAPContextMenu
    {
        /// <summary>
        /// No backing field is used; the scale is derived from the items' CheckState each time it
        /// is read.
        /// </summary>
        public float PreviewImageScale
        {
            get
            {
                // If no item is Indeterminate, as before the first set or after an unmatched
                // value, the getter returns Scale400.
                return this.GetPreviewImageScale();
            }
            set
            {
                // Floats are compared exactly. Setting the value already shown changes nothing and
                // raises no binding notification, so a bound source that writes back the same
                // value does not start another round.
                if (this.GetPreviewImageScale() != value)
                {
                    // A value equal to none of the eight constants clears every item to Unchecked,
                    // and the next read then returns Scale400.
                    this.SetPreviewImageScale(value);
                    // The property name comes from the lambda through GetMemberName, so it follows
                    // a rename of PreviewImageScale.
                    this.OnBinding(this.GetMemberName(x => x.PreviewImageScale));
                }
            }
        }


        // ウインドウに合わせて表示
        private ToolStripMenuItem menuItemFit = new ToolStripMenuItem();

        // 12.5%で表示
        private ToolStripMenuItem menuItem12_5 = new ToolStripMenuItem();

        // 25%で表示
        private ToolStripMenuItem menuItem25 = new ToolStripMenuItem();

        // 50%で表示
        private ToolStripMenuItem menuItem50 = new ToolStripMenuItem();

        // 100%で表示
        private ToolStripMenuItem menuItem100 = new ToolStripMenuItem();

        // 200％で表示
        private ToolStripMenuItem menuItem200 = new ToolStripMenuItem();

        // 300％で表示
        private ToolStripMenuItem menuItem300 = new ToolStripMenuItem();

        // 400％で表示
        private ToolStripMenuItem menuItem400 = new ToolStripMenuItem();


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mainController"></param>
        private DAPContextMenuPreviewImageSize(DAPController mainController, ToolStripDropDownItem parentMenuItem) :
            base(mainController)
        {
            // The two constructors differ only in the container: this one uses DropDownItems, the
            // other uses Items.
            this.InitContextMenu();
            parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
        }

        private DAPContextMenuPreviewImageSize(DAPController mainController, ContextMenuStrip parentMenuItem) :
            base(mainController)
        {
            this.InitContextMenu();
            parentMenuItem.Items.AddRange(this.CreateToolStripItems());
        }

        /// <summary>
        /// PreviewImageSize
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuPreviewImageSize Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuPreviewImageSize(mainController, parentMenuItem);
        }

        /// <summary>
        /// PreviewImageSize
        /// Create an instance of this class.
        /// </summary>
        /// <param name="mainController"></param>
        /// <returns></returns>
        public static DAPContextMenuPreviewImageSize Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuPreviewImageSize(mainController, parentMenuItem);
        }

        #region イベント ハンドラ

        /// <summary>
        /// プレビュー画像の表示倍率
        /// </summary>
        /// <param name="sender">イベント ソース</param>
        /// <param name="e">イベント引数</param>
        private void menuItemScale_Click(object sender, EventArgs e)
        {
            // The ternary chain matches sender by reference. For example, menuItem50 gives
            // Scale50, and any sender that matches none of the first seven gives Scale400.
            float scale = ((sender == this.menuItemFit) ? JALLETORPreviewRegistryScales.ScaleFit :
                            (sender == this.menuItem12_5) ? JALLETORPreviewRegistryScales.Scale12_5 :
                            (sender == this.menuItem25) ? JALLETORPreviewRegistryScales.Scale25 :
                            (sender == this.menuItem50) ? JALLETORPreviewRegistryScales.Scale50 :
                            (sender == this.menuItem100) ? JALLETORPreviewRegistryScales.Scale100 :
                            (sender == this.menuItem200) ? JALLETORPreviewRegistryScales.Scale200 :
                            (sender == this.menuItem300) ? JALLETORPreviewRegistryScales.Scale300 : JALLETORPreviewRegistryScales.Scale400);

            // Every choice except fit clears the controller's isPushedSameSizeButtonRightBefore
            // flag, while fit leaves it as it was.
            if (sender != this.menuItemFit)
            {
                this.mainController.isPushedSameSizeButtonRightBefore = false;
            }

            this.ChangePreviewImageScale(scale);
        }
        #endregion

        // ------ 以下、private メソッド

        private void InitContextMenu()
        {
            // Each item's Tag points back to this instance, so a handler that holds only the item
            // can reach the owner.
            this.menuItemFit.Tag = this;
            this.menuItem12_5.Tag = this;
            this.menuItem25.Tag = this;
            this.menuItem50.Tag = this;
            this.menuItem100.Tag = this;
            this.menuItem200.Tag = this;
            this.menuItem300.Tag = this;
            this.menuItem400.Tag = this;

            // Each shortcut ORs Keys values into one digit key code.
            // LButton(1)|ShiftKey(16)|Space(32) is 49, which is Keys.D1, so fit is Shift+Alt+1. In
            // the same way the codes give 12.5%→2, 25%→3, 50%→4, 100%→5, 200%→6, 300%→7, and
            // Back(8)+48=56 gives 400%→8.
            this.SetMenuItemInfo(this.menuItemFit,
                                "menuItemFit", Resources.LOCAL0127, Keys.LButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem12_5,
                                "menuItem12_5", Resources.LOCAL0128, Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem25,
                                "menuItem25", Resources.LOCAL0129, Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem50,
                                "menuItem50", Resources.LOCAL0130, Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem100,
                                "menuItem100", Resources.LOCAL0131, Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem200,
                                "menuItem200", Resources.LOCAL0132, Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem300,
                                "menuItem300", Resources.LOCAL0133, Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            this.SetMenuItemInfo(this.menuItem400,
                                "menuItem400", Resources.LOCAL0134, Keys.Back | Keys.ShiftKey | Keys.Space | Keys.Shift | Keys.Alt,
                                null, menuItemScale_Click);
            // All eight items share one registration with three OR-combined condition flags.
            this.RegisterDisableMenuItem(DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SelectPreviewIsMultiDisplay | DAPTargetDisableConditions.ActiveWindowIsMainWindowAndThumbnailLayout,
                this.menuItemFit, this.menuItem12_5, this.menuItem25, this.menuItem50, this.menuItem100, this.menuItem200, this.menuItem300, this.menuItem400);
        }

        private ToolStripItem[] CreateToolStripItems()
        {
            // The array order is the menu order, with fit first and 400% last.
            ToolStripItem[] menuItems =
            {
                this.menuItemFit, this.menuItem12_5, this.menuItem25, this.menuItem50, this.menuItem100,
                this.menuItem200, this.menuItem300, this.menuItem400,
            };
            return menuItems;
        }

        /// <summary>
        /// The controller request is made before the check marks are updated; the property setter
        /// then updates them and notifies bindings only if the scale differs from the marked one.
        /// </summary>
        private void ChangePreviewImageScale(float scale)
        {
            this.mainController.EventChangePreviewImageScale.Request(scale, true, true);
            this.PreviewImageScale = scale;
        }

        /// <summary>
        /// Set binding sources on controls.
        /// </summary>
        /// <param name="dataSource"></param>
        /// <param name="dataMember"></param>
        public void SetPreviewScaleBinding(object dataSource, string dataMember)
        {
            // Binds PreviewImageScale to dataMember on dataSource, through the base class
            // SetBinding.
            this.SetBinding(this.GetMemberName(x => x.PreviewImageScale), dataSource, dataMember);
        }

        public void ClearControlBindings()
        {
            // Delegates to the base class ClearBindings.
            this.ClearBindings();
        }

        private float GetPreviewImageScale()
        {
            // The items are checked in menu order, so if more than one is Indeterminate the first
            // one wins.
            if (this.menuItemFit.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.ScaleFit;
            }
            if (this.menuItem12_5.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.Scale12_5;
            }
            if (this.menuItem25.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.Scale25;
            }
            if (this.menuItem50.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.Scale50;
            }
            if (this.menuItem100.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.Scale100;
            }
            if (this.menuItem200.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.Scale200;
            }
            if (this.menuItem300.CheckState == CheckState.Indeterminate)
            {
                return JALLETORPreviewRegistryScales.Scale300;
            }

            return JALLETORPreviewRegistryScales.Scale400;
        }

        private void SetPreviewImageScale(float scale)
        {
            // Indeterminate, not Checked, is the marker GetPreviewImageScale looks for. An item
            // gets it only when scale equals its constant exactly, and every other item is set to
            // Unchecked.
            this.menuItemFit.CheckState = (scale == JALLETORPreviewRegistryScales.ScaleFit) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem12_5.CheckState = (scale == JALLETORPreviewRegistryScales.Scale12_5) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem25.CheckState = (scale == JALLETORPreviewRegistryScales.Scale25) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem50.CheckState = (scale == JALLETORPreviewRegistryScales.Scale50) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem100.CheckState = (scale == JALLETORPreviewRegistryScales.Scale100) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem200.CheckState = (scale == JALLETORPreviewRegistryScales.Scale200) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem300.CheckState = (scale == JALLETORPreviewRegistryScales.Scale300) ? CheckState.Indeterminate : CheckState.Unchecked;
            this.menuItem400.CheckState = (scale == JALLETORPreviewRegistryScales.Scale400) ? CheckState.Indeterminate : CheckState.Unchecked;
        }
    }
}
