// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) filter keys.
namespace Selnevel.Jalletor.Dsf.Image
{
	public enum DSFFilterKey
	{
		ISO = 0,
		Av = 1,
		Tv = 2,
		FocalLength = 3,
		TextInfo = 4,
		ShootDate = 5,
		Protect = 6,
		Checkmark = 7,
		ImageType = 8,
		Rating = 9,
		FilterRating = 10,
		FilterState = 11,
	}
}
