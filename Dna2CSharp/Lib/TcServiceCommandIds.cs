namespace Lib
{
	/// <summary>
	/// These are all the command ids supported by TC module
	/// </summary>
	public enum TcServiceCommandIds
	{
		/// <summary>
		/// No description.
		/// </summary>
		FwVersion = 0,

		/// <summary>
		/// Start a thermal cycling run
		/// </summary>
		StartRun,

		/// <summary>
		/// Stop the current thermal cycling run
		/// </summary>
		StopRun,

		/// <summary>
		/// No description.
		/// </summary>
		OpenLid,

		/// <summary>
		/// No description.
		/// </summary>
		CloseLid,

		/// <summary>
		/// No description.
		/// </summary>
		MoveToDiagnostics,

		/// <summary>
		/// No description.
		/// </summary>
		MoveToNormal,

		/// <summary>
		/// No description.
		/// </summary>
		InitTc,

		/// <summary>
		/// Abort current lid movement initiated by MCC (close/open).
		/// </summary>
		AbortLidMotion,

		/// <summary>
		/// Query for interface version
		/// </summary>
		ApiVersion = 0x1B,

		/// <summary>
		/// Save current command parameters in config data structure
		/// </summary>
		SaveConfig = 0x1C,

		/// <summary>
		/// Retrieve specific parameter from config structure
		/// </summary>
		ConfigGet,

		/// <summary>
		/// Modify specific parameter in config structure
		/// </summary>
		ConfigSet,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 30
	}
}
