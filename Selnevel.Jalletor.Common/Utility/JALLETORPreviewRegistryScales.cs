namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Preview scales as stored in the settings: the value is the magnification, 0 stands for fit.
	/// </summary>
	public static partial class JALLETORPreviewRegistryScales
	{
		public const float ScaleFit = 0f;
		public const float Scale100 = 1f;
		public const float Scale200 = 2f;
		public const float Scale300 = 3f;
		public const float Scale400 = 4f;
	}
}
