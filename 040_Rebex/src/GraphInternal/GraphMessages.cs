/*
 * Collects user-facing text as constants; those with {0} and {1} are composite format strings.
 */
namespace GraphInternal
{
    internal static class GraphMessages
    {
        public const string Unspecified = "<unspecified>";
        public const string Unknown = "<unknown>";
        public const string ObjectDisposed = "Graph object was disposed.";
        public const string NoSearchParameter = "At least one search parameter must be specified.";
        public const string LowerBoundGreater = "Lower bound is greater that upper bound.";
        /// <summary>
        /// Takes two arguments: formatting with "ListFolders" and "timeout" yields "ListFolders
        /// failed: timeout".
        /// </summary>
        public const string OperationFailed = "{0} failed: {1}";
        public const string ExecutingMethod = "Executing {0} method.";
        public const string OperationSucceeded = "{0} succeeded.";
        /// <summary>
        /// The single argument appears inside single quotes.
        /// </summary>
        public const string NotTokenBased = "Authentication method '{0}' is not token-based.";
    }
}
