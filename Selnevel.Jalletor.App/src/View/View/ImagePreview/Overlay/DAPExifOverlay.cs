/*
 * Draws a column of EXIF text rows at the preview drawing start point, on a half-transparent black
 * box. Update gets the ID list from the string that GetPreviewPropertyExif returns, asks the
 * preview process for the matching strings and stores them. Draw paints the stored rows only while
 * Visible is true, so rows appear only after Update has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Selnevel.Jalletor.App.View.CustomControl;
using Selnevel.Jalletor.Dsf.Image.Preview;
using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.View.View.ImagePreview.Overlay
{
	class DAPExifOverlay : IDAPImageOverlay
	{
		/// <summary>
		/// The alpha is Convert.ToInt32(127.5), which rounds to the even value 128, so the box is
		/// black at about half opacity.
		/// </summary>
		static readonly SolidBrush RecipeRectBrush = new SolidBrush(Color.FromArgb(Convert.ToInt32(0.5 * 255), 0, 0, 0));

		public Func<string> GetPreviewPropertyExif { get; set; }

		List<Tuple<uint, String, String>> exifPropStringList = new List<Tuple<uint, String, String>>();
		public bool Visible
		{
			get;
			set;
		}

		public DAPExifOverlay()
		{
		}

		#region IDAPImageOverlay メンバ
		public int ZOrder
		{
			get { return (int)DAPImageOverlayZOrder.Recipe; }
		}

		public bool RespondToMouseMove
		{
			get { return false; }
		}

		public void Draw(Graphics g, DAPOverlayInfo overlayInfo)
		{
			if (Visible)
			{
				DrawExif(g, exifPropStringList);
			}
		}

		public void Update(DSFPreviewProcess previewProcess)
		{
			// A null process returns at once and leaves the earlier rows in place, so they keep
			// being drawn.
			if (previewProcess == null) { return; }
			
			List<uint> exifIdList = DSFUtility.GetSettingsExifIdList(GetPreviewPropertyExif());
			List<Tuple<uint, String, String>> exifStringList = new List<Tuple<uint, String, String>>();
			// The out argument replaces the list created just above, and that result becomes the
			// list that Draw paints.
			previewProcess.GetExifString(exifIdList, out exifStringList);
			exifPropStringList = exifStringList;
		}
		#endregion IDAPImageOverlay メンバ

		void DrawExif(Graphics g, List<Tuple<uint, String, String>> exifStringList)
		{
			// Keeps the whole size of the widest row, so its height is also used as the row
			// height. For example, rows measuring 80x14 and then 120x15 end as 120x15. An empty
			// list leaves the size empty, which draws a zero-size box.
			SizeF maxStringSize = SizeF.Empty;
			for (int i = 0; i < exifStringList.Count; ++i)
			{
				SizeF size = JALLETORUtility.MeasureString(g, DAPRecipeUtility.CreateDisplayText(exifStringList[i]), DAPConst.PreviewOverlayStringFont);
				maxStringSize = maxStringSize.Width > size.Width ? maxStringSize : size;
			}

			Rectangle rect = new Rectangle(JALLETORConst.PreviewPropertyDrawStartPoint, maxStringSize.ToSize());
			rect.Height = rect.Height * exifStringList.Count;
			g.FillRectangle(RecipeRectBrush, rect);

			for (int i = 0; i < exifStringList.Count; ++i)
			{
				String str = DAPRecipeUtility.CreateDisplayText(exifStringList[i]);
				// Empty texts are skipped but keep their slot, because each Y offset is i times
				// the row height.
				if (!str.IsNullOrEmpty())
					JALLETORUtility.DrawString(g, str, DAPConst.PreviewOverlayStringFont, Color.White, JALLETORConst.PreviewPropertyDrawStartPoint.X, JALLETORConst.PreviewPropertyDrawStartPoint.Y + i * maxStringSize.ToSize().Height);
			}
		}

	}
}
