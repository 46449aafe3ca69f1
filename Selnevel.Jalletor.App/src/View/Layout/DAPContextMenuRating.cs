/*
 * Builds the seven rating entries (none, one to five, and reject) and attaches them either under a
 * drop-down item or directly to a context menu strip, depending on which Create overload is used.
 * Each click is turned into a rating value, with -1 for reject, and sent to the controller's
 * EventChangeRating. The setter-only Rating*Click properties let a caller register a callback per
 * entry in the base class's clickCallbackDic. Each callback is wrapped so it receives that entry's
 * fixed rating value. All seven entries are registered to be disabled when no thumbnail has focus.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
namespace Selnevel.Jalletor.App.View.Layout
{
	public class DAPContextMenuRating : DAPContextMenu
	{
		/// <summary>
		/// Setter-only. The stored delegate calls the assigned callback with 0, so one
		/// Action&lt;int&gt; can serve several entries and still tell them apart. The properties
		/// below do the same with 1 to 5 and with -1 for reject.
		/// </summary>
		public Action<int> RatingNoneClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRatingNone, delegate()
				{
					value(0);
				});
			}
		}

		public  Action<int> Rating1Click
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRating1, delegate()
				{
					value(1);
				});
			}
		}

		public  Action<int> Rating2Click
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRating2, delegate()
				{
					value(2);
				});
			}
		}

		public  Action<int> Rating3Click
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRating3, delegate()
				{
					value(3);
				});
			}
		}

		public  Action<int> Rating4Click
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRating4, delegate()
				{
					value(4);
				});
			}
		}

		public  Action<int> Rating5Click
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRating5, delegate()
				{
					value(5);
				});
			}
		}

		public  Action<int> RatingRejectClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRatingReject, delegate()
				{
					value(-1);
				});
			}
		}

		private ToolStripMenuItem menuItemRatingNone = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRating1 = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRating2 = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRating3 = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRating4 = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRating5 = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRatingReject = new ToolStripMenuItem();

		/// <summary>
		/// Both constructors configure the items before adding them. They differ only in whether
		/// the parent is a drop-down's DropDownItems or a strip's Items.
		/// </summary>
		private DAPContextMenuRating(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
		{
			this.InitContextMenu();
			parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
		}

		private DAPContextMenuRating(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
		{
			this.InitContextMenu();
			parentMenuItem.Items.AddRange(this.CreateToolStripItems());
		}

		public static DAPContextMenuRating Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
		{
			return new DAPContextMenuRating(mainController, parentMenuItem);
		}

		public static DAPContextMenuRating Create(DAPController mainController, ContextMenuStrip parentMenuItem)
		{
			return new DAPContextMenuRating(mainController, parentMenuItem);
		}

		/// <summary>
		/// Maps the sender back to its value by reference: None gives 0, items 1 to 5 give their
		/// number, and Reject gives -1. Any other sender also yields 0, like None. The rating is
		/// sent with false as the second argument.
		/// </summary>
		private void menuItemRating_Click(object sender, EventArgs e)
		{
			int rating = (sender == this.menuItemRatingNone) ? 0 : ((sender == this.menuItemRating1) ? 1 : ((sender == this.menuItemRating2) ? 2 : ((sender == this.menuItemRating3) ? 3 : ((sender == this.menuItemRating4) ? 4 : ((sender == this.menuItemRating5) ? 5 : ((sender != this.menuItemRatingReject) ? 0 : -1))))));
			this.mainController.EventChangeRating.Request(rating, false);
		}

		private void InitContextMenu()
		{
			// Each item's Tag points back to this menu instance.
			this.menuItemRatingNone.Tag = this;
			this.menuItemRating1.Tag = this;
			this.menuItemRating2.Tag = this;
			this.menuItemRating3.Tag = this;
			this.menuItemRating4.Tag = this;
			this.menuItemRating5.Tag = this;
			this.menuItemRatingReject.Tag = this;
			// These per-item strings are passed as the fifth argument of SetMenuItemInfo: digits
			// for the numeric ratings and X for reject.
			string tagRatingNone = "0";
			string tagRating = "1";
			string tagRating2 = "2";
			string tagRating3 = "3";
			string tagRating4 = "4";
			string tagRating5 = "5";
			string tagRatingReject = "X";
			// None of these items gets a keyboard shortcut, and all seven share the one click
			// handler.
			this.SetMenuItemInfo(this.menuItemRatingNone, "menuItemRatingNone", Resources.LOCAL0147, null, tagRatingNone, new EventHandler(this.menuItemRating_Click));
			this.SetMenuItemInfo(this.menuItemRating1, "menuItemRating1", Resources.LOCAL0148, null, tagRating, new EventHandler(this.menuItemRating_Click));
			this.SetMenuItemInfo(this.menuItemRating2, "menuItemRating2", Resources.LOCAL0149, null, tagRating2, new EventHandler(this.menuItemRating_Click));
			this.SetMenuItemInfo(this.menuItemRating3, "menuItemRating3", Resources.LOCAL0150, null, tagRating3, new EventHandler(this.menuItemRating_Click));
			this.SetMenuItemInfo(this.menuItemRating4, "menuItemRating4", Resources.LOCAL0151, null, tagRating4, new EventHandler(this.menuItemRating_Click));
			this.SetMenuItemInfo(this.menuItemRating5, "menuItemRating5", Resources.LOCAL0152, null, tagRating5, new EventHandler(this.menuItemRating_Click));
			this.SetMenuItemInfo(this.menuItemRatingReject, "menuItemRatingReject", Resources.LOCAL0153, null, tagRatingReject, new EventHandler(this.menuItemRating_Click));
			// Only the no-focused-thumbnail condition applies. Unlike the print and recipe items,
			// these stay enabled in quick-check mode.
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus, new ToolStripMenuItem[]
			{
				this.menuItemRatingNone,
				this.menuItemRating1,
				this.menuItemRating2,
				this.menuItemRating3,
				this.menuItemRating4,
				this.menuItemRating5,
				this.menuItemRatingReject
			});
		}

		private ToolStripItem[] CreateToolStripItems()
		{
			return new ToolStripItem[]
			{
				this.menuItemRatingNone,
				this.menuItemRating1,
				this.menuItemRating2,
				this.menuItemRating3,
				this.menuItemRating4,
				this.menuItemRating5,
				this.menuItemRatingReject
			};
		}
	}
}
