namespace Lib
{
	/// <summary>
	/// These are all the bulk transfer types that are supported by
	/// LocalController peripheral.
	/// </summary>
	public enum TCLocalControllerBulkTransferTypes
	{
		/// <summary>
		/// This type is to identify firmware update to the microcontroller.
		/// </summary>
		BulkTypeFirmwareUpdate = 0,

		/// <summary>
		/// This type is for any general / un-defined data transfer.
		/// </summary>
		BulkTypeDataTransfer,

		/// <summary>
		/// This type is used to send TC Protocol data from MCC to LocalController board
		/// for downloading.
		/// </summary>
		BulkTypeTcProtocolTransfer = 5,

		/// <summary>
		/// This type is used to retrieve board metrics from LocalController board
		/// periodically.
		/// </summary>
		BulkTypeReadBoardMetrics = 6,

		/// <summary>
		/// This type is for getting microcontroller board identification.
		/// </summary>
		BulkTypeReadBoardIdent = 7,

		/// <summary>
		/// Reads thermal cycler status from the LocalController board. The value is set explicitly
		/// so it stays 8 whatever is inserted around it. Ids here are sparse (no member has 2 to 4
		/// or 9) and MAX_ENUM_ID only marks the highest, 42, so not every number up to it is a
		/// member.
		/// </summary>
		BulkTypeReadTcStatus = 8,

		/// <summary>
		/// This type implements one time to program data to flash.
		/// </summary>
		BulkTypeWriteOtpData = 42,

		/// <summary>
		/// This type is created for assertion use.
		/// </summary>
		BulkTypeReadAssertion = 10,

		/// <summary>
		/// Highest value of this enumeration.
		/// </summary>
		MAX_ENUM_ID = 42
	}
}
