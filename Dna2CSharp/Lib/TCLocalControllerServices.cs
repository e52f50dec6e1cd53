namespace Lib
{
	/// <summary>
	/// This enumeration lists TCLocalController module services.
	/// </summary>
	public enum TCLocalControllerServices
	{
		/// <summary>
		/// This is the C2C service which handles C2C service set of commands.
		/// </summary>
		TCLocalController,

		/// <summary>
		/// This is the service that handles the Axis in the TCLocalController subsystem
		/// </summary>
		Axis,

		/// <summary>
		/// This service handles ADC based motion.
		/// </summary>
		AdcBasedMotion,

		/// <summary>
		/// This service handles the TC (Thermocycler).
		/// </summary>
		TcService,

		/// <summary>
		/// This is the Temperature Sensor Diagnostic service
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
