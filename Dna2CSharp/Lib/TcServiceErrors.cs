namespace Lib
{
	/// <summary>
	/// This enum has all the error ids that TC module can generate.
	/// </summary>
	public enum TcServiceErrors
	{
		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 0
	}
}
