namespace Lib
{
	/// <summary>
	/// This enum defines all possible transaction statuses.
	/// </summary>
	public enum TransactionStatuses
	{
		/// <summary>
		/// Unknown is no defined status.
		/// </summary>
		Unknown,

		/// <summary>
		/// InProgress is indicator for transaction directions.
		/// </summary>
		InProgress,

		/// <summary>
		/// Completed means with good result.
		/// </summary>
		Completed,

		/// <summary>
		/// Timeout means stop waiting.
		/// </summary>
		Timeout,

		/// <summary>
		/// Error stands for any fatal given conditions.
		/// </summary>
		Error
	}
}
