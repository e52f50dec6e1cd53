namespace Lib
{
	/// <summary>
	/// This enum lists possible slots.
	/// </summary>
	public enum Slots
	{
		/// <summary>
		/// Slot one.
		/// </summary>
		Slot1,

		/// <summary>
		/// Slot number two.
		/// </summary>
		Slot2,

		/// <summary>
		/// Slot number three.
		/// </summary>
		Slot3,

		/// <summary>
		/// Slot number four.
		/// </summary>
		Slot4,

		/// <summary>
		/// Slot number five.
		/// </summary>
		Slot5,

		/// <summary>
		/// The requested slot is not available to service.
		/// </summary>
		SlotNotAvailable = 255,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 255

	}
}
