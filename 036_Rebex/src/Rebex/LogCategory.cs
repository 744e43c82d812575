namespace Rebex
{
    /// <summary>
    /// Names of log message categories.
    /// </summary>
    internal class LogCategory
    {
        /// <summary>
        /// These values are constants, so callers compile them into their own code.
        /// </summary>
        public const string Info = "Info";
        public const string Command = "Command";
        public const string Response = "Response";
        public const string Batch = "Batch";
        public const string Proxy = "Proxy";
    }
}
