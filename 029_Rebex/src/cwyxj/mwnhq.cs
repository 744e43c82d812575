/*
 * Holds a TLS cipher suite, an xaigi certificate, an mlxce certificate and three flags, all set
 * once by the constructor and read-only outside this class.
 */
using System.Net.Security;
using System.Security.Cryptography;

using Rebex;
using Rebex.Logging;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace cwyxj
{
    internal class mwnhq
    {
        /// <summary>
        /// Stores each argument unchanged, with no checks, so null certificates are kept as given.
        /// </summary>
        public mwnhq(TlsCipherSuite cipherSuite, xaigi certificate, mlxce x509Certificate, bool client, bool server, bool handlesProtocol)
        {
            this.cipherSuite = cipherSuite;
            this.certificate = certificate;
            this.x509Certificate = x509Certificate;
            Client = client;
            Server = server;
            HandlesProtocol = handlesProtocol;
        }

        public TlsCipherSuite cipherSuite { get; private set; }
        public xaigi certificate { get; private set; }
        public mlxce x509Certificate { get; private set; }
        /// <summary>
        /// Client and Server are separate flags, and nothing here stops both or neither from being
        /// set.
        /// </summary>
        public bool Client { get; private set; }
        public bool Server { get; private set; }
        public bool HandlesProtocol { get; private set; }
    }
}
