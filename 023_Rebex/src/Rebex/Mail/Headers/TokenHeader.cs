namespace Rebex.Mail.Headers
{
    /// <summary>
    /// token manipulation header abstraction
    /// </summary>
    internal abstract class TokenHeader : HeaderBase
    {
        /// <summary>
        /// Derived classes supply the finished header here, and ToSingleHeader returns it
        /// unchanged.
        /// </summary>
        public abstract MessageHeader Header { get; }

        /// <summary>
        /// Initializes a token manipulation header.
        /// </summary>
        /// <param name="model">Usage model.</param>
        /// <param name="formatting">Header formatting.</param>
        public TokenHeader(HeaderUsageModel model, HeaderFormatting formatting) : base(model, formatting)
        {
        }

        /// <summary>
        /// Obtains header in singular form.
        /// </summary>
        /// <returns>Header transformed into (single) message header.</returns>
        public override MessageHeader ToSingleHeader()
        {
            // The Header property is read anew on each call, with no merging or conversion at this
            // level.
            return Header;
        }
    }
}
