namespace Lib
{
	/// <summary>
	/// This enum defines the types of tags
	/// </summary>
	public enum TagTypes
	{
		/// <summary>
		/// Plate tag
		/// </summary>
		PlateTag = 0x1,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 1
	}
}
