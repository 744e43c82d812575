/*
 * Shared constants for network channels: a name format string, error messages for shutdown and
 * unexpected calls, and the single-operation limits for reads and writes.
 */
namespace Rebex.Net.Channels.Internal
{
    internal abstract class ChannelStateHolder
    {
        public const string DEFAULT_NAME = "Network channel: {0} #";

        public const int INVALID_PROGRESS_COUNT_VALUE = 0;
        public const string OPERATION_AFTER_SHUTDOWN_ERROR = "Cannot run operation after shutdown.";
        public const string INVALID_CALL_ERROR = "Unexpected method call.";

        /// <summary>
        /// A value of 1 means at most one read and one write may be in progress at a time.
        /// </summary>
        public const int ONE_READ_OPERATION_IN_PROGRESS = 1;
        public const int ONE_WRITE_OPERATION_IN_PROGRESS = 1;
        public const string COULD_NOT_START_SECOND_READ_OPERATION_ERROR = "Another read operation is in progress.";
        public const string COULD_NOT_START_SECOND_WRITE_OPERATION_ERROR = "Another write operation is in progress.";
    }
}
