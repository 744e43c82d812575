/*
 * Groups integer constants for process handling: success and failure codes, three timeouts, a
 * retry count, two numeric codes, and 259 for the still-active state.
 */
namespace mhtpo {
    public static class ProcessConstants {
        public const int SuccessCode = 0;
        public const int FailureCode = -1;
        public const int LongTimeout = 10000;
        public const int RetryCount = 5;
        public const int CodeA = 1000;
        public const int CodeB = 1001;
        public const int MediumTimeout = 3000;
        public const int ShortTimeout = 2000;
        public const int StillActive = 259;
    }
}
