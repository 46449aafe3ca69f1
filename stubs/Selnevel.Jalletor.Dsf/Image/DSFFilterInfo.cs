// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) filter settings of an image list: which ratings, checkmarks and file types are shown.
namespace Selnevel.Jalletor.Dsf.Image
{
	public partial class DSFFilterInfo
	{
		public bool Enable { get; set; }
		public bool Locked { get; set; }
		public bool FilterRating0 { get; set; }
		public bool FilterRating1 { get; set; }
		public bool FilterRating2 { get; set; }
		public bool FilterRating3 { get; set; }
		public bool FilterRating4 { get; set; }
		public bool FilterRating5 { get; set; }
		public bool FilterRatingInvalid { get; set; }
		public bool FilterRatingExclude { get; set; }
		public bool FilterRatingOver { get; set; }
		public bool FilterRatingUnder { get; set; }
		public bool FilterRatingEqual { get; set; }
		public bool FilterCheck1 { get; set; }
		public bool FilterCheck2 { get; set; }
		public bool FilterCheck3 { get; set; }
		public bool FilterCheck4 { get; set; }
		public bool FilterCheck5 { get; set; }
		public bool FilterCheckNone { get; set; }
		public bool FilterFileTypeCr2 { get; set; }
		public bool FilterFileTypeCrw { get; set; }
		public bool FilterFileTypeJpg { get; set; }
		public bool FilterFileTypeMov { get; set; }
		public bool FilterFileTypeMp4 { get; set; }
		public bool FilterFileTypeTiff { get; set; }
	}
}
