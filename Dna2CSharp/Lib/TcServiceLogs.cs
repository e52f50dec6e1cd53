namespace Lib
{
	/// <summary>
	/// This enum contains all the logs that TC module can log
	/// </summary>
	public enum TcServiceLogs
	{
		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 0
	}
}
