using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Controller;
using Selnevel.Jalletor.App.Model;
using Selnevel.Jalletor.App.Properties;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.Dialog;
using Selnevel.Jalletor.Dsf.Batch;
using Selnevel.Jalletor.Dsf.Image;
using static Selnevel.Jalletor.Dsf.DPPMWare;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The engine's jobs as the App's own events and utilities ask for them, on tiny images made here:
	/// a folder listed, thumbnails, a file's date/Exif/rating, sort and filter, file operations,
	/// collections, recipes through a file and the clipboard, and a batch save run by SaveBatch.exe.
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

		[Fact]
		public void SortAndFilterFollowTheKeysTheViewsSet()
		{
			MakeImage("a.jpg", 8, 8, Color.Gray, ImageFormat.Jpeg);
			MakeImage("b.png", 8, 8, Color.Gray, ImageFormat.Png);
			MakeImage("c.jpg", 8, 8, Color.Gray, ImageFormat.Jpeg);
			DSFImage[] images = ListFolder(dir);
			images[0].SetRating(5, false);
			images[1].SetRating(1, false);
			images[2].SetRating(3, false);
			string[] shown = null;
			dsf.ImageListManager.NotifySortFilterThumbnailList += list => shown = list.Select(i => i.Name).ToArray();
			var ctrl = new DAPController();
			var sort = new DAPEventSort(ctrl, dsf);

			// The sort bar sets the key (the App's SortKeyType) and the order into the sort info, then sorts.
			DSFSortInfo info = new DAPEventGetSortInfo(dsf).Request();
			info.SortKeyIndex = (int)SortKeyType.Rating;
			info.SortOrderAscend = false;
			new DAPEventSetSortInfo(dsf).Request(info);
			sort.Request();
			Assert.Equal(new[] { "a.jpg", "c.jpg", "b.png" }, shown);

			info.SortKeyIndex = (int)SortKeyType.Extension;
			new DAPEventSetSortInfo(dsf).Request(info);
			sort.Request();
			Assert.Equal(new[] { "b.png", "c.jpg", "a.jpg" }, shown);

			// The filter view's "rating 3 and over" sets the bits of ratings 3 to 5.
			new DAPEventSetFilterInfo(dsf).Request(new DSFFilterInfo { Enable = true, FilterRating3 = true, FilterRating4 = true, FilterRating5 = true, FilterRatingOver = true });
			new DAPEventFilter(ctrl, dsf).Request();
			Assert.Equal(new[] { "c.jpg", "a.jpg" }, shown);
		}

		/// <summary>A JPEG carrying, as a camera writes them, the model and date in Exif and the rating in XMP.</summary>
		private string MakeShotImage(string name, string model, string date, int rating)
		{
			string path = MakeImage(name, 16, 12, Color.Gray, ImageFormat.Jpeg);
			byte[] jpeg = File.ReadAllBytes(path);
			byte[] m = Encoding.ASCII.GetBytes(model + "\0");
			byte[] d = Encoding.ASCII.GetBytes(date + "\0");
			var tiff = new MemoryStream();
			using (var w = new BinaryWriter(tiff))
			{
				// A little-endian TIFF header and one IFD: Model (0x0110) and DateTime (0x0132), both ASCII.
				w.Write(new byte[] { 0x49, 0x49, 42, 0 });
				w.Write(8);
				w.Write((short)2);
				int data = 8 + 2 + 2 * 12 + 4;
				w.Write((short)0x0110); w.Write((short)2); w.Write(m.Length); w.Write(data);
				w.Write((short)0x0132); w.Write((short)2); w.Write(d.Length); w.Write(data + m.Length);
				w.Write(0);
				w.Write(m);
				w.Write(d);
			}
			byte[] exif = Encoding.ASCII.GetBytes("Exif\0\0").Concat(tiff.ToArray()).ToArray();
			byte[] xmp = Encoding.UTF8.GetBytes("http://ns.adobe.com/xap/1.0/\0<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
				"<rdf:Description xmlns:xmp=\"http://ns.adobe.com/xap/1.0/\" xmp:Rating=\"" + rating + "\"/></rdf:RDF></x:xmpmeta>");
			using (var output = new FileStream(path, FileMode.Create))
			{
				output.Write(jpeg, 0, 2);
				foreach (byte[] segment in new[] { exif, xmp })
				{
					output.Write(new byte[] { 0xFF, 0xE1, (byte)((segment.Length + 2) >> 8), (byte)(segment.Length + 2) }, 0, 4);
					output.Write(segment, 0, segment.Length);
				}
				output.Write(jpeg, 2, jpeg.Length - 2);
			}
			return path;
		}

		[Fact]
		public void ShootingDateModelAndRatingAreReadFromTheFile()
		{
			MakeShotImage("z.jpg", "TestCam", "2020:05:06 07:08:09", 4);
			MakeImage("b.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			DSFImage[] images = ListFolder(dir);
			string[] shown = null;
			dsf.ImageListManager.NotifySortFilterThumbnailList += list => shown = list.Select(i => i.Name).ToArray();
			var ctrl = new DAPController();

			// The sort/filter view lists each model with its images.
			List<Tuple<string, List<ulong>>> models = new DAPEventGetImageInfoForSortFilter(dsf).Request((DSFSortKey)SortKeyType.ModelName, new List<ulong>());
			Assert.Contains(models, m => m.Item1 == "TestCam" && m.Item2.SequenceEqual(new[] { images[1].ThumbnailID }));

			// By shooting date the 2020 shot comes before the file written now.
			DSFSortInfo info = new DAPEventGetSortInfo(dsf).Request();
			info.SortKeyIndex = (int)SortKeyType.ShootingDate;
			info.SortOrderAscend = true;
			new DAPEventSetSortInfo(dsf).Request(info);
			new DAPEventSort(ctrl, dsf).Request();
			Assert.Equal(new[] { "z.jpg", "b.jpg" }, shown);

			// The rating filter finds the rating the file carries.
			new DAPEventSetFilterInfo(dsf).Request(new DSFFilterInfo { Enable = true, FilterRating4 = true, FilterRatingEqual = true });
			new DAPEventFilter(ctrl, dsf).Request();
			Assert.Equal(new[] { "z.jpg" }, shown);
		}

		[Fact]
		public void FilesAreCopiedRenamedAndDeletedAndTheListFollows()
		{
			string a = MakeImage("a.jpg", 8, 8, Color.Gray, ImageFormat.Jpeg);
			string b = MakeImage("b.jpg", 8, 8, Color.Gray, ImageFormat.Jpeg);
			string sub = Directory.CreateDirectory(Path.Combine(dir, "sub")).FullName;
			DSFImage[] listed = ListFolder(dir);
			Func<string[]> names = () => dsf.ImageListManager.SortedOriginalImageList.Select(i => i.Name).ToArray();

			// Pasted into another folder: a copy there, the original kept.
			new DAPEventCopyFiles(null, dsf).Request(IntPtr.Zero, new[] { a }, sub, true);
			Assert.True(File.Exists(Path.Combine(sub, "a.jpg")));
			Assert.True(File.Exists(a));

			// Renamed from the thumbnail's context menu.
			string c = Path.Combine(dir, "c.jpg");
			new DAPEventRenameFiles(null, dsf).Request(IntPtr.Zero, listed[1], c, null);
			Assert.False(File.Exists(b));
			Assert.True(File.Exists(c));
			Assert.Equal(new[] { "a.jpg", "c.jpg" }, names());

			// A name already taken is refused: both files stay.
			new DAPEventRenameFiles(null, dsf).Request(IntPtr.Zero, dsf.ImageListManager.SortedOriginalImageList[0], c, null);
			Assert.True(File.Exists(a));
			Assert.Equal(new[] { "a.jpg", "c.jpg" }, names());

			// Deleted: gone from the folder and from the list.
			new DAPEventRecycleFiles(null, dsf).Request(IntPtr.Zero, new[] { a }, false);
			Assert.False(File.Exists(a));
			Assert.Equal(new[] { "c.jpg" }, names());
		}

		[Fact]
		public void CollectionGathersImagesFromAnyFolderAndListsThem()
		{
			string a = MakeImage("a.jpg", 8, 8, Color.Gray, ImageFormat.Jpeg);
			string c = MakeImage(Path.Combine("sub", "c.png"), 8, 8, Color.Gray, ImageFormat.Png);
			MakeImage(Path.Combine("more", "d.jpg"), 8, 8, Color.Gray, ImageFormat.Jpeg);
			string notes = Path.Combine(dir, "notes.txt");
			File.WriteAllText(notes, "not an image");
			File.WriteAllText(Path.Combine(dir, "more", "e.txt"), "not an image");
			var ctrl = new DAPController();
			// The engine keeps its collections in its data folder: a name of this run's own, deleted at the end.
			string picks = "Picks " + Guid.NewGuid().ToString("N");

			Assert.True(new DAPEventAddCollection(ctrl, dsf).Request(picks));
			Assert.False(new DAPEventAddCollection(ctrl, dsf).Request(picks));

			// Images picked from the thumbnails, a file dropped on the collection, a whole folder.
			Assert.True(new DAPEventAddFilesCollection(dsf).Request(picks, new[] { a }));
			Assert.True(new DAPEventAddFileCollection(dsf).Request(picks, c));
			Assert.False(new DAPEventAddFileCollection(dsf).Request(picks, notes));
			TreeNode more = new DAPEventGetFolderNode(dsf).Request(Path.Combine(dir, "more"));
			Assert.True(new DAPEventAddFolderCollection(dsf).Request(picks, more));

			uint count;
			Assert.Equal(0u, new DAPEventGetCollectionFileCount(dsf).Request(picks, out count));
			Assert.Equal(3u, count);
			Assert.Equal(0u, new DAPEventCollectionSelected(ctrl, dsf).Request(picks));
			Assert.Equal(new[] { "a.jpg", "c.png", "d.jpg" }, dsf.ImageListManager.SortedOriginalImageList.Select(i => i.Name).ToArray());
			Assert.True(new DAPEventDeleteCollection(ctrl, dsf).Request(picks));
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
		public void RecipeFileCarriesAllOrOnlyTheCheckedValuesToAnotherImageAndOnlyRecipeFilesAreValid()
		{
			MakeImage("a.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			MakeImage("b.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			MakeImage("c.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			DSFImage[] images = ListFolder(dir);
			images[0].SetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, 7, false);
			images[0].SetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, 3, false);
			string recipePath = Path.Combine(dir, "look.rcp");
			string partialPath = Path.Combine(dir, "partial.rcp");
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

				// "Save the checked items": the items checked in the copy dialog.
				Settings.Default.CopyRecipeCheckedItem = PropertyIDConstants.CNoiseReduction.ToString();
				images[0].GetRecipe(out recipe);
				Assert.True(CopyRecipeToFile(recipe, partialPath, 1));
				recipe.Dispose();
				Assert.Equal(1, Settings.Default.CopyRecipeSelectedIndex);

				PasteRecipeFromFile(partialPath, images[2]);
				Assert.Equal(0u, images[2].GetPropertyDataWithID(PropertyIDConstants.CNoiseReduction, out value));
				Assert.Equal(3, value);
				Assert.NotEqual(0u, images[2].GetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, out value));

				// The save dialog's recipe field takes recipe files only.
				Assert.True(DAPRecipeUtility.IsValidRecipeFile(partialPath));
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

		[Fact]
		public void RecipeCopiedAndPastedThroughTheClipboard()
		{
			MakeImage("a.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			MakeImage("b.jpg", 16, 12, Color.Gray, ImageFormat.Jpeg);
			DSFImage[] images = ListFolder(dir);
			images[0].SetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, 9, false);
			var ctrl = new DAPController();

			new DAPEventCopyRecipe(ctrl).Request(images[0], false, false);
			new DAPEventPasteRecipe(ctrl).Request(images[1]);

			int value;
			Assert.Equal(0u, images[1].GetPropertyDataWithID(PropertyIDConstants.YNoiseReduction, out value));
			Assert.Equal(9, value);
		}

		/// <summary>The batch save settings as the save dialog makes them: JPEG into one folder, numbered names.</summary>
		private DSFBatchSaveParameter BatchParameter(DSFImage[] images, string outputFolder)
		{
			return new DSFBatchSaveParameter
			{
				SaveImageInfos = Array.ConvertAll(images, i => Tuple.Create(i, new DSFSaveImage(i.FullName, i.FileType))),
				SelectOutputFolder = true,
				OutputFolderPath = outputFolder,
				ImageType = JalletorImageType.DPPIMAGETYPE_JPEG,
				JPEGQuality = 8,
				ImageResolution = 300,
				IsChangeImageSize = true,
				OutputImageSize = new Size(40, 40),
				FixedAspect = true,
				PrefixString = "out_",
				SequenceNumberString = "01",
				AddtionalString = string.Empty,
			};
		}

		/// <summary>Runs the save dialog's two steps, the script then the batch tool that converts it, and waits for the outputs.</summary>
		private static void SaveBatch(DSFBatchSaveParameter param, params string[] outputs)
		{
			string scriptPath;
			bool containSameName;
			Assert.Equal(0u, DAPProcessUtility.CreateBatchScriptSaveBatch(param, out scriptPath, out containSameName));
			Assert.False(containSameName);
			// Starting the tool takes the main window's font; the App's start sets the background colour it reads.
			Settings.Default.SettingDlgImageBGColor = 2;
			try
			{
				Assert.True(DAPProcessUtility.ExecuteBatchSave(param, scriptPath));
			}
			finally
			{
				Settings.Default.Reset();
			}
			DateTime end = DateTime.Now.AddSeconds(60);
			while (DateTime.Now < end && (!outputs.All(File.Exists) || DAPProcessUtility.IsBatchProcessRunning()))
			{
				System.Threading.Thread.Sleep(200);
			}
		}

		[Fact]
		public void BatchSaveIsConvertedBySaveBatchAtTheSizeAsked()
		{
			MakeImage("a.png", 80, 60, Color.Red, ImageFormat.Png);
			MakeImage("b.png", 60, 80, Color.Blue, ImageFormat.Png);
			string outputFolder = Path.Combine(dir, "out");
			string[] outputs = { Path.Combine(outputFolder, "out_01.JPG"), Path.Combine(outputFolder, "out_02.JPG") };

			SaveBatch(BatchParameter(ListFolder(dir), outputFolder), outputs);

			using (var a = new Bitmap(outputs[0]))
			using (var b = new Bitmap(outputs[1]))
			{
				// JPEG, numbered, fitted into 40x40 with each image's aspect.
				Assert.Equal(ImageFormat.Jpeg.Guid, a.RawFormat.Guid);
				Assert.Equal(new Size(40, 30), a.Size);
				Assert.Equal(new Size(30, 40), b.Size);
				Color c = a.GetPixel(20, 15);
				Assert.True(c.R > 200 && c.B < 60, c.ToString());
			}
		}

		[Fact]
		public void BatchSaveCarriesResolutionAndUnfixedAspectAndFlagsClashingNames()
		{
			MakeImage("a.png", 80, 60, Color.Red, ImageFormat.Png);
			MakeImage(Path.Combine("sub", "a.png"), 80, 60, Color.Red, ImageFormat.Png);
			DSFImage[] first = ListFolder(dir);
			string outputFolder = Path.Combine(dir, "out");

			// 16-bit TIFF, width and height set apart: stretched to the box, at the resolution asked.
			DSFBatchSaveParameter param = BatchParameter(first, outputFolder);
			param.ImageType = JalletorImageType.DPPIMAGETYPE_TIFF16BIT;
			param.FixedAspect = false;
			param.SequenceNumberString = string.Empty;
			string output = Path.Combine(outputFolder, "out_a.TIF");
			SaveBatch(param, output);
			using (var tiff = new Bitmap(output))
			{
				Assert.Equal(new Size(40, 40), tiff.Size);
				Assert.Equal(300, (int)Math.Round(tiff.HorizontalResolution));
			}

			// Two images of one name saved by their names into one folder would overwrite each other.
			DSFImage other = ListFolder(Path.Combine(dir, "sub")).Single();
			param = BatchParameter(new[] { first[0], other }, outputFolder);
			param.SequenceNumberString = string.Empty;
			string scriptPath;
			bool containSameName;
			Assert.Equal(0u, DAPProcessUtility.CreateBatchScriptSaveBatch(param, out scriptPath, out containSameName));
			Assert.True(containSameName);
			File.Delete(scriptPath);
		}
	}
}
