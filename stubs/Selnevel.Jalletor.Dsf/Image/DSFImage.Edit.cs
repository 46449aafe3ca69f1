// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) image edits called from the App's menus and palettes:
// revert to the shot's settings, the files that belong to an image and a picture style file kept as recipe
// values (undoable). A rectangle set as a property (the trim palette's crop area) is kept as the engine's
// JalletorRect.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Selnevel.Jalletor.Dsf.Utility;

namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFImage
	{
		/// <summary>The picture style ID of a style read from a file.</summary>
		private const uint PictureStyleFileID = 255u;

		/// <summary>Whether the last property set was a step of a change still in progress (a slider drag).</summary>
		private bool propertyChanging;

		/// <summary>
		/// Sets a recipe property from a palette (undoable: a change in progress, isChanging, is one undo step
		/// from its first value to its last), then tells the change.
		/// </summary>
		public new uint SetPropertyDataWithID<T>(uint propertyID, T value, bool isChanging)
		{
			if (value is Rectangle rect)
			{
				return SetPropertyDataWithID(propertyID, new DPPMWare.JalletorRect { point = { x = rect.X, y = rect.Y }, size = { width = rect.Width, height = rect.Height } }, isChanging);
			}
			if (!propertyChanging)
			{
				PushUndo();
			}
			propertyChanging = isChanging;
			uint result = base.SetPropertyDataWithID(propertyID, value, isChanging);
			RequestCallPropertyChangedCallback();
			return result;
		}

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
