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
	}
}
