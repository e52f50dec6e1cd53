namespace Lib
{
	/// <summary>
	/// These are all the configuration ids that TC module uses
	/// </summary>
	public enum TcServiceConfigurationIds
	{
		/// <summary>
		/// No description.
		/// </summary>
		HomingSpeed = 0,

		/// <summary>
		/// No description.
		/// </summary>
		MmPerStep,

		/// <summary>
		/// No description.
		/// </summary>
		VoltsPerLb,

		/// <summary>
		/// No description.
		/// </summary>
		LbPerChip,

		/// <summary>
		/// No description.
		/// </summary>
		ApproachPosition,

		/// <summary>
		/// No description.
		/// </summary>
		ApproachSpeed,

		/// <summary>
		/// No description.
		/// </summary>
		LoadThreshold,

		/// <summary>
		/// No description.
		/// </summary>
		DirectionToMoveOutOfFlag,

		/// <summary>
		/// No description.
		/// </summary>
		ActiveLid,

		/// <summary>
		/// No description.
		/// </summary>
		LbsPerPlate,

		/// <summary>
		/// No description.
		/// </summary>
		DistanceToPlate,

		/// <summary>
		/// No description.
		/// </summary>
		StrainVoltsNoLoad,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 11
	}
}
