// Stand-in for the RAW development engine's preview request kinds.
namespace Selnevel.Jalletor.Dsf.Utility
{
	public enum DSFPreviewActionType
	{
		/// <summary>Render the displayed area at full quality.</summary>
		Update = 0,
		/// <summary>The area moves under the mouse: render quickly.</summary>
		Drag = 1,
		/// <summary>The move ended: render the final area at full quality.</summary>
		DragEnd = 2,
		DSF_PRW_ACT_NONE = 3,
		DSF_PRW_ACT_RETURN = 4,
		DSF_PRW_ACT_SCROLL = 5,
		Development = 6,
		ImageDevelop = 7,
		ImageDevelopFinish = 8,
		ImageDevelopMove = 9,
		MouseDrag = 10,
		MouseWheel = 11,
		Move = 12,
		MoveEnd = 13,
		NewImage = 14,
		None = 15,
		ParamDevelop = 16,
		PhotoCorrection = 17,
		Property = 18,
		UpdateImageParam = 19,
	}
}
