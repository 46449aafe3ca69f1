namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Property IDs of an image's information (what the image can do) that the App reads from the
	/// engine and reverts in the recipe, beside the engine's own property IDs.
	/// </summary>
	public enum JALLETORPropertyInformationID : uint
	{
		/// <summary>The image's optional working colour space.</summary>
		CAN_OPTIONAL_WORK_COLORSPACE = 0x000A0001,
		/// <summary>The frame of a RAW movie the image stands for.</summary>
		CAN_MOVIE_INDEX = 0x000A0002,
		/// <summary>The image is developed as HDR.</summary>
		CAN_HDR_IMAGE = 0x000A0003,
		/// <summary>The optional size of a C-RAW image.</summary>
		CAN_OPTIONAL_CRAW_SIZE = 0x000A0004,
		/// <summary>Detail development gives speed first.</summary>
		CAN_DETAIL_SPEED_FIRST = 0x000A0005,
	}
}
