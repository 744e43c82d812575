namespace ntcst
{
    using System.Net;

    /// <summary>
    /// Nested channel context.
    /// </summary>
    internal class NestedChannelContext
    {

        /// <summary>
        /// Arguments are stored as given with no checks, so the handler or either endpoint may be
        /// null, and all three stay settable afterwards.
        /// </summary>
        public NestedChannelContext(kbhjd p0, EndPoint p1, EndPoint p2)
        {
            this.Handler = p0;
            this.LocalEndPoint = p1;
            this.RemoteEndPoint = p2;
        }

        #region Properties

        /// <summary>
        /// Handler.
        /// </summary>
        public kbhjd Handler { get; set; }

        /// <summary>
        /// Local endpoint.
        /// </summary>
        public System.Net.EndPoint LocalEndPoint { get; set; }

        /// <summary>
        /// Remote endpoint.
        /// </summary>
        public System.Net.EndPoint RemoteEndPoint { get; set; }

        #endregion

    }
}
