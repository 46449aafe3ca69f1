// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image edits called from the App's menus and palettes:
// revert to the shot's settings, the files that belong to an image and a picture style file kept as recipe
// values (undoable).
using System.Collections.Generic;
using System.IO;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>The picture style ID of a style read from a file.</summary>
		private const uint PictureStyleFileID = 255u;

		/// <summary>Drops every edit: the recipe goes back to the settings at capture.</summary>
		public uint RevertRecipeToCaptured()
		{
			PushUndo();
			RecipeValues.Clear();
			PropertyData.Clear();
			RecipeModified = true;
			RequestCallPropertyChangedCallback();
			return DPPMWareErrorCode.NoError;
		}

		/// <summary>The files on disk that belong to the image: itself, the following movie parts, its JPEG and THM.</summary>
		public string[] GetRelativePathArray()
		{
			var paths = new List<string> { FullName };
			for (DSFImage next = NextMovie; next != null; next = next.NextMovie)
			{
				paths.Add(next.FullName);
			}
			if (Child != null)
			{
				paths.Add(Child.FullName);
			}
			if (!string.IsNullOrEmpty(ThmFullName))
			{
				paths.Add(ThmFullName);
			}
			return paths.FindAll(File.Exists).ToArray();
		}

		/// <summary>Uses the picture style in the file (named after the file).</summary>
		public uint SetPictureStyleFile(string filePath)
		{
			if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
			{
				return DPPMWareErrorCode.FileIO;
			}
			PushUndo();
			PictureStyle = PictureStyleFileID;
			AdditionalFilePictureStyleString = Path.GetFileNameWithoutExtension(filePath);
			RequestCallPropertyChangedCallback();
			return DPPMWareErrorCode.NoError;
		}
	}
}
