/*
 * Shows the XMP and IPTC metadata of an image as plain text, one category at a time, in a
 * read-only text box under a category combo box. The constructor builds the controls and then
 * calls SetText, which fills the combo box with five categories and builds one list of field items
 * (ID plus localized name) per category. When the category changes, the focused thumbnail is
 * looked up and passed to DisplayXMPInfo; callers can also pass an image directly. DisplayXMPInfo
 * sends the IDs of the chosen category's list to the image's GetXmpInfo and writes each returned
 * value under the name of the item at the same position. A null or unsupported image, or an
 * unknown category, clears the text box instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;

namespace Selnevel.Jalletor.App.View.View.MetaInfo
{
    /// <summary>XMP / IPTC情報View</summary>
    public class DAPMetaInfoXmpIptcView : DAPView
    {
        #region クラス内クラス

        /// <summary>XMP, IPTC用コンボボックスの項目クラス</summary>
        private class MyComboBoxItem
        {
            /// <summary>ID</summary>
            public uint ID { get; private set; }

            /// <summary>名称</summary>
            public string Name { get; private set; }

            /// <summary>コンストラクタ</summary>
            public MyComboBoxItem(uint id, string name)
            {
                // The ID holds either a category enum value or a field enum value, cast to uint,
                // so one item type serves the combo box and all five field lists.
                this.ID = id;
                this.Name = name;
            }

            /// <summary>文字列化</summary>
            public override string ToString()
            {
                // ComboBox shows an item through ToString, so the combo box displays Name rather
                // than the type name.
                return this.Name;
            }
        }

        #endregion

        #region メンバ変数

        /// <summary>Descriptionのリスト</summary>
        private List<MyComboBoxItem> descriptionList = new List<MyComboBoxItem>();

        /// <summary>IPTC(アドレス)のリスト</summary>
        private List<MyComboBoxItem> iptcAddressList = new List<MyComboBoxItem>();

        /// <summary>IPTC(画像)のリスト</summary>
        private List<MyComboBoxItem> iptcImageList = new List<MyComboBoxItem>();

        /// <summary>IPTC(内容)のリスト</summary>
        private List<MyComboBoxItem> iptcContentsList = new List<MyComboBoxItem>();

        /// <summary>IPTC(ステータス)のリスト</summary>
        private List<MyComboBoxItem> iptcStatusList = new List<MyComboBoxItem>();

        #endregion

        #region public メソッド

        /// <summary>コンストラクタ</summary>
        public DAPMetaInfoXmpIptcView(DAPController mainController, string name)
            : base(mainController, name, false)
        {
            // The designer controls must exist before the next lines read xmpComboBox and set the
            // font, so this call comes first.
            this.InitializeComponent();

            // Replaces the designer font with one the shared utility builds from it, and the child
            // controls pick it up unless they set their own.
            this.Font = JALLETORUtility.CreateFixedPointFont(this.Font, true);

            // Makes the panel two pixels taller than the combo box so the one-pixel FixedSingle
            // border on each side fits around it; the designer sizes of 20 and 22 follow the same
            // rule.
            this.xmpComboBoxBackPanel.Height = this.xmpComboBox.Height + 2;

            this.SetText();
        }

        /// <summary>XMPの項目が変更されたとき</summary>
        private void comboBoxXMP_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List.Find returns the first thumbnail whose Focused flag is set, or null when none
            // is, and DisplayXMPInfo clears the text box on null.
            DSFImage image = this.mainController.ThumbnailList.Find(i => i.Focused);

            this.DisplayXMPInfo(image);
        }

        #endregion

        #region メソッド

        /// <summary>初期化</summary>
        private void SetText()
        {
            // Overwrites the "XMP/IPTC" Tag set by InitializeComponent with the localized title.
            this.Tag = DAPStrings.Properties.Resources.LOCAL0816;

            // 表示する項目を登録
            this.xmpComboBox.Items.Add(new MyComboBoxItem((uint)JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_DESCRIPTION, DAPStrings.Properties.Resources.LOCAL0890));
            // The order of Add calls fixes which index means which category; index 0 is
            // Description, which InitComboBoxSelectedIndex returns to.
            this.xmpComboBox.Items.Add(new MyComboBoxItem((uint)JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_ADDRESS, DAPStrings.Properties.Resources.LOCAL0896));
            this.xmpComboBox.Items.Add(new MyComboBoxItem((uint)JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_IMAGE, DAPStrings.Properties.Resources.LOCAL0907));
            this.xmpComboBox.Items.Add(new MyComboBoxItem((uint)JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_CONTENTS, DAPStrings.Properties.Resources.LOCAL0916));
            this.xmpComboBox.Items.Add(new MyComboBoxItem((uint)JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_STATUS, DAPStrings.Properties.Resources.LOCAL0922));
            this.xmpComboBox.SelectedIndex = 0;

            // １番目の項目
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_DESCRIPTION, DAPStrings.Properties.Resources.LOCAL0887));
            // Item order in each field list must match the order of values GetXmpInfo returns,
            // because DisplayXMPInfo pairs names with values by position only.
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_RATING, DAPStrings.Properties.Resources.LOCAL0888));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_RATING_PERCENT, DAPStrings.Properties.Resources.LOCAL0889));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_CREATOR, DAPStrings.Properties.Resources.LOCAL0890));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_RIGHTS, DAPStrings.Properties.Resources.LOCAL0891));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_USAGETERMS, DAPStrings.Properties.Resources.LOCAL0892));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_KEYWORD, DAPStrings.Properties.Resources.LOCAL0893));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_COMMENT, DAPStrings.Properties.Resources.LOCAL0928));
            this.descriptionList.Add(new MyComboBoxItem((uint)JalletorDescriptionID.JALLETOR_XMPIPTC_DESCRIPTION_USER_COMMENT, DAPStrings.Properties.Resources.LOCAL0895));

            // ２番目の項目
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_COUNTRY_CODE, DAPStrings.Properties.Resources.LOCAL0897));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_COUNTRY_NAME, DAPStrings.Properties.Resources.LOCAL0898));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_PROVINCE, DAPStrings.Properties.Resources.LOCAL0899));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_CITY, DAPStrings.Properties.Resources.LOCAL0900));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_LOCATION, DAPStrings.Properties.Resources.LOCAL0901));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_ZIP, DAPStrings.Properties.Resources.LOCAL0902));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_CREDIT, DAPStrings.Properties.Resources.LOCAL0903));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_SOURCE, DAPStrings.Properties.Resources.LOCAL0904));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_DEST_URL, DAPStrings.Properties.Resources.LOCAL0905));
            this.iptcAddressList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_ADDRESS_PHONE_NUMBER, DAPStrings.Properties.Resources.LOCAL0906));

            // ３番目の項目
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_HEADLINE, DAPStrings.Properties.Resources.LOCAL0908));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_INSTUCTIONS, DAPStrings.Properties.Resources.LOCAL0909));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_OWNER, DAPStrings.Properties.Resources.LOCAL0910));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_SERIAL, DAPStrings.Properties.Resources.LOCAL0911));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_CAPTION_WRITER, DAPStrings.Properties.Resources.LOCAL0912));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_WRITER, DAPStrings.Properties.Resources.LOCAL0913));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_WIDTH, DAPStrings.Properties.Resources.LOCAL0914));
            this.iptcImageList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_IMAGE_HEIGHT, DAPStrings.Properties.Resources.LOCAL0915));

            // ４番目の項目
            this.iptcContentsList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_SUBJECT, DAPStrings.Properties.Resources.LOCAL0917));
            this.iptcContentsList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_PROVIDER, DAPStrings.Properties.Resources.LOCAL0890));
            this.iptcContentsList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_CATEGORY, DAPStrings.Properties.Resources.LOCAL0892));
            this.iptcContentsList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_SUPPL_CATEGORY, DAPStrings.Properties.Resources.LOCAL0920));
            this.iptcContentsList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_CONTENTS_RIGHTS, DAPStrings.Properties.Resources.LOCAL0891));

            // ５番目の項目
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_ORIGINAL_TRANSMIOSSION, DAPStrings.Properties.Resources.LOCAL0923));
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_CREATION_DATE, DAPStrings.Properties.Resources.LOCAL0924));
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_CREATION_TIME, DAPStrings.Properties.Resources.LOCAL0925));
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_RELEASE_DATE, DAPStrings.Properties.Resources.LOCAL0926));
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_RELEASE_TIME, DAPStrings.Properties.Resources.LOCAL0927));
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_COMMENT, DAPStrings.Properties.Resources.LOCAL0928));
            this.iptcStatusList.Add(new MyComboBoxItem((uint)JalletorIptcDirID.JALLETOR_XMPIPTC_IPTC_STATUS_ACCEPTED, DAPStrings.Properties.Resources.LOCAL0929));
        }

        /// <summary>XMPの情報を表示する</summary>
        /// <param name="image">XMPの情報を取得するDSFImage</param>
        public void DisplayXMPInfo(DSFImage image)
        {
            // Nothing is queried for an image that is missing or not a supported file, so the text
            // box is emptied and the method returns.
            if (image == null || (image.IsSupportedFile == false))
            {
                // 情報を取得できなかったのでTextBoxをリセット
                this.xmpTextBox.Clear();
                return;
            }

            // 項目を取得
            var itemID = (JalletorXMPIPTCCategoryID)((MyComboBoxItem)this.xmpComboBox.SelectedItem).ID;

            // 各項目のリストを取得する
            List<MyComboBoxItem> dispList = null;
            // Picks the field list that belongs to the selected category; each of the five
            // categories added in SetText has exactly one list.
            switch (itemID)
            {
                case JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_DESCRIPTION:
                    dispList = this.descriptionList;
                    break;
                case JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_ADDRESS:
                    dispList = this.iptcAddressList;
                    break;
                case JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_IMAGE:
                    dispList = this.iptcImageList;
                    break;
                case JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_CONTENTS:
                    dispList = this.iptcContentsList;
                    break;
                case JalletorXMPIPTCCategoryID.JALLETOR_XMPIPTC_IPTC_STATUS:
                    dispList = this.iptcStatusList;
                    break;
                // An ID outside the five known categories has no field list, so the text box is
                // emptied rather than left showing the previous category.
                default:
                    // 情報を取得できなかったのでTextBoxをリセット
                    this.xmpTextBox.Clear();
                    return;
            }

            // Copies the IDs in list order so that position n in the request matches item n in
            // dispList.
            List<uint> idList = new List<uint>();
            dispList.ForEach(category => idList.Add(category.ID));

            List<string> infoList;
            // Asks the image for the values of the listed fields in this category; the values come
            // back through infoList.
            image.GetXmpInfo(itemID, idList, out infoList);

            // Walks dispList in step with infoList, so infoList must not hold more entries than
            // dispList has items.
            var index = 0;

            var txt = new StringBuilder();
            infoList.ForEach(val =>
                {
                    // Takes the name of the item at the same position as the current value and
                    // moves the counter on.
                    var item = dispList[index++];
                    // Each entry starts with the item name passed through Bracket, on its own
                    // line.
                    txt.AppendLine(item.Name.Bracket());
                    // An empty or null value is shown as "-". For example, the values "A" and ""
                    // give the first name, "A", a blank line, then the second name, "-", and a
                    // blank line.
                    txt.Append(val.IsNullOrEmpty() ? "-" : val);
                    // Ends the value line; the next AppendLine adds a blank line between entries.
                    txt.AppendLine();
                    txt.AppendLine();
                });

            // Replaces the whole text in one assignment, so the previous category's output never
            // stays mixed in.
            this.xmpTextBox.Text = txt.ToString();
        }

        /// <summary>ComboBoxのindexを初期化</summary>
        public void InitComboBoxSelectedIndex()
        {
            // Returns the selector to the first category added in SetText, Description.
            this.xmpComboBox.SelectedIndex = 0;
        }

        #endregion

        #region protect override メソッド

        /// <summary>全選択</summary>
        public void SelectAll()
        {
            // Focus comes first so the selection made next appears in the focused box;
            // HideSelection is off, so it also stays visible after focus leaves.
            this.xmpTextBox.Focus();
            this.xmpTextBox.SelectAll();// 全選択
        }

        /// <summary>左右を有効にする</summary>
        /// <returns>結果</returns>
        protected override bool EffectiveKeyLeftRight()
        {
            // Always answers true to the base class, with no condition on state.
            return true;
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The combo box selects the category and the text box shows the formatted result; both are
        /// created in InitializeComponent.
        /// </summary>
        private DAPComboBox xmpComboBox;
        private DAPPanel xmpViewMainPanel;
        private DAPPanel xmpComboBoxBackPanel;
        private System.Windows.Forms.TextBox xmpTextBox;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer, and the base class then releases the controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.xmpComboBox = new DAPComboBox();
            this.xmpViewMainPanel = new DAPPanel();
            this.xmpComboBoxBackPanel = new DAPPanel();
            this.xmpTextBox = new System.Windows.Forms.TextBox();
            this.xmpViewMainPanel.SuspendLayout();
            this.xmpComboBoxBackPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // xmpComboBox
            // 
            this.xmpComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.xmpComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.xmpComboBox.FormattingEnabled = true;
            this.xmpComboBox.Location = new System.Drawing.Point(0, 0);
            this.xmpComboBox.Name = "xmpComboBox";
            this.xmpComboBox.Size = new System.Drawing.Size(298, 20);
            this.xmpComboBox.TabIndex = 0;
            this.xmpComboBox.SelectedIndexChanged += new System.EventHandler(this.comboBoxXMP_SelectedIndexChanged);
            // 
            // xmpViewMainPanel
            // 
            this.xmpViewMainPanel.Controls.Add(this.xmpTextBox);
            this.xmpViewMainPanel.Controls.Add(this.xmpComboBoxBackPanel);
            this.xmpViewMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmpViewMainPanel.Location = new System.Drawing.Point(0, 0);
            this.xmpViewMainPanel.Name = "xmpViewMainPanel";
            this.xmpViewMainPanel.Size = new System.Drawing.Size(300, 300);
            this.xmpViewMainPanel.TabIndex = 0;
            // 
            // xmpComboBoxBackPanel
            // 
            this.xmpComboBoxBackPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xmpComboBoxBackPanel.Controls.Add(this.xmpComboBox);
            this.xmpComboBoxBackPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.xmpComboBoxBackPanel.Location = new System.Drawing.Point(0, 0);
            this.xmpComboBoxBackPanel.Name = "xmpComboBoxBackPanel";
            this.xmpComboBoxBackPanel.Size = new System.Drawing.Size(300, 22);
            this.xmpComboBoxBackPanel.TabIndex = 0;
            // 
            // xmpTextBox
            // 
            this.xmpTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xmpTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.xmpTextBox.HideSelection = false;
            this.xmpTextBox.Location = new System.Drawing.Point(3, 28);
            this.xmpTextBox.Multiline = true;
            this.xmpTextBox.Name = "xmpTextBox";
            this.xmpTextBox.ReadOnly = true;
            this.xmpTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.xmpTextBox.Size = new System.Drawing.Size(294, 272);
            this.xmpTextBox.TabIndex = 1;
            this.xmpTextBox.TabStop = false;
            // 
            // DAPMetaInfoXmpIptcView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.xmpViewMainPanel);
            this.DoubleBuffered = true;
            this.Name = "DAPMetaInfoXmpIptcView";
            this.Size = new System.Drawing.Size(300, 300);
            this.Tag = "XMP/IPTC";
            this.xmpViewMainPanel.ResumeLayout(false);
            this.xmpViewMainPanel.PerformLayout();
            this.xmpComboBoxBackPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
