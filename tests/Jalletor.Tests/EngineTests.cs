using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The engine's jobs as the App's own events and utilities ask for them: a folder listed, a
	/// thumbnail made, a recipe written to a file and pasted from it.
	/// </summary>
	[Collection("Settings")]
	public class EngineTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "engine-tests-" + Guid.NewGuid().ToString("N"))).FullName;
		private readonly DAPJalletorServiceFramework dsf = new DAPJalletorServiceFramework();

		public EngineTests()
		{
			dsf.Initialize();
		}

		public void Dispose()
		{
			dsf.Terminate();
			dsf.Dispose();
			Directory.Delete(dir, true);
		}

		private string MakeImage(string name, int width, int height, Color color, ImageFormat format)
		{
			string path = Path.Combine(dir, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var bitmap = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(color);
				}
				bitmap.Save(path, format);
			}
			return path;
		}

		/// <summary>Lists the folder as the App's thumbnail list request does.</summary>
		private DSFImage[] ListFolder(string folder)
		{
			new DAPEventCreateThumbnailList(dsf).Request(folder, true);
			return dsf.ImageListManager.SortedOriginalImageList.ToArray();
		}

		[Fact]
		public void FolderListsItsImagesAndItsSubFolders()
		{
			MakeImage("b.png", 20, 10, Color.Blue, ImageFormat.Png);
			MakeImage("a.jpg", 30, 15, Color.Red, ImageFormat.Jpeg);
			MakeImage(Path.Combine("sub", "c.jpg"), 8, 8, Color.Green, ImageFormat.Jpeg);
			File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");

			DSFImage[] listed = ListFolder(dir);

			// Only the images, in name order, each with its own size; the sub-folder's image is not listed.
			Assert.Equal(new[] { "a.jpg", "b.png" }, listed.Select(i => i.Name).ToArray());
			Assert.Equal(new Size(30, 15), listed[0].GetImageFullSize());

			// The folder tree shows the sub-folder under the folder's node.
			TreeNode node = new DAPEventGetFolderNode(dsf).Request(dir);
			Assert.NotNull(node);
			Assert.True(new DAPEventExpandTreeNode(dsf).Request(node, false));
			Assert.Equal(new[] { "sub" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
		}

		[Fact]
		public void ThumbnailIsMadeAtTheSizeTheViewAsks()
		{
			MakeImage("wide.png", 200, 100, Color.Red, ImageFormat.Png);
			DSFImage image = ListFolder(dir).Single();
			var request = new DAPEventCreateThumbnailImage(dsf);
			image.DisposeThumbnail();

			request.Request(image, 40);
			using (Bitmap thumbnail = image.CopyThumbnail())
			{
				// Fitted into 40 pixels with the image's aspect, and the image's own colour.
				Assert.Equal(new Size(40, 20), thumbnail.Size);
				Color c = thumbnail.GetPixel(20, 10);
				Assert.True(c.R > 200 && c.G < 50 && c.B < 50, c.ToString());
			}

			// The view asks again when it draws the thumbnail larger than it was made.
			request.Request(image, 120);
			Assert.Equal(new Size(120, 60), image.ThumbnailSize);
		}

		/// <summary>Writes the recipe to a file as the App's "save recipe to file" does once the file is chosen.</summary>
		private static bool CopyRecipeToFile(DSFRecipe recipe, string path, int selectedIndex)
		{
			MethodInfo execute = typeof(DAPEventCopyRecipeToFile).GetMethod("ExecuteCopyRecipeToFile", BindingFlags.Instance | BindingFlags.NonPublic);
			return (bool)execute.Invoke(new DAPEventCopyRecipeToFile(null), new object[] { recipe, path, selectedIndex });
		}

		/// <summary>Pastes the recipe read from a file into the image, as the App's "paste recipe from file" does.</summary>
		private static void PasteRecipeFromFile(string path, DSFImage image)
		{
			DSFRecipe recipe;
			Assert.Equal(0u, DAPRecipeUtility.GetRecipeData(path, out recipe));
			using (recipe)
			using (var dlg = new DAPBatchTaskProgressDlg(null, recipe, image))
			{
				dlg.ShowDialog();
			}
		}

		[Fact]
		public void RecipeFileCarriesTheValuesFromOneImageToAnother()
		{
			MakeImage("a.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			MakeImage("b.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			DSFImage[] images = ListFolder(dir);
			images[0].SetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, 7, false);
			images[0].SetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, 3, false);
			string recipePath = Path.Combine(dir, "look.rcp");
			try
			{
				DSFRecipe recipe;
				Assert.Equal(0u, images[0].GetRecipe(out recipe));
				Assert.True(CopyRecipeToFile(recipe, recipePath, 0));
				recipe.Dispose();

				PasteRecipeFromFile(recipePath, images[1]);

				int value;
				Assert.Equal(0u, images[1].GetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, out value));
				Assert.Equal(7, value);
				Assert.Equal(0u, images[1].GetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, out value));
				Assert.Equal(3, value);

				// The paste is undone as one step.
				Assert.Equal(0u, images[1].Undo());
				Assert.NotEqual(0u, images[1].GetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, out value));
			}
			finally
			{
				Settings.Default.Reset();
			}
		}

		[Fact]
		public void RecipeFileKeepsOnlyTheCheckedItemsAndOnlyRecipeFilesAreValid()
		{
			MakeImage("a.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			MakeImage("b.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			DSFImage[] images = ListFolder(dir);
			images[0].SetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, 7, false);
			images[0].SetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, 3, false);
			string recipePath = Path.Combine(dir, "partial.rcp");
			try
			{
				// "Save the checked items": the items checked in the copy dialog.
				Settings.Default.CopyRecipeCheckedItem = PropertyIDConstants.CNoiseReduction.ToString();
				DSFRecipe recipe;
				images[0].GetRecipe(out recipe);
				Assert.True(CopyRecipeToFile(recipe, recipePath, 1));
				recipe.Dispose();
				Assert.Equal(1, Settings.Default.CopyRecipeSelectedIndex);

				PasteRecipeFromFile(recipePath, images[1]);
				int value;
				Assert.Equal(0u, images[1].GetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, out value));
				Assert.Equal(3, value);
				Assert.NotEqual(0u, images[1].GetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, out value));

				// The save dialog's recipe field takes recipe files only.
				Assert.True(DAPRecipeUtility.IsValidRecipeFile(recipePath));
				Assert.False(DAPRecipeUtility.IsValidRecipeFile(images[0].FullName));
				Assert.False(DAPRecipeUtility.IsValidRecipeFile(Path.Combine(dir, "missing.rcp")));
				File.WriteAllText(Path.Combine(dir, "empty.rcp"), string.Empty);
				Assert.False(DAPRecipeUtility.IsValidRecipeFile(Path.Combine(dir, "empty.rcp")));
			}
			finally
			{
				Settings.Default.Reset();
			}
		}
	}
}
