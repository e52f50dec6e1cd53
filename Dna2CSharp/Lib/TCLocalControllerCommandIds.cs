namespace Lib
{
	/// <summary>
	/// These are all the command ids supported by LocalController module
	/// </summary>
	public enum TCLocalControllerCommandIds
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
		/// This command is to get TCLocalController FW version
		/// </summary>
		TcFwVersion,

		/// <summary>
		/// Get Communication with TC state.
		/// While not communicating with TC, MCC should limit communication to get TC cmds only.
		/// This command will be used to polled TC state
		/// </summary>
		GetCommunicationState,

		/// <summary>
		/// Toggle ThermalCycler mode between CalibrationMode and Normal Mode
		/// </summary>
		ToggleCalibrationMode,

		/// <summary>
		/// No description.
		/// </summary>
		LoadCellValue,

		/// <summary>
		/// No description.
		/// </summary>
		ReadKillSwitchDac,

		/// <summary>
		/// No description.
		/// </summary>
		WriteKillSwitchDacValue,

		/// <summary>
		/// No description.
		/// </summary>
		UnlockKillSwitchDac,

		/// <summary>
		/// No description.
		/// </summary>
		LockKillSwitchDac,

		/// <summary>
		/// No description.
		/// </summary>
		ReadKillSwitchThreshold,

		/// <summary>
		/// No description.
		/// </summary>
		SetDateTime = 0xC,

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
