using System.Windows.Forms;

namespace Selnevel.Jalletor.App.View.Layout
{
	/// <summary>
	/// コンテキストメニュー - セパレータ
	/// </summary>
	public class DAPContextMenuToolStripSeparator : DAPContextMenu
	{
		#region メンバー変数

		/// <summary>
		/// セパレータ
		/// </summary>
		private ToolStripSeparator toolStripSeparator = new ToolStripSeparator();

		/// <summary>
		/// 表示
		/// </summary>
		public bool Visible 
		{
			// The property is write-only; there is no getter for the separator's current
			// visibility.
			set
			{
				// This hides or shows only the separator item, without removing it from its
				// parent, so its position in the menu is kept.
				this.toolStripSeparator.Visible = value;
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="parentMenuItem"></param>
		private DAPContextMenuToolStripSeparator(ToolStripDropDownItem parentMenuItem)
		{
			// メニュー情報の設定
			InitContextMenu();

			// 親コントロールへ追加
			parentMenuItem.DropDownItems.Add(this.toolStripSeparator);
		}

        /// <summary>
		/// コンストラクタ
		/// </summary>
        /// <param name="parentMenuItem"></param>
        private DAPContextMenuToolStripSeparator(ContextMenuStrip parentMenuItem)
		{
			// メニュー情報の設定
			InitContextMenu();

			// 親コントロールへ追加
			parentMenuItem.Items.Add(this.toolStripSeparator);
		}

		#endregion

		#region Public

		/// <summary>
		/// コンテキストメニューの生成
		/// </summary>
        /// <param name="parentMenuItem"></param>
        public static DAPContextMenuToolStripSeparator Create(ToolStripDropDownItem parentMenuItem)
		{
			// The constructor is private; Create attaches the separator to a drop-down item's
			// DropDownItems.
			return new DAPContextMenuToolStripSeparator(parentMenuItem);
		}

        /// <summary>
		/// コンテキストメニューの生成
		/// </summary>
        /// <param name="parentMenuItem"></param>
        public static DAPContextMenuToolStripSeparator Create(ContextMenuStrip parentMenuItem)
		{
			// This overload attaches the separator to a top-level ContextMenuStrip's Items
			// instead.
			return new DAPContextMenuToolStripSeparator(parentMenuItem);
		}

		#endregion

		#region メニュー初期化

		/// <summary>
		/// メニューの初期化
		/// </summary>
		private void InitContextMenu()
		{
			// コントロールにこのインスタンスを保持させる
			this.toolStripSeparator.Tag = this;

			// 名前を設定
			this.toolStripSeparator.Name = "toolStripSeparator";
		}

		#endregion
	}
}
