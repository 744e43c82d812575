namespace ldmjv {
    internal abstract class ImapParserBase : gkwoc {
        /// <summary>
        /// Each concrete reader defines how its parsed result is produced.
        /// </summary>
        public abstract wbopc Parse();

        /// <summary>
        /// Initializes a new instance of the <see cref="ImapParserBase"/> class.
        /// </summary>
        public ImapParserBase(qxzcw source, qlaar responses)
            : base(source, responses)
        {
        }
    }
}
