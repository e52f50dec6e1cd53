namespace Lib
{
	/// <summary>
	/// This enumeration lists TCEjector module services.
	/// </summary>
	public enum TCEjectorServices
	{
		/// <summary>
		/// This is the generic motor board service.
		/// </summary>
		GenericMotorBoard,

		/// <summary>
		/// Service name.
		/// </summary>
		Axis,

		/// <summary>
		/// This is the TCEjector Diagnostic service
		/// </summary>
		SentinelSvc = 6,

		/// <summary>
		/// This is the global service, which is a infrastructure-level service.
		/// </summary>
		GlobalSvc = 7,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 7
	}
}
