using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.App.View.View.Thumbnail.Info;
using Selnevel.Jalletor.App.View.View.Thumbnail.ThumbnailDraw;
using Selnevel.Jalletor.Dsf.Image;
using Xunit;

namespace Jalletor.Tests
{
	/// <summary>
	/// The table view's row drawing: each row of the table shows its own image's column values.
	/// </summary>
	[Collection("Settings")]
	public class TableThumbnailDrawTests : IDisposable
	{
		private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "table-draw-" + Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void ARowThatIsNotFocusedShowsItsOwnImagesColumnText()
		{
			ToolLaunchTests.SaveImage(Path.Combine(dir, "a.jpg"), Color.Gray, ImageFormat.Jpeg);
			ToolLaunchTests.SaveImage(Path.Combine(dir, "b.jpg"), Color.Gray, ImageFormat.Jpeg);

			string focused = null, drawn = null;
			int textPixels = -1;
			ToolLaunchTests.RunApp(dir, controller =>
			{
				ToolLaunchTests.PumpUntil(() => controller.ThumbnailList.Count == 2 && controller.ThumbnailList.All(i => i.HasThumbnail), 20);
				List<DSFImage> images = controller.ThumbnailList.ToList();
				focused = images.Single(i => i.Focused).Name;
				DSFImage other = images.Single(i => !i.Focused);
				drawn = other.Name;

				// Column 0, the file name column (its name the file name's property id), one value column.
				var table = new DataGridView { RowTemplate = { Height = 32 } };
				table.Columns.Add("0", "");
				table.Columns.Add(260u.ToString(), "File Name");
				table.Columns.Add("Value", "Value");
				table.Columns[1].Width = 150;
				table.Columns[2].Width = 150;
				// The focused image's row has no value; the other image's row has one.
				foreach (DSFImage image in images)
				{
					table.Rows.Add(null, image.Name, image.Focused ? null : "WWWWWWWW");
				}
				controller.tableView = table;
				controller.thumbnailList = images;

				IThumbnailDraw draw = DAPThumbnailDraw.CreateThumbnailDraw(DAPThumbnailDrawType.Table, controller);
				draw.SetThumbnailDrawInfo(DAPTableThumbnailDrawInfo.ThumbnailDrawInfoList[0]);
				using (var bitmap = new Bitmap(400, 32))
				{
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						draw.Draw(g, other, images.IndexOf(other), true, false);
					}
					// Light text pixels inside the value column (it starts after the file name column).
					textPixels = 0;
					for (int x = 152; x < 298; x++)
					{
						for (int y = 3; y < 29; y++)
						{
							if (bitmap.GetPixel(x, y).R > 160)
							{
								textPixels++;
							}
						}
					}
				}
				table.Dispose();
			});

			Assert.NotEqual(focused, drawn);
			Assert.True(textPixels > 20, "value column text pixels: " + textPixels);
		}
	}
}
