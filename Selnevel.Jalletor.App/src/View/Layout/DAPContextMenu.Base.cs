/*
 * Provides the shared base for the context-menu parts that subclasses build into thumbnail and
 * preview menus. Subclasses create their ToolStripMenuItems and pass each one through
 * SetMenuItemInfo. That method hooks every item's Click to the single dispatcher menuItem_Click
 * and records the item's own handler. The dispatcher runs a callback from clickCallbackDic if one
 * exists, and otherwise runs the recorded handler. Enabling and disabling goes through one static
 * DAPTargetDisableManager shared by every instance; the register helpers add items to it and to
 * registeredDisableItemList, and Dispose takes them back out before raising Disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selnevel.Jalletor.Common.Utility;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout
{
    /// <summary>
    /// サムネイル/プレビューウィンドウの共通コンテキストメニュー項目の基底クラス
    /// </summary>
    public partial class DAPContextMenu : IBindableComponent, IDisposable
    {
        // 該当メニュー項目一覧
        private Dictionary<ToolStripMenuItem, EventHandler> clickEventDic = new Dictionary<ToolStripMenuItem, EventHandler>();
        // コールバック(クリックイベントの代わり)
        protected Dictionary<ToolStripMenuItem, Action> clickCallbackDic = new Dictionary<ToolStripMenuItem, Action>();

        // 無効状態にする管理クラス
        private static DAPTargetDisableManager<ToolStripMenuItem> menuItemDisableManager;

        // 登録済み無効対象メニューアイテムリスト
        protected List<ToolStripMenuItem> registeredDisableItemList = new List<ToolStripMenuItem>();

        // メインコントローラ
        protected DAPController mainController = null;

        /// <summary>
        /// This constructor leaves mainController null, does not create the shared disable manager
        /// and does not hook OnDisposed.
        /// </summary>
        protected DAPContextMenu() { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainController"></param>
        protected DAPContextMenu(DAPController mainController)
        {
            // メインコントローラ取得
            this.mainController = mainController;

            // 無効状態を管理する初期化がなされてなかったら初期化する
            if (menuItemDisableManager == null)
            {
                // The manager is static, so the first instance built with a controller creates it,
                // and that instance's controller is used for all instances. Items registered
                // without an additionalAction get this default, which only toggles Enabled.
                menuItemDisableManager = new DAPTargetDisableManager<ToolStripMenuItem>(mainController, (ToolStripMenuItem c, bool e) =>
                {
                    // デフォルトはenabledプロパティを対象(additionalActionを指定しない場合はこの動作)
                    c.Enabled = e;
                });
            }

            // Dispose raises Disposed, so this hook is how the virtual OnDisposed gets to run.
            Disposed += new EventHandler(this.OnDisposed);
        }

        #region イベントハンドラ

        /// <summary>
        /// This is an empty hook for subclasses. It runs from Disposed, which happens after Dispose
        /// has already deregistered this instance's items from the shared manager.
        /// </summary>
        protected virtual void OnDisposed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// メニュー項目クリックイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItem_Click(object sender, EventArgs e)
        {
            // クリックされたメニュー項目取得
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Click events from anything other than a ToolStripMenuItem are ignored.
            if (item == null)
            {
                return;
            }

            // コールバック処理呼出
            Action action = clickCallbackDic.GetValueOrDefault(item);
            // A callback takes precedence over the handler from SetMenuItemInfo. For example, once
            // Checkmark2Click is set, clicking that item calls the callback with 2 and never
            // reaches menuItemCheckmark_Click.
            if (action != null)
            {
                // コールバックを呼び出してイベント実行とする
                action.Invoke();
                // Returning here keeps the recorded handler from also running for the same click.
                return;
            }

            // 該当クリックイベントディクショナリに存在したら実行する
            EventHandler handler = clickEventDic.GetValueOrDefault(item);
            // The handler is null when the item was registered with a null eventHandler, and then
            // the click does nothing.
            handler?.Invoke(sender, e);
        }

        #endregion

        #region 共通のメソッド

        /// <summary>
        /// メニュー項目の共通情報設定
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <param name="keys"></param>
        /// <param name="shortcutKeyDisplayString"></param>
        /// <param name="eventHandler"></param>
        protected void SetMenuItemInfo(
            ToolStripMenuItem menuItem, string name, string text,
            Keys? keys, string shortcutKeyDisplayString, EventHandler eventHandler)
        {
            menuItem.Name = name;
            menuItem.Text = text;
            // A null keys argument leaves whatever ShortcutKeys the item already had.
            if (keys.HasValue)
            {
                menuItem.ShortcutKeys = keys.Value;
            }
            if (!shortcutKeyDisplayString.IsNullOrEmpty())
            {
                // この引数が空文字だと項目の右にバックスラッシュが表示されてしまう
                menuItem.ShortcutKeyDisplayString = shortcutKeyDisplayString;
            }
            // Each call adds the dispatcher again, so this should be called once per item; two
            // calls would dispatch one click twice.
            menuItem.Click += this.menuItem_Click;

            // 該当クリックイベントを辞書に登録
            if (!clickEventDic.ContainsKey(menuItem))
            {
                // The first handler recorded for an item is kept, and a later call for the same
                // item does not replace it.
                clickEventDic.Add(menuItem, eventHandler);
            }
        }

        /// <summary>
        /// サブメニュー項目の共通情報設定
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="name"></param>
        /// <param name="text"></param>
        /// <param name="menuItems"></param>
        protected void SetSubMenuItemInfo(
            ToolStripMenuItem menuItem, string name, string text,
            params ToolStripMenuItem[] menuItems)
        {
            menuItem.Name = name;
            menuItem.Text = text;

            // メニュー項目に対してアンパサンドを左右に2個並べて、右側のみUIに表示
            foreach (var item in menuItems)
            {
                // The children's Text is rewritten in place before they are attached, so their
                // text must already be set when this is called.
                item.Text = item.Text.ReplaceAmpersandForText();
            }

            // サブメニュー項目追加
            menuItem.DropDownItems.AddRange(menuItems);
        }

        // 無効にする時の処理共通化(特定メソッドを入れる)
        protected virtual void RegisterDisableMenuItem(JALLETORFlag targetDisableCondition, params ToolStripMenuItem[] menuItems)
        {
            // 指定された項目を無効状態にするよう登録
            menuItemDisableManager.RegisterDisableTargetItem(targetDisableCondition, menuItems);

            // 登録済みリストに追加しておく
            this.registeredDisableItemList.AddRange(menuItems);
        }

        // 直接登録する系
        protected virtual void RegisterCurrentDisableMenuItem(JALLETORFlag targetDisableCondition, params ToolStripMenuItem[] menuItems)
        {
            // 指定された項目を無効状態にするよう登録
            menuItemDisableManager.RegisterDisableTargetItem(targetDisableCondition, this.GetCurrentTargetDisableFlag(targetDisableCondition), menuItems);

            // 登録済みリストに追加しておく
            this.registeredDisableItemList.AddRange(menuItems);
        }

        // 特定メソッドを実行させたい時用
        protected virtual void RegisterDisableMenuItem(JALLETORFlag targetDisableCondition, Action<ToolStripMenuItem, bool> additionalAction, params ToolStripMenuItem[] menuItems)
        {
            // 追加処理を行うメニュー項目を登録する
            menuItemDisableManager.RegisterDisableTargetItem(targetDisableCondition, additionalAction, menuItems);

            // 登録済みリストに追加しておく
            this.registeredDisableItemList.AddRange(menuItems);
        }

        /// <summary>
        /// 状態の変化で無効処理対象から外したい時に使う(表示/非表示系、特殊な処理軽減)
        /// </summary>
        /// <param name="menuItems"></param>
        protected virtual void DeregisterDisableItem(params ToolStripMenuItem[] menuItems)
        {
            // 指定されたメニュー項目を無効処理対象から除外する
            menuItemDisableManager.DeregisterDisableItem(menuItems);
        }

        /// <summary>
        /// チェックマークなどで無効対象を変更したい時に使う
        /// </summary>
        /// <param name="oldDisableCondition">変更前条件</param>
        /// <param name="newDisableCondition">変更後条件</param>
        /// <param name="menuItems"></param>
        protected virtual void UpdateDisableMenuItem(JALLETORFlag oldDisableCondition, JALLETORFlag newDisableCondition, params ToolStripMenuItem[] menuItems)
        {
            // 指定されたメニュー項目の無効条件を更新する
            menuItemDisableManager.UpdateDisableTargetItem(oldDisableCondition, newDisableCondition, menuItems);
        }

        // 直接状態取得する系
        protected JALLETORFlag GetCurrentTargetDisableFlag(JALLETORFlag targetDisableCondition)
        {
            // RegisterCurrentDisableMenuItem uses this to pass the manager's current state for the
            // condition together with the condition itself.
            return menuItemDisableManager.GetCurrentTargetDisableFlag(targetDisableCondition);
        }
        
        /// <summary>
        /// This acts on the static manager, so at least one instance must already have been built
        /// with a controller, because only that constructor creates the manager.
        /// </summary>
        public static void InitDisableContextMenuForPreviewWindow()
        {
            menuItemDisableManager.InitDisableContextMenuForPreviewWindow();
        }

        /// <summary>
        /// Like the preview-window initializer, this depends on the shared manager having been
        /// created by an earlier instance.
        /// </summary>
        public static void InitDisableContextMenuForAddCollection()
        {
            menuItemDisableManager.InitDisableContextMenuForAddCollection();
        }

        #endregion
        #region IBindableComponent メンバ

        /// <summary>
        /// Browsable(false) keeps the property out of designer property grids.
        /// </summary>
        [Browsable(false)]
        public BindingContext BindingContext
        {
            get
            {
                // The context is created on the first read. If it is set to null, the next read
                // creates a fresh one.
                if (this.bindingContext == null)
                {
                    this.bindingContext = new BindingContext();
                }

                return this.bindingContext;
            }

            set
            {
                this.bindingContext = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ControlBindingsCollection DataBindings
        {
            get
            {
                if (this.dataBindings == null)
                {
                    // The bindings collection is created on first access with this component as
                    // its owner. Because there is no setter, the same collection is returned from
                    // then on.
                    this.dataBindings = new ControlBindingsCollection(this);
                }

                return this.dataBindings;
            }
        }

        public ISite Site { get; set; }
        private BindingContext bindingContext;
        private ControlBindingsCollection dataBindings;
        #endregion
        #region IComponent メンバ

        /// <summary>
        /// This event is raised at the end of Dispose. The base constructor subscribes OnDisposed
        /// to it.
        /// </summary>
        public event System.EventHandler Disposed;

        #endregion
        #region IDisposable メンバ

        /// <summary>
        /// Items registered through every registration helper are tracked in
        /// registeredDisableItemList and removed from the shared manager on Dispose.
        /// </summary>
        public virtual void Dispose()
        {
            // 無効対象だったらリストから外す
            this.DeregisterDisableItem(registeredDisableItemList.ToArray());
            // Clearing the list means a second Dispose has nothing left to deregister.
            registeredDisableItemList.Clear();

            // The event is raised only when there are subscribers. Instances made with the
            // parameterless constructor may have none.
            if (this.Disposed != null)
            {
                this.Disposed(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
