/*
 * Extends ListView with double buffering, highlighting that stays visible without focus, full-row
 * selection and item tooltips, and lets code select an item by index with or without raising
 * ItemSelectionChanged. The new ItemSelectionChanged event passes each subscription on to the base
 * event and also remembers the latest handler. SetSelectedIndex detaches that remembered handler
 * while it changes the selection silently and reattaches it afterwards. Because only one handler
 * is remembered, only the most recently added one is muted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.CustomControl
{
    /// <summary>
    /// チェック可能リストを作る基となるListViewです。
    /// </summary>
    public class DAPCollectionListView : ListView
    {
        /// <summary>
        /// Holds the last handler given to the add accessor, which SetSelectedIndex removes and
        /// re-adds to mute it. It is cleared when that same handler is removed; the detach and
        /// reattach then act on null and have no effect.
        /// </summary>
        private ListViewItemSelectionChangedEventHandler itemSelectionChangedEventHandler;
        private IContainer components;

        public new event ListViewItemSelectionChangedEventHandler ItemSelectionChanged
        {
            add
            {
                this.itemSelectionChangedEventHandler = value;
                base.ItemSelectionChanged += value;
            }

            remove
            {
                base.ItemSelectionChanged -= value;
                if (this.itemSelectionChangedEventHandler == value)
                {
                    this.itemSelectionChangedEventHandler = null;
                }
            }
        }

        /// <summary>
        /// デフォルトコンストラクタです。
        /// </summary>
        public DAPCollectionListView()
        {
            this.InitializeComponent();

            this.DoubleBuffered = true;
            // Keeps the selected row highlighted while the list does not have focus.
            this.HideSelection = false;
            this.FullRowSelect = true;
            this.ShowItemToolTips = true;
        }

        /// <summary>
        /// 指定したインデックスの要素を選択状態にします。
        /// </summary>
        /// <param name="index">選択するインデックス。</param>
        /// <param name="riseEvent">イベント発生可/不可。</param>
        public void SetSelectedIndex(int index, bool riseEvent)
        {
            // Indexes at or above Count return without touching the selection, and so does any
            // call on an empty list, including index -1.
            if (this.Items.Count <= 0 || this.Items.Count <= index)
            {
                return;
            }

            if (!riseEvent)
            {
                // Detaching before the change and reattaching after it lets the selection change
                // happen without reaching the remembered handler.
                base.ItemSelectionChanged -= this.itemSelectionChangedEventHandler;
            }

            if (index != -1)
            {
                var item = this.Items[index];
                item.Selected = true;

                this.FocusedItem = item;
            }
            else
            {
                // Index -1 means clear every selection rather than select an item.
                this.SelectedItems.Clear();
            }

            if (!riseEvent)
            {
                base.ItemSelectionChanged += this.itemSelectionChangedEventHandler;
            }
        }

        /// <summary>
        /// 破棄処理です。
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースを破棄する場合はtrue、その他の場合はfalse。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponentメソッドのコードを変更しないてください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);
        }
    }
}
