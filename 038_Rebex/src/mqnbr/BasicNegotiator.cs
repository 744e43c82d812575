namespace mqnbr
{
    /// <summary>
    /// Declares no members of its own, so all behaviour comes from StreamingNegotiate.
    /// </summary>
    internal class BasicNegotiator : StreamingNegotiate
    {
        /// <summary>
        /// Initializes a new <see cref="BasicNegotiator"/> class. 
        /// </summary>
        public BasicNegotiator()
        {
        }
    }
}
