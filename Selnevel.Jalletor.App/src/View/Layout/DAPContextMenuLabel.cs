/*
 * Adds one parent item to a context menu strip and hangs a checkmark submenu, a separator and a
 * rating submenu beneath it. It exposes the two submenu objects so callers can reach them.
 */
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using DAPStrings.Properties;

namespace Selnevel.Jalletor.App.View.Layout {
	public class DAPContextMenuLabel : DAPContextMenu {
		/// <summary>
		/// チェックマーク
		/// </summary>
		public DAPContextMenuCheckmark CheckmarkMenu {
			get;
			private set;
		}

		/// <summary>
		/// レーティング
		/// </summary>
		public DAPContextMenuRating RatingMenu {
			get;
			private set;
		}

		#region Member Variables

		/// <summary>
		/// ラベル親
		/// </summary>
		private ToolStripMenuItem menuItemLabel = new ToolStripMenuItem();

		#endregion Member Variables

		private DAPContextMenuLabel(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController) {
			this.InitContextMenu();

			// The parent item joins the strip first, and the Create calls that follow fix the
			// submenu order: checkmark, separator, rating.
			parentMenuItem.Items.Add(this.menuItemLabel);
			this.CheckmarkMenu = DAPContextMenuCheckmark.Create(mainController, this.menuItemLabel);
			// セパレータ
			DAPContextMenuToolStripSeparator.Create(this.menuItemLabel);
			this.RatingMenu = DAPContextMenuRating.Create(mainController, this.menuItemLabel);

		}

		public static DAPContextMenuLabel Create(DAPController mainController, ContextMenuStrip parentMenuItem) {
			return new DAPContextMenuLabel(mainController, parentMenuItem);
		}

		/// <summary>
		/// The item gets only a name and text with no click handler, because its job is to open the
		/// submenus.
		/// </summary>
		private void InitContextMenu() {
			this.menuItemLabel.Name = "menuItemLabel";
			this.menuItemLabel.Text = DAPStrings.Properties.Resources.LOCAL0140;
		}
	}
}
