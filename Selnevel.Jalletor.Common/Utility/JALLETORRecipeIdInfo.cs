namespace Selnevel.Jalletor.Common.Utility
{
	/// <summary>
	/// Recipe item IDs the App reverts or changes as a group (the first layer of the partial
	/// adjustment brush, the picture style process mode).
	/// </summary>
	public static class JALLETORRecipeIdInfo
	{
		/// <summary>Process mode of the picture style.</summary>
		public const uint IDs_PRODUCTTONE_PROCESS_MODE = 0x00090001;
		/// <summary>The working partial adjustment (layer 1) as a whole.</summary>
		public const uint IDs_WORKINGPARTADJUSTMENT_LAYER1 = 0x00090010;
		/// <summary>Partial adjustment layer 1: brush size.</summary>
		public const uint IDs_PRODUCTTONE_PARTADJUSTMENT_BRUSHSIZE_LAYER1 = 0x00090011;
		/// <summary>Partial adjustment layer 1: exposure.</summary>
		public const uint IDs_PRODUCTTONE_PARTADJUSTMENT_EXPOSURE_LAYER1 = 0x00090012;
		/// <summary>Partial adjustment layer 1: contrast.</summary>
		public const uint IDs_PRODUCTTONE_PARTADJUSTMENT_CONTRAST_LAYER1 = 0x00090013;
		/// <summary>Partial adjustment layer 1: colour tone.</summary>
		public const uint IDs_PRODUCTTONE_PARTADJUSTMENT_TONE_LAYER1 = 0x00090014;
		/// <summary>Partial adjustment layer 1: saturation.</summary>
		public const uint IDs_PRODUCTTONE_PARTADJUSTMENT_SATURATION_LAYER1 = 0x00090015;
		/// <summary>Partial adjustment layer 1: colour moire reduction.</summary>
		public const uint IDs_PRODUCTTONE_PARTADJUSTMENT_COLOR_MOIRE_REDUCTION_LAYER1 = 0x00090016;
	}
}
