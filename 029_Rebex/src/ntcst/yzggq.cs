namespace ntcst
{
    /// <summary>
    /// Command to be transmitted over SSH channel
    /// </summary>
    public class yzggq
    {
        private string fullCommand;
        private string command;
        private bool useUnicode;

        /// <summary>
        /// Only the full command and the Unicode flag are fixed here. wohfk stays null until it is
        /// assigned.
        /// </summary>
        internal yzggq(string commandText, bool unicode)
        {
            fullCommand = commandText;
            useUnicode = unicode;
        }

        /// <summary>
        /// Full command (with optional PowerShell encoding) to be executed on remote side
        /// </summary>
        public string juzph
        {
            get { return fullCommand; }
        }

        /// <summary>
        /// Command (without any transformations) to be executed on remote side
        /// </summary>
        public string wohfk
        {
            get { return command; }
            // Setting this does not change juzph, which keeps the text given at construction.
            set { command = value; }
        }

        /// <summary>
        /// True if the UnicodeEncoding must be used (e.g. for PowerShell session)
        /// </summary>
        public bool zwmjd
        {
            get { return useUnicode; }
        }
    }
}
