namespace ntcst
{
	/// <summary>
	/// Shared constants and message texts for network channels.
	/// </summary>
	internal abstract class ChannelStateHolder
	{
		public const int INVALID_PROGRESS_COUNT_VALUE = 0;
		public const int ONE_READ_OPERATION_IN_PROGRESS = 1;
		public const int ONE_WRITE_OPERATION_IN_PROGRESS = 1;
		/// <summary>
		/// Format text; {0} takes the channel name.
		/// </summary>
		public const string DEFAULT_NAME = "Network channel: {0} #";
		public const string OPERATION_AFTER_SHUTDOWN_ERROR = "Cannot run operation after shutdown.";
		public const string INVALID_CALL_ERROR = "Unexpected method call.";
		public const string COULD_NOT_START_SECOND_READ_OPERATION_ERROR = "Another read operation is in progress.";
		public const string COULD_NOT_START_SECOND_WRITE_OPERATION_ERROR = "Another write operation is in progress.";

		protected ChannelStateHolder() { }
	}
}
