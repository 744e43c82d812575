namespace mqnbr
{
    /// <summary>
    /// Declares no members of its own, so all behaviour comes from StreamingNegotiate.
    /// </summary>
    internal class ExtendedNegotiator : StreamingNegotiate
    {
        /// <summary>
        /// Initializes a new <see cref="ExtendedNegotiator"/> class. 
        /// </summary>
        public ExtendedNegotiator()
        {
        }
    }
}
