namespace Lib
{
	/// <summary>
	/// These are all the configuration ids that LocalController module uses
	/// </summary>
	public enum TCLocalControllerConfigurationIds
	{
		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 0
	}
}
