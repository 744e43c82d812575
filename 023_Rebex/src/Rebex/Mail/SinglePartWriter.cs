namespace Rebex.Mail
{
    /// <summary>
    /// Base for writers that work on a single, fixed message part.
    /// </summary>
    internal abstract class SinglePartWriter : MimeWriterBase
    {
        /// <summary>
        /// The message part this writer works on.
        /// </summary>
        public abstract MimePart ThePart { get; }

        /// <summary>
        /// Model and formatting pass unchanged to the base writer; this class keeps no state of its
        /// own.
        /// </summary>
        public SinglePartWriter(MimeModel model, Formatting formatting) : base(model, formatting) { }

        /// <summary>
        /// Retrieves the message part this writer works on.
        /// </summary>
        /// <returns>Returns the value of <see cref="ThePart"/>.</returns>
        public override MimePart GetPart()
        {
            // The property is read on every call and never cached, so callers get whatever the
            // derived class returns at that moment.
            return ThePart;
        }
    }
}
