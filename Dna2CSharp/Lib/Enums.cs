namespace Lib
{
	/// <summary>
	/// This enumeration defines possible lifecycle status.
	/// </summary>
	public enum SlotLifecycleStatus
	{
		/// <summary>
		/// Undefined is unknown state.
		/// </summary>
		Undefined,

		/// <summary>
		/// Error is error state.
		/// </summary>
		Error,

		/// <summary>
		/// Free means the place is available.
		/// </summary>
		Free,

		/// <summary>
		/// Allocated means for exclusive use.
		/// </summary>
		Allocated,

		/// <summary>
		/// This means wrong orientation.
		/// </summary>
		LoadedWrongOrientation,

		/// <summary>
		/// Loaded way how used.
		/// </summary>
		Loaded,

		/// <summary>
		/// Missing plate.
		/// </summary>
		MissingPlate,

		/// <summary>
		/// Processing is running.
		/// </summary>
		Processing,

		/// <summary>
		/// Done means completed.
		/// </summary>
		Done,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 8
	}

}

namespace Lib
{
	/// <summary>
	/// This enum defines all the possible valve directions.
	/// </summary>
	public enum ValveDirection
	{
		/// <summary>
		/// CC is counter-clockwise direction.
		/// </summary>
		CC,

		/// <summary>
		/// CW is clockwise direction.
		/// </summary>
		CW,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 1

	}

}
