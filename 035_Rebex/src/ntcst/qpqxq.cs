using Rebex.Security.Certificates;
using Rebex.Net;

namespace ntcst
{
    /// <summary>
    /// Provides information about the negotiated client's certificate as sent to the server.
    /// </summary>
    public class qpqxq
    {
        // mutable
        private rdvpu certificate;
        /// <summary>
        /// Nullable; stays null until chain information is assigned.
        /// </summary>
        private ccfpo? chainInfo;
        private mwefz[] rawChain;

        /// <summary>
        /// Gets or sets the client certificate that the client associates with the connection.
        /// </summary>
        public rdvpu pwrke
        {
            get
            {
                return this.certificate;
            }
            // No validation; null is accepted.
            set
            {
                this.certificate = value;
            }
        }

        /// <summary>
        /// Client certificate chain and validation results.
        /// </summary>
        internal ccfpo? jfmkk
        {
            get
            {
                return this.chainInfo;
            }
            set
            {
                this.chainInfo = value;
            }
        }

        /// <summary>
        /// Raw client certificate chain.
        /// </summary>
        internal mwefz[] udylo
        {
            get
            {
                return this.rawChain;
            }
            // Stores the reference without copying, so the caller's later changes to the array are
            // visible.
            set
            {
                this.rawChain = value;
            }
        }
    }
}
