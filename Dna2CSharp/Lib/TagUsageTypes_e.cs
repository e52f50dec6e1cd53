namespace Lib
{
	/// <summary>
	/// This enum defines all the tag usage types.
	/// </summary>
	public enum TagUsageTypes_e
	{
		/// <summary>
		/// TAG in RF chip has not been written yet
		/// </summary>
		TAG_FOR_UNKNOWN,

		/// <summary>
		/// TAG in RF chip is written with plate data
		/// </summary>
		TAG_FOR_PLATE,

		/// <summary>
		/// Tag is in RF chip is written with data holding DropReady Oil bottle details.
		/// </summary>
		TAG_FOR_DR_OIL_BOTTLE,

		/// <summary>
		/// It indicates that the tag is from EvaGreen Oil bottle in DropGen Supermix.
		/// </summary>
		TAG_FOR_DG_EVAGREEN_OIL_BOTTLE,

		/// <summary>
		/// It indicates that the tag is from Probes Oil bottle in DropGen Supermix.
		/// </summary>
		TAG_FOR_DG_PROBES_OIL_BOTTLE,

		/// <summary>
		/// Tag in RF chip is written with Supermix container details in DropGen
		/// </summary>
		TAG_FOR_SUPERMIX_BOTTLE,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 5
	}

}
