using System;
using Rebex.Net;
using uvvnq;

namespace Rebex.Net.Ssh.Internal
{
    /// <summary>
    /// Holds one endpoint's side of an elliptic-curve Diffie-Hellman exchange; the two static
    /// properties expose fixed P-256 parameter encodings for comparison or use.
    /// </summary>
    internal class EcDiffieHellmanKeyExchange
    {
        private dsoeu<byte> publicKeyQ;
        private dsoeu<byte> clientOctetString;

        /// <summary>
        /// Initializes a new instance of the <see cref="EcDiffieHellmanKeyExchange"/> class.
        /// </summary>
        /// <param name="publicKeyQ">Public key, calculated by this endpoint.</param>
        /// <param name="clientOctetString">OctetString representation of the parameters of an elliptic curve by client.</param>
        public EcDiffieHellmanKeyExchange(dsoeu<byte> publicKeyQ, dsoeu<byte> clientOctetString)
        {
            // A value whose tkbsk flag is set is refused here, so PublicKeyQ never holds one;
            // clientOctetString gets no such check and may be stored as given.
            if (publicKeyQ.tkbsk)
            {
                throw new ArgumentNullException(global::ex.fm(1712));
            }

            // Both values are assigned only in this constructor; the setters are private, so an
            // instance keeps the same key and curve parameters for its lifetime.
            this.PublicKeyQ = publicKeyQ;
            this.ClientOctetString = clientOctetString;
        }

        /// <summary>
        /// Gets the public key calculated by this endpoint.
        /// </summary>
        /// <value>Public key of this endpoint.</value>
        public dsoeu<byte> PublicKeyQ { get => publicKeyQ; private set => publicKeyQ = value; }

        /// <summary>
        /// Gets OctetString representation.
        /// </summary>
        /// <value>OctetString representation of the parameters of an elliptic curve by client.</value>
        public dsoeu<byte> ClientOctetString { get => clientOctetString; private set => clientOctetString = value; }

        /// <summary>
        /// Gets an OctetStringP256 representation of domain parameters.
        /// </summary>
        /// <value>Predefined P256 curve parameters.</value>
        public static dsoeu<byte> P256DomainParameters => sbnxm.njiut;

        /// <summary>
        /// Gets an alternate OctetStringP256 representation of domain parameters.
        /// </summary>
        /// <value>Predefined P256 curve parameters.</value>
        public static dsoeu<byte> P256DomainParametersAlternate => sbnxm.ubykh;
    }
}
