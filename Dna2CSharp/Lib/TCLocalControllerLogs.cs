namespace Lib
{
	/// <summary>
	/// This enum contains all the logs that LocalController module can log
	/// </summary>
	public enum TCLocalControllerLogs
	{
		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 0
	}
}
