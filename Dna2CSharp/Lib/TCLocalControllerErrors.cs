namespace Lib
{
	/// <summary>
	/// This enum has all the error ids that TCLocalController module can generate.
	/// Error code range set for TCLocalController is 0 - 7
	/// </summary>
	public enum TCLocalControllerErrors
	{
		/// <summary>
		/// Error ID: 0x0 Generated when 24V voltages is out of range on the control board.
		/// </summary>
		V24OutOfRange,

		/// <summary>
		/// Error ID: 0x1 Generated when 5V voltages is out of range on the control board. 
		/// </summary>
		V5OutOfRange,

		/// <summary>
		/// Error ID: 0x2 Generated when 3.3V voltages is out of range on the control board. 
		/// </summary>
		V3p3OutOfRange,

		/// <summary>
		/// Error ID: 0x3 Microcontroller temperature is out of range on control board.
		/// </summary>
		MicroTempOutOfRange,

		/// <summary>
		/// Error ID: 0x4 Mcu Halt callback is received on Control Board.
		/// </summary>
		HaltDetected,

		/// <summary>
		/// Error ID: 0x5 OverCurrent event is received on Control Board.
		/// </summary>
		OverCurrentDetected,

		/// <summary>
		/// Error ID: 0x6 ThermalShutDown event is reeceived on Control Board.
		/// </summary>
		ThermalShutDownDetected,

		/// <summary>
		/// Error ID: 0x7 CSPINreset event is received on Control Board.
		/// </summary>
		CSpinResetDetected,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 7

	}
}
