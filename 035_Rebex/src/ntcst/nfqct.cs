using System.Security.Authentication;
using Rebex.Net;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace ntcst
{
    /// <summary>
    /// Provides information about the requested server name and the server's certificate.
    /// </summary>
    public class nfqct
    {
        // mutable
        private string serverName;
        private brjag certificate;
        private string[] values;

        /// <summary>
        /// Gets or sets the server name that has been requested by the client.
        /// </summary>
        public string abchh
        {
            get
            {
                return this.serverName;
            }
            // Any value, including null, is stored; nothing checks it against the certificate.
            set
            {
                this.serverName = value;
            }
        }

        /// <summary>
        /// Gets or sets the server certificate.
        /// </summary>
        public brjag lgqea
        {
            get
            {
                return this.certificate;
            }
            set
            {
                this.certificate = value;
            }
        }

        /// <summary>
        /// The setter stores the array reference with no copy, so later changes by the caller show
        /// through.
        /// </summary>
        internal string[] dywsa
        {
            get
            {
                return this.values;
            }
            set
            {
                this.values = value;
            }
        }
    }
}
