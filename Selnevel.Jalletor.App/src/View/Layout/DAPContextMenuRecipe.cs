/*
 * Builds the recipe copy, paste, save-to-file and read-from-file entries and attaches them under a
 * drop-down item or directly to a context menu strip. Each entry's handler sends a request to a
 * matching controller event. The three copy variants share EventCopyRecipe and differ only in
 * their arguments. The setter-only *Click properties store a caller's Action in the base class's
 * clickCallbackDic, keyed by the entry it belongs to. Disabling is registered in two groups so
 * that paste can also depend on whether the clipboard holds a recipe.
 */
using System;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Utility;
using DAPStrings.Properties;
namespace Selnevel.Jalletor.App.View.Layout
{
	public class DAPContextMenuRecipe : DAPContextMenu
	{
		/// <summary>
		/// Stores the assigned Action unwrapped, keyed by the full-copy item. The other properties
		/// follow the same pattern for their own items.
		/// </summary>
		public Action RecipeFullCopyClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRecipeFullCopy, value);
			}
		}

		public Action RecipeSelectCopyQuickClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRecipeSelectCopyQuick, value);
			}
		}

		public Action RecipeSelectCopyClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRecipeSelectCopy, value);
			}
		}

		public Action RecipePasteClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRecipePaste, value);
			}
		}

		public Action RecipeSaveClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRecipeFileSave, value);
			}
		}

		public  Action RecipeReadClick
		{
			set
			{
				base.clickCallbackDic.Add(this.menuItemRecipeFileRead, value);
			}
		}

		private ToolStripMenuItem menuItemRecipeFullCopy = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRecipeSelectCopyQuick = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRecipeSelectCopy = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRecipePaste = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRecipeFileSave = new ToolStripMenuItem();

		private ToolStripMenuItem menuItemRecipeFileRead = new ToolStripMenuItem();

		private DAPContextMenuRecipe(DAPController mainController, ToolStripDropDownItem parentMenuItem) : base(mainController)
		{
			this.InitContextMenu();
			parentMenuItem.DropDownItems.AddRange(this.CreateToolStripItems());
		}

		private DAPContextMenuRecipe(DAPController mainController, ContextMenuStrip parentMenuItem) : base(mainController)
		{
			this.InitContextMenu();
			parentMenuItem.Items.AddRange(this.CreateToolStripItems());
		}

		public static DAPContextMenuRecipe Create(DAPController mainController, ToolStripDropDownItem parentMenuItem)
		{
			return new DAPContextMenuRecipe(mainController, parentMenuItem);
		}

		public static DAPContextMenuRecipe Create(DAPController mainController, ContextMenuStrip parentMenuItem)
		{
			return new DAPContextMenuRecipe(mainController, parentMenuItem);
		}

		/// <summary>
		/// Full copy passes false as its single argument. The select-copy handlers below pass true,
		/// and the quick variant adds false as a second argument.
		/// </summary>
		private void menuItemRecipeFullCopy_Click(object sender, EventArgs e)
		{
			this.mainController.EventCopyRecipe.Request(false);
		}

		private void menuItemRecipeSelectCopyQuick_Click(object sender, EventArgs e)
		{
			this.mainController.EventCopyRecipe.Request(true, false);
		}

		private void menuItemRecipeSelectCopy_Click(object sender, EventArgs e)
		{
			this.mainController.EventCopyRecipe.Request(true);
		}

		/// <summary>
		/// Paste and the file save and read entries each use their own controller event with no
		/// arguments.
		/// </summary>
		private void menuItemRecipePaste_Click(object sender, EventArgs e)
		{
			this.mainController.EventPasteRecipe.Request();
		}

		private void menuItemRecipeFileSave_Click(object sender, EventArgs e)
		{
			this.mainController.EventCopyRecipeToFile.Request();
		}

		private void menuItemRecipeFileRead_Click(object sender, EventArgs e)
		{
			this.mainController.EventPasteRecipeFromFile.Request();
		}

		private void InitContextMenu()
		{
			// Each item's Tag points back to this menu instance.
			this.menuItemRecipeFullCopy.Tag = this;
			this.menuItemRecipeSelectCopyQuick.Tag = this;
			this.menuItemRecipeSelectCopy.Tag = this;
			this.menuItemRecipePaste.Tag = this;
			this.menuItemRecipeFileSave.Tag = this;
			this.menuItemRecipeFileRead.Tag = this;
			// Shortcuts are Ctrl+Alt+C for full copy, Ctrl+Shift+C for quick select copy, none for
			// select copy, Ctrl+Shift+V for paste, Ctrl+Alt+S for save and Ctrl+Alt+V for read.
			// The save and read items are named menuItemRecipeSave and menuItemRecipeRead, not
			// after their fields.
			this.SetMenuItemInfo(this.menuItemRecipeFullCopy, "menuItemRecipeFullCopy", Resources.LOCAL0052, new Keys?(Keys.C | Keys.Control | Keys.Alt), null, new EventHandler(this.menuItemRecipeFullCopy_Click));
			this.SetMenuItemInfo(this.menuItemRecipeSelectCopyQuick, "menuItemRecipeSelectCopyQuick", Resources.LOCAL0053, new Keys?(Keys.C | Keys.Shift | Keys.Control), null, new EventHandler(this.menuItemRecipeSelectCopyQuick_Click));
			this.SetMenuItemInfo(this.menuItemRecipeSelectCopy, "menuItemRecipeSelectCopy", Resources.LOCAL1131_E, null, null, new EventHandler(this.menuItemRecipeSelectCopy_Click));
			this.SetMenuItemInfo(this.menuItemRecipePaste, "menuItemRecipePaste", Resources.LOCAL0054, new Keys?(Keys.V | Keys.Shift | Keys.Control), null, new EventHandler(this.menuItemRecipePaste_Click));
			this.SetMenuItemInfo(this.menuItemRecipeFileSave, "menuItemRecipeSave", Resources.LOCAL0055_E, new Keys?(Keys.S | Keys.Control | Keys.Alt), null, new EventHandler(this.menuItemRecipeFileSave_Click));
			this.SetMenuItemInfo(this.menuItemRecipeFileRead, "menuItemRecipeRead", Resources.LOCAL0056_E, new Keys?(Keys.V | Keys.Control | Keys.Alt), null, new EventHandler(this.menuItemRecipeFileRead_Click));
			// Every item except paste is disabled when no thumbnail has focus, in quick-check
			// mode, in the crop-rotate, copy-stamp or part-adjustment special modes, or for a
			// movie file.
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.IsMovieFile, new ToolStripMenuItem[]
			{
				this.menuItemRecipeFullCopy,
				this.menuItemRecipeSelectCopyQuick,
				this.menuItemRecipeSelectCopy,
				this.menuItemRecipeFileSave,
				this.menuItemRecipeFileRead
			});
			// Paste adds NoClipBoardDataIsRecipe to the same conditions, which is why it is
			// registered on its own.
			base.RegisterDisableMenuItem(DAPTargetDisableConditions.NoThumbnailFocus | DAPTargetDisableConditions.QuickCheckMode | DAPTargetDisableConditions.SpecialModeIsCropRotate | DAPTargetDisableConditions.SpecialModeIsCopyStamp | DAPTargetDisableConditions.SpecialModeIsPartAdjustment | DAPTargetDisableConditions.NoClipBoardDataIsRecipe | DAPTargetDisableConditions.IsMovieFile, new ToolStripMenuItem[]
			{
				this.menuItemRecipePaste
			});
		}

		/// <summary>
		/// This is the display order, with paste between the copy entries and the file entries.
		/// </summary>
		private ToolStripItem[] CreateToolStripItems()
		{
			return new ToolStripMenuItem[]
			{
				this.menuItemRecipeFullCopy,
				this.menuItemRecipeSelectCopyQuick,
				this.menuItemRecipeSelectCopy,
				this.menuItemRecipePaste,
				this.menuItemRecipeFileSave,
				this.menuItemRecipeFileRead
			};
		}
	}
}
