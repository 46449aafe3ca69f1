namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Direction of a rotate request on an image (none, clockwise, counter-clockwise, roll).
	/// </summary>
	public enum JALLETORRotateDirection
	{
		RotateNone = 0,
		None = RotateNone,
		CW = 1,
		CCW = 2,
		Roll = 3,
		Roll180 = Roll,
	}
}
