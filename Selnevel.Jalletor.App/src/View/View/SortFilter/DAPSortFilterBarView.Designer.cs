namespace Selnevel.Jalletor.App.View.View.SortFilter
{
    partial class DAPSortFilterBarView
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(components);
            this.sortFilterBarTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sortFilterBarSeparator = new System.Windows.Forms.GroupBox();
            this.filterStateOnButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.filterStateLabel = new System.Windows.Forms.Label();
            this.expandButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sortOrderChangeButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sortKeyComboBox = new Selnevel.Jalletor.App.View.CustomControl.DAPComboBox();
            this.filterStateLockButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.filterStateOffButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton();
            this.sortKeyLabel = new System.Windows.Forms.Label();
            this.sortKeyButton = new Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButtonForComboBox();
            this.separatorPanel = new System.Windows.Forms.Panel();
            this.sortFilterBarTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // sortFilterBarTableLayoutPanel
            // 
            this.sortFilterBarTableLayoutPanel.ColumnCount = 10;
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.sortFilterBarTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.sortFilterBarSeparator, 0, 1);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.filterStateOnButton, 1, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.filterStateLabel, 0, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.expandButton, 9, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.sortOrderChangeButton, 8, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.sortKeyComboBox, 7, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.filterStateLockButton, 3, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.filterStateOffButton, 2, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.sortKeyLabel, 5, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.sortKeyButton, 6, 0);
            this.sortFilterBarTableLayoutPanel.Controls.Add(this.separatorPanel, 4, 0);
            this.sortFilterBarTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sortFilterBarTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.sortFilterBarTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sortFilterBarTableLayoutPanel.Name = "sortFilterBarTableLayoutPanel";
            this.sortFilterBarTableLayoutPanel.RowCount = 2;
            this.sortFilterBarTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.sortFilterBarTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.sortFilterBarTableLayoutPanel.Size = new System.Drawing.Size(690, 30);
            this.sortFilterBarTableLayoutPanel.TabIndex = 0;
            this.sortFilterBarTableLayoutPanel.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            this.sortFilterBarTableLayoutPanel.DoubleClick += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            // 
            // sortFilterBarSeparator
            // 
            this.sortFilterBarSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sortFilterBarSeparator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.sortFilterBarTableLayoutPanel.SetColumnSpan(this.sortFilterBarSeparator, 10);
            this.sortFilterBarSeparator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.sortFilterBarSeparator.Location = new System.Drawing.Point(0, 28);
            this.sortFilterBarSeparator.Margin = new System.Windows.Forms.Padding(0);
            this.sortFilterBarSeparator.Name = "sortFilterBarSeparator";
            this.sortFilterBarSeparator.Size = new System.Drawing.Size(690, 2);
            this.sortFilterBarSeparator.TabIndex = 15;
            this.sortFilterBarSeparator.TabStop = false;
            // 
            // filterStateOnButton
            // 
            this.filterStateOnButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.filterStateOnButton.BorderColor = System.Drawing.Color.Empty;
            this.filterStateOnButton.Down = false;
            this.filterStateOnButton.DrawBorder = false;
            this.filterStateOnButton.IconDisable = null;
            this.filterStateOnButton.IconDown = null;
            this.filterStateOnButton.IconHover = null;
            this.filterStateOnButton.IconNormal = null;
            this.filterStateOnButton.IconOffest = -1;
            this.filterStateOnButton.IconTextMargin = 0;
            this.filterStateOnButton.IsChecked = false;
            this.filterStateOnButton.IsValiableWidth = false;
            this.filterStateOnButton.Location = new System.Drawing.Point(85, 5);
            this.filterStateOnButton.Margin = new System.Windows.Forms.Padding(1, 5, 0, 3);
            this.filterStateOnButton.Name = "filterStateOnButton";
            this.filterStateOnButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_D;
            this.filterStateOnButton.NormalDisableImageLeft = null;
            this.filterStateOnButton.NormalDisableImageRight = null;
            this.filterStateOnButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_C;
            this.filterStateOnButton.NormalDownImageLeft = null;
            this.filterStateOnButton.NormalDownImageRight = null;
            this.filterStateOnButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_R;
            this.filterStateOnButton.NormalHoverImageLeft = null;
            this.filterStateOnButton.NormalHoverImageRight = null;
            this.filterStateOnButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_N;
            this.filterStateOnButton.NormalImageLeft = null;
            this.filterStateOnButton.NormalImageRight = null;
            this.filterStateOnButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_D;
            this.filterStateOnButton.SelectDisableImageLeft = null;
            this.filterStateOnButton.SelectDisableImageRight = null;
            this.filterStateOnButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_C;
            this.filterStateOnButton.SelectDownImageLeft = null;
            this.filterStateOnButton.SelectDownImageRight = null;
            this.filterStateOnButton.Selected = false;
            this.filterStateOnButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_S;
            this.filterStateOnButton.SelectHoverImageLeft = null;
            this.filterStateOnButton.SelectHoverImageRight = null;
            this.filterStateOnButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_On_S;
            this.filterStateOnButton.SelectImageLeft = null;
            this.filterStateOnButton.SelectImageRight = null;
            this.filterStateOnButton.Size = new System.Drawing.Size(56, 20);
            this.filterStateOnButton.TabIndex = 0;
            this.filterStateOnButton.Text = "*FilterStateOnButton";
            this.filterStateOnButton.Toggle = true;
            this.filterStateOnButton.UseVisualStyleBackColor = true;
            this.filterStateOnButton.VisibleText = false;
            this.filterStateOnButton.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterStateChanged);
            // 
            // filterStateLabel
            // 
            this.filterStateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterStateLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.filterStateLabel.Location = new System.Drawing.Point(0, 4);
            this.filterStateLabel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.filterStateLabel.Name = "filterStateLabel";
            this.filterStateLabel.Size = new System.Drawing.Size(84, 20);
            this.filterStateLabel.TabIndex = 10;
            this.filterStateLabel.Text = "*FilterStateLabel";
            this.filterStateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.filterStateLabel.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            this.filterStateLabel.DoubleClick += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            // 
            // expandButton
            // 
            this.expandButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.expandButton.BorderColor = System.Drawing.Color.Empty;
            this.expandButton.Down = false;
            this.expandButton.DrawBorder = false;
            this.expandButton.IconDisable = null;
            this.expandButton.IconDown = null;
            this.expandButton.IconHover = null;
            this.expandButton.IconNormal = null;
            this.expandButton.IconOffest = -1;
            this.expandButton.IconTextMargin = 0;
            this.expandButton.IsChecked = false;
            this.expandButton.IsValiableWidth = false;
            this.expandButton.Location = new System.Drawing.Point(672, 6);
            this.expandButton.Margin = new System.Windows.Forms.Padding(2);
            this.expandButton.Name = "expandButton";
            this.expandButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_D;
            this.expandButton.NormalDisableImageLeft = null;
            this.expandButton.NormalDisableImageRight = null;
            this.expandButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_C;
            this.expandButton.NormalDownImageLeft = null;
            this.expandButton.NormalDownImageRight = null;
            this.expandButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_R;
            this.expandButton.NormalHoverImageLeft = null;
            this.expandButton.NormalHoverImageRight = null;
            this.expandButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_N;
            this.expandButton.NormalImageLeft = null;
            this.expandButton.NormalImageRight = null;
            this.expandButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_D;
            this.expandButton.SelectDisableImageLeft = null;
            this.expandButton.SelectDisableImageRight = null;
            this.expandButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_C;
            this.expandButton.SelectDownImageLeft = null;
            this.expandButton.SelectDownImageRight = null;
            this.expandButton.Selected = false;
            this.expandButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_S;
            this.expandButton.SelectHoverImageLeft = null;
            this.expandButton.SelectHoverImageRight = null;
            this.expandButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Accordion_Off_S;
            this.expandButton.SelectImageLeft = null;
            this.expandButton.SelectImageRight = null;
            this.expandButton.Size = new System.Drawing.Size(16, 16);
            this.expandButton.TabIndex = 5;
            this.expandButton.Toggle = false;
            this.expandButton.UseVisualStyleBackColor = true;
            this.expandButton.VisibleText = false;
            this.expandButton.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            // 
            // sortOrderChangeButton
            // 
            this.sortOrderChangeButton.BorderColor = System.Drawing.Color.Empty;
            this.sortOrderChangeButton.Down = false;
            this.sortOrderChangeButton.DrawBorder = false;
            this.sortOrderChangeButton.IconDisable = null;
            this.sortOrderChangeButton.IconDown = null;
            this.sortOrderChangeButton.IconHover = null;
            this.sortOrderChangeButton.IconNormal = null;
            this.sortOrderChangeButton.IconOffest = -1;
            this.sortOrderChangeButton.IconTextMargin = 0;
            this.sortOrderChangeButton.IsChecked = false;
            this.sortOrderChangeButton.IsValiableWidth = false;
            this.sortOrderChangeButton.Location = new System.Drawing.Point(618, 5);
            this.sortOrderChangeButton.Margin = new System.Windows.Forms.Padding(0, 5, 0, 2);
            this.sortOrderChangeButton.Name = "sortOrderChangeButton";
            this.sortOrderChangeButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_D;
            this.sortOrderChangeButton.NormalDisableImageLeft = null;
            this.sortOrderChangeButton.NormalDisableImageRight = null;
            this.sortOrderChangeButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_C;
            this.sortOrderChangeButton.NormalDownImageLeft = null;
            this.sortOrderChangeButton.NormalDownImageRight = null;
            this.sortOrderChangeButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_R;
            this.sortOrderChangeButton.NormalHoverImageLeft = null;
            this.sortOrderChangeButton.NormalHoverImageRight = null;
            this.sortOrderChangeButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_N;
            this.sortOrderChangeButton.NormalImageLeft = null;
            this.sortOrderChangeButton.NormalImageRight = null;
            this.sortOrderChangeButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_D;
            this.sortOrderChangeButton.SelectDisableImageLeft = null;
            this.sortOrderChangeButton.SelectDisableImageRight = null;
            this.sortOrderChangeButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_C;
            this.sortOrderChangeButton.SelectDownImageLeft = null;
            this.sortOrderChangeButton.SelectDownImageRight = null;
            this.sortOrderChangeButton.Selected = false;
            this.sortOrderChangeButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_S;
            this.sortOrderChangeButton.SelectHoverImageLeft = null;
            this.sortOrderChangeButton.SelectHoverImageRight = null;
            this.sortOrderChangeButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Sort_Order_Ascending_S;
            this.sortOrderChangeButton.SelectImageLeft = null;
            this.sortOrderChangeButton.SelectImageRight = null;
            this.sortOrderChangeButton.Size = new System.Drawing.Size(40, 20);
            this.sortOrderChangeButton.TabIndex = 4;
            this.sortOrderChangeButton.Toggle = false;
            this.sortOrderChangeButton.UseVisualStyleBackColor = true;
            this.sortOrderChangeButton.VisibleText = true;
            this.sortOrderChangeButton.Click += new System.EventHandler(this.DAPSortFilterBarView_SortOrderChanged);
            // 
            // sortKeyComboBox
            // 
            this.sortKeyComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sortKeyComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.sortKeyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sortKeyComboBox.FormattingEnabled = true;
            this.sortKeyComboBox.IntegralHeight = false;
            this.sortKeyComboBox.Location = new System.Drawing.Point(619, 4);
            this.sortKeyComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.sortKeyComboBox.Name = "sortKeyComboBox";
            this.sortKeyComboBox.Size = new System.Drawing.Size(1, 20);
            this.sortKeyComboBox.TabIndex = 5;
            this.sortKeyComboBox.Visible = false;
            this.sortKeyComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.sortKeyComboBox_DrawItem);
            this.sortKeyComboBox.DropDown += new System.EventHandler(this.sortKeyComboBox_DropDown);
            this.sortKeyComboBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.sortKeyComboBox_MeasureItem);
            this.sortKeyComboBox.SelectedIndexChanged += new System.EventHandler(this.sortKeyComboBox_SelectedIndexChanged);
            this.sortKeyComboBox.SelectionChangeCommitted += new System.EventHandler(this.DAPSortFilterBarView_SortKeyChanged);
            this.sortKeyComboBox.DropDownClosed += new System.EventHandler(this.sortKeyComboBox_DropDownClosed);
            // 
            // filterStateLockButton
            // 
            this.filterStateLockButton.BorderColor = System.Drawing.Color.Empty;
            this.filterStateLockButton.Down = false;
            this.filterStateLockButton.DrawBorder = false;
            this.filterStateLockButton.IconDisable = null;
            this.filterStateLockButton.IconDown = null;
            this.filterStateLockButton.IconHover = null;
            this.filterStateLockButton.IconNormal = null;
            this.filterStateLockButton.IconOffest = -1;
            this.filterStateLockButton.IconTextMargin = 0;
            this.filterStateLockButton.IsChecked = false;
            this.filterStateLockButton.IsValiableWidth = false;
            this.filterStateLockButton.Location = new System.Drawing.Point(204, 5);
            this.filterStateLockButton.Margin = new System.Windows.Forms.Padding(2, 5, 2, 2);
            this.filterStateLockButton.Name = "filterStateLockButton";
            this.filterStateLockButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_D;
            this.filterStateLockButton.NormalDisableImageLeft = null;
            this.filterStateLockButton.NormalDisableImageRight = null;
            this.filterStateLockButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_C;
            this.filterStateLockButton.NormalDownImageLeft = null;
            this.filterStateLockButton.NormalDownImageRight = null;
            this.filterStateLockButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_R;
            this.filterStateLockButton.NormalHoverImageLeft = null;
            this.filterStateLockButton.NormalHoverImageRight = null;
            this.filterStateLockButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_N;
            this.filterStateLockButton.NormalImageLeft = null;
            this.filterStateLockButton.NormalImageRight = null;
            this.filterStateLockButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_D;
            this.filterStateLockButton.SelectDisableImageLeft = null;
            this.filterStateLockButton.SelectDisableImageRight = null;
            this.filterStateLockButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_C;
            this.filterStateLockButton.SelectDownImageLeft = null;
            this.filterStateLockButton.SelectDownImageRight = null;
            this.filterStateLockButton.Selected = false;
            this.filterStateLockButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_S;
            this.filterStateLockButton.SelectHoverImageLeft = null;
            this.filterStateLockButton.SelectHoverImageRight = null;
            this.filterStateLockButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Lock_S;
            this.filterStateLockButton.SelectImageLeft = null;
            this.filterStateLockButton.SelectImageRight = null;
            this.filterStateLockButton.Size = new System.Drawing.Size(40, 20);
            this.filterStateLockButton.TabIndex = 2;
            this.filterStateLockButton.Toggle = true;
            this.filterStateLockButton.UseVisualStyleBackColor = true;
            this.filterStateLockButton.VisibleText = true;
            this.filterStateLockButton.Click += new System.EventHandler(this.filterStateLockButton_Click);
            // 
            // filterStateOffButton
            // 
            this.filterStateOffButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.filterStateOffButton.BorderColor = System.Drawing.Color.Empty;
            this.filterStateOffButton.Down = false;
            this.filterStateOffButton.DrawBorder = false;
            this.filterStateOffButton.IconDisable = null;
            this.filterStateOffButton.IconDown = null;
            this.filterStateOffButton.IconHover = null;
            this.filterStateOffButton.IconNormal = null;
            this.filterStateOffButton.IconOffest = -1;
            this.filterStateOffButton.IconTextMargin = 0;
            this.filterStateOffButton.IsChecked = false;
            this.filterStateOffButton.IsValiableWidth = false;
            this.filterStateOffButton.Location = new System.Drawing.Point(141, 5);
            this.filterStateOffButton.Margin = new System.Windows.Forms.Padding(0, 5, 2, 2);
            this.filterStateOffButton.Name = "filterStateOffButton";
            this.filterStateOffButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_D;
            this.filterStateOffButton.NormalDisableImageLeft = null;
            this.filterStateOffButton.NormalDisableImageRight = null;
            this.filterStateOffButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_C;
            this.filterStateOffButton.NormalDownImageLeft = null;
            this.filterStateOffButton.NormalDownImageRight = null;
            this.filterStateOffButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_R;
            this.filterStateOffButton.NormalHoverImageLeft = null;
            this.filterStateOffButton.NormalHoverImageRight = null;
            this.filterStateOffButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_N;
            this.filterStateOffButton.NormalImageLeft = null;
            this.filterStateOffButton.NormalImageRight = null;
            this.filterStateOffButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_D;
            this.filterStateOffButton.SelectDisableImageLeft = null;
            this.filterStateOffButton.SelectDisableImageRight = null;
            this.filterStateOffButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_C;
            this.filterStateOffButton.SelectDownImageLeft = null;
            this.filterStateOffButton.SelectDownImageRight = null;
            this.filterStateOffButton.Selected = false;
            this.filterStateOffButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_S;
            this.filterStateOffButton.SelectHoverImageLeft = null;
            this.filterStateOffButton.SelectHoverImageRight = null;
            this.filterStateOffButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Filter_Off_S;
            this.filterStateOffButton.SelectImageLeft = null;
            this.filterStateOffButton.SelectImageRight = null;
            this.filterStateOffButton.Size = new System.Drawing.Size(56, 20);
            this.filterStateOffButton.TabIndex = 1;
            this.filterStateOffButton.Text = "*FilterStateOffButton";
            this.filterStateOffButton.Toggle = true;
            this.filterStateOffButton.UseVisualStyleBackColor = true;
            this.filterStateOffButton.VisibleText = false;
            this.filterStateOffButton.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterStateChanged);
            // 
            // sortKeyLabel
            // 
            this.sortKeyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sortKeyLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.sortKeyLabel.Location = new System.Drawing.Point(277, 4);
            this.sortKeyLabel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.sortKeyLabel.Name = "sortKeyLabel";
            this.sortKeyLabel.Size = new System.Drawing.Size(100, 20);
            this.sortKeyLabel.TabIndex = 12;
            this.sortKeyLabel.Text = "*SortKeyLabel";
            this.sortKeyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.sortKeyLabel.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            this.sortKeyLabel.DoubleClick += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            // 
            // sortKeyButton
            // 
            this.sortKeyButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sortKeyButton.BorderColor = System.Drawing.Color.Empty;
            this.sortKeyButton.Down = false;
            this.sortKeyButton.DrawBorder = false;
            this.sortKeyButton.IconDisable = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_D;
            this.sortKeyButton.IconDown = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_C;
            this.sortKeyButton.IconHover = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_R;
            this.sortKeyButton.IconNormal = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_Arrow_N;
            this.sortKeyButton.IconOffest = 4;
            this.sortKeyButton.IconTextMargin = 0;
            this.sortKeyButton.IsChecked = false;
            this.sortKeyButton.IsValiableWidth = false;
            this.sortKeyButton.Location = new System.Drawing.Point(378, 5);
            this.sortKeyButton.Margin = new System.Windows.Forms.Padding(1, 5, 1, 1);
            this.sortKeyButton.Name = "sortKeyButton";
            this.sortKeyButton.NormalDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.sortKeyButton.NormalDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.sortKeyButton.NormalDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.sortKeyButton.NormalDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.sortKeyButton.NormalDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.sortKeyButton.NormalDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.sortKeyButton.NormalHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_R;
            this.sortKeyButton.NormalHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_R;
            this.sortKeyButton.NormalHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_R;
            this.sortKeyButton.NormalImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_N;
            this.sortKeyButton.NormalImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_N;
            this.sortKeyButton.NormalImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_N;
            this.sortKeyButton.SelectDisableImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_D;
            this.sortKeyButton.SelectDisableImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_D;
            this.sortKeyButton.SelectDisableImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_D;
            this.sortKeyButton.SelectDownImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_C;
            this.sortKeyButton.SelectDownImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_C;
            this.sortKeyButton.SelectDownImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_C;
            this.sortKeyButton.Selected = false;
            this.sortKeyButton.SelectHoverImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.sortKeyButton.SelectHoverImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.sortKeyButton.SelectHoverImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.sortKeyButton.SelectImage = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Center_S;
            this.sortKeyButton.SelectImageLeft = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Left_S;
            this.sortKeyButton.SelectImageRight = global::Selnevel.Jalletor.App.Properties.Resources.Palette_Button_20_Right_S;
            this.sortKeyButton.Size = new System.Drawing.Size(238, 20);
            this.sortKeyButton.TabIndex = 3;
            this.sortKeyButton.Toggle = false;
            this.sortKeyButton.UseVisualStyleBackColor = true;
            this.sortKeyButton.VisibleText = true;
            this.sortKeyButton.Click += new System.EventHandler(this.sortKeyButton_Click);
            // 
            // separatorPanel
            // 
            this.separatorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.separatorPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.separatorPanel.Location = new System.Drawing.Point(271, 4);
            this.separatorPanel.Margin = new System.Windows.Forms.Padding(0, 4, 6, 4);
            this.separatorPanel.Name = "separatorPanel";
            this.separatorPanel.Size = new System.Drawing.Size(1, 20);
            this.separatorPanel.TabIndex = 14;
            this.separatorPanel.Click += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            this.separatorPanel.DoubleClick += new System.EventHandler(this.DAPSortFilterBarView_FilterAreaStateChanged);
            // 
            // DAPSortFilterBarView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.Controls.Add(this.sortFilterBarTableLayoutPanel);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DAPSortFilterBarView";
            this.Size = new System.Drawing.Size(690, 30);
            this.Tag = "ソートフィルタバー";
            this.sortFilterBarTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTip;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton filterStateOffButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPComboBox sortKeyComboBox;
        private System.Windows.Forms.TableLayoutPanel sortFilterBarTableLayoutPanel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton filterStateOnButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton expandButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton filterStateLockButton;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButton sortOrderChangeButton;
        private System.Windows.Forms.Label filterStateLabel;
        private System.Windows.Forms.Label sortKeyLabel;
        private Selnevel.Jalletor.App.View.CustomControl.DAPBitmapButtonForComboBox sortKeyButton;
        private System.Windows.Forms.Panel separatorPanel;
        private System.Windows.Forms.GroupBox sortFilterBarSeparator;
    }
}
