namespace Lib
{
	/// <summary>
	/// This enum represents waste bottle identifiers
	/// </summary>
	public enum WasteBottleIdentifier_e
	{
		/// <summary>
		/// Waste bottle 1
		/// </summary>
		WASTE_BOTTLE_ID_W1,

		/// <summary>
		/// Waste bottle 2
		/// </summary>
		WASTE_BOTTLE_ID_W2,

		/// <summary>
		/// None of the waste bottles are sensed
		/// </summary>
		WASTE_BOTTLE_ID_NONE,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 2
	}
}
