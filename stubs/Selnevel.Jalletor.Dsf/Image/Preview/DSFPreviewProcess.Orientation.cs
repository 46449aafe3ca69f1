// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) preview process, its orientation: the image read from
// the file is turned by the recipe's orientation before it is developed, and a change of the orientation
// develops the preview again and tells the App (property changed, image changed).
namespace Selnevel.Jalletor.Dsf.Image.Preview
{
	public partial class DSFPreviewProcess
	{
		/// <summary>The quarter turns the loaded source is turned by.</summary>
		private int sourceQuarterTurns;

		/// <summary>Turns the loaded source to the recipe's orientation.</summary>
		private void TurnSourceToOrientation()
		{
			int turns = DSFImage.QuarterTurns(Orientation);
			if (source == null)
			{
				sourceQuarterTurns = 0;
				return;
			}
			DSFImage.Turn(source, (turns - sourceQuarterTurns + 4) % 4);
			sourceQuarterTurns = turns;
		}

		/// <summary>The image's orientation changed: the preview is developed again.</summary>
		internal void OrientationChanged()
		{
			ulong thumbnailID = ParentImage.ThumbnailID;
			EventPreviewPropertyChanged.Raise(thumbnailID);
			if (preview != null)
			{
				CreatePreviewImage();
				EventPreviewImageChanged.Raise(thumbnailID);
			}
		}
	}
}
