/*
 * Builds the six checkmark menu items (clear, then 1 to 5) and attaches them either under a
 * drop-down item or directly to a ContextMenuStrip. Each item is set up with the shortcut Alt+Z or
 * Alt+1 to Alt+5, and all of them share one click handler. That handler turns the clicked item
 * into a status from 0 to 5 and sends it through the controller's EventChangeCheckmark. A caller
 * can instead set one of the CheckmarkNClick properties. The base dispatcher then runs that
 * callback with the item's fixed number, and the controller request is skipped. All six items are
 * registered to be disabled under the NoThumbnailFocus condition.
 */
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// コンテキストメニューチェックマーク部分
    /// </summary>
    public class DAPContextMenuCheckmark : DAPContextMenu
    {
        // チェックマークメニュー項目
        private ToolStripMenuItem menuItemCheckmarkNone = new ToolStripMenuItem();
        /// <summary>
        /// Each checkmark item is a separate instance. Object identity is how
        /// menuItemCheckmark_Click and clickCallbackDic tell the items apart.
        /// </summary>
        private ToolStripMenuItem menuItemCheckmark1 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCheckmark2 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCheckmark3 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCheckmark4 = new ToolStripMenuItem();
        private ToolStripMenuItem menuItemCheckmark5 = new ToolStripMenuItem();

        /// <summary>
        /// プレビュー画面でも使用しているので、コールバックのセット用のプロパティ追加
        /// </summary>
        public System.Action<int> CheckmarkNoneClick
        {
            // The property is write-only; each assignment adds a callback entry. A second
            // assignment for the same item makes Dictionary.Add throw ArgumentException.
            set
            {
                // The lambda captures the assigned delegate and always passes 0 for the clear
                // item.
                this.clickCallbackDic.Add(this.menuItemCheckmarkNone, () =>
                {
                    value(0);
                });
            }
        }
        public System.Action<int> Checkmark1Click
        {
            set
            {
                // This follows the same pattern with a fixed status of 1; the matching setters
                // below pass 2 to 5.
                this.clickCallbackDic.Add(this.menuItemCheckmark1, () =>
                {
                    value(1);
                });
            }
        }
        public System.Action<int> Checkmark2Click
        {
            set
            {
                this.clickCallbackDic.Add(this.menuItemCheckmark2, () =>
                {
                    value(2);
                });
            }
        }
        public System.Action<int> Checkmark3Click
        {
            set
            {
                this.clickCallbackDic.Add(this.menuItemCheckmark3, () =>
                {
                    value(3);
                });
            }
        }
        public System.Action<int> Checkmark4Click
        {
            set
            {
                this.clickCallbackDic.Add(this.menuItemCheckmark4, () =>
                {
                    value(4);
                });
            }
        }
        public System.Action<int> Checkmark5Click
        {
            set
            {
                this.clickCallbackDic.Add(this.menuItemCheckmark5, () =>
                {
                    value(5);
                });
            }
        }

        /// <summary>
        /// 親メニュー項目の作成(引数がEditMenuItemの方が適切)ビューのみで使用するのでインターフェースは見せない
        /// つまりビューの実装に依存する(基本的にはUIの親ビューのみが生成する形)
        /// </summary>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuCheckmark(DAPController mainController, ToolStripDropDownItem parentMenuItem)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu();

            // The items are appended in status order 0 to 5 under the given drop-down item.
            parentMenuItem.DropDownItems.AddRange(CreateToolStripItems());
        }

        // プレビュー画面から呼ぶやつだあああ
        private DAPContextMenuCheckmark(DAPController mainController, ContextMenuStrip parentMenuItem)
            : base(mainController)
        {
            // プロパティ値の初期化設定
            InitContextMenu();

            // In this overload the same six items become top-level entries of the
            // ContextMenuStrip.
            parentMenuItem.Items.AddRange(CreateToolStripItems());
        }

        #region 公開メソッド

        /// <summary>
        /// The constructors are private, so these factories are the only way to build the part. The
        /// returned instance's items are already attached to the parent.
        /// </summary>
        public static DAPContextMenuCheckmark Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
        {
            return new DAPContextMenuCheckmark(mainController, parentMenuItem);
        }
        public static DAPContextMenuCheckmark Create(DAPController mainController, ContextMenuStrip parentMenuItem)
        {
            return new DAPContextMenuCheckmark(mainController, parentMenuItem);
        }


        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 該当クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemCheckmark_Click(object sender, System.EventArgs e)
        {
            // The sender is matched by reference. For example, menuItemCheckmark3 gives 3, and a
            // sender that matches none of the items falls back to 0, the same as the clear item.
            int checkmarkStatus =
                sender == this.menuItemCheckmarkNone ? 0 :
                sender == this.menuItemCheckmark1 ? 1 :
                sender == this.menuItemCheckmark2 ? 2 :
                sender == this.menuItemCheckmark3 ? 3 :
                sender == this.menuItemCheckmark4 ? 4 :
                sender == this.menuItemCheckmark5 ? 5 :
                0;
            // チェックマーク変更要求実行
            mainController.EventChangeCheckmark.Request(checkmarkStatus, false);
        }

        #endregion

        #region コンテキストメニュー生成/クリックイベントハンドラ

        /// <summary>
        /// メンバ変数の値を初期化して、メニュー項目にイベントハンドラを紐づける
        /// 項目を追加した場合はここで設定する
        /// </summary>
        private void InitContextMenu()
        {
            // 表示文字列/名前/文字列/イベントハンドラ/ショートカットキー/その他大雑把なパラメータ設定
            this.menuItemCheckmarkNone.Tag = this;
            // Each item's Tag points back to the owning instance.
            this.menuItemCheckmark1.Tag = this;
            this.menuItemCheckmark2.Tag = this;
            this.menuItemCheckmark3.Tag = this;
            this.menuItemCheckmark4.Tag = this;
            this.menuItemCheckmark5.Tag = this;

            // The clear item is on Alt+Z. Passing null as the display string leaves the default
            // shortcut text shown.
            SetMenuItemInfo(this.menuItemCheckmarkNone, "menuItemCheckmarkNone",
                Resources.LOCAL0141 ,// チェックマーク解除
                Keys.Alt | Keys.Z, null, this.menuItemCheckmark_Click);
            // The digit keys match the status numbers: Alt+1 gives 1, and so on up to Alt+5 for 5.
            SetMenuItemInfo(this.menuItemCheckmark1, "menuItemCheckmark1",
                Resources.LOCAL0142 ,// チェックマーク1
                Keys.Alt | Keys.D1,
                null, this.menuItemCheckmark_Click);
            SetMenuItemInfo(this.menuItemCheckmark2, "menuItemCheckmark2",
                Resources.LOCAL0143 ,// チェックマーク2
                Keys.Alt | Keys.D2,
                null, this.menuItemCheckmark_Click);
            SetMenuItemInfo(this.menuItemCheckmark3, "menuItemCheckmark3",
                Resources.LOCAL0144 ,// チェックマーク3
                Keys.Alt | Keys.D3,
                null, this.menuItemCheckmark_Click);
            SetMenuItemInfo(this.menuItemCheckmark4, "menuItemCheckmark4",
                Resources.LOCAL0145 ,// チェックマーク4
                Keys.Alt | Keys.D4,
                null, this.menuItemCheckmark_Click);
            SetMenuItemInfo(this.menuItemCheckmark5, "menuItemCheckmark5",
                Resources.LOCAL0146 ,// チェックマーク5
                Keys.Alt | Keys.D5,
                null, this.menuItemCheckmark_Click);
            // 関連画像もサムネイルの一覧内だから、関連画像の一覧でもフォーカスがない時と判断している
            RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus,
                this.menuItemCheckmarkNone, this.menuItemCheckmark1, this.menuItemCheckmark2,
                this.menuItemCheckmark3, this.menuItemCheckmark4, this.menuItemCheckmark5);
        }
        /// <summary>
        ///親メニュー項目作成
        /// </summary>
        /// <returns></returns>
        private ToolStripItem[] CreateToolStripItems()
        {
            // Each call builds a new array, but the array always holds the same six item
            // instances.
            return new ToolStripItem[]
            {
                this.menuItemCheckmarkNone, this.menuItemCheckmark1, this.menuItemCheckmark2,
                this.menuItemCheckmark3, this.menuItemCheckmark4, this.menuItemCheckmark5
            };
        }

        #endregion
    }
}
