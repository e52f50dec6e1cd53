namespace Lib
{
	/// <summary>
	/// These are all the bulk transfer types that are supported by
	/// TCEjector peripheral.
	/// </summary>
	public enum TCEjectorBulkTransferTypes
	{
		/// <summary>
		/// This type is to identify firmware update to the TCEjector board.
		/// </summary>
		BulkTypeFirmwareUpdate = 0,

		/// <summary>
		/// This type is for any general / un-defined data transfer.
		/// </summary>
		BulkTypeDataTransfer,

		/// <summary>
		/// This type is used to retrieve board metrics from TCEjector board
		/// periodically.
		/// </summary>
		BulkTypeReadBoardMetrics = 6,

		/// <summary>
		/// This type is for getting TCEjector board identification.
		/// </summary>
		BulkTypeReadBoardIdent = 7,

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
