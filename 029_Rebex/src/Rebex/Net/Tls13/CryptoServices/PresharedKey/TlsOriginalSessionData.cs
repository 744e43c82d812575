/*
 * Describes the connection a session ticket belongs to: its connection id, an optional older
 * socket id, role, certificate pair, server names, hashing algorithm and the PSK ticket it resumed
 * from, if any. The constructor validates these inputs and derives a SessionId string from the
 * connection id; the properties have private setters that only the constructor uses. Equality and
 * hashing use only that SessionId, so two instances with the same connection id compare equal
 * whatever else they hold.
 */
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security.Cryptography;
using Rebex.Utils;
using Rebex.Utils.Functional;

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
    internal class TlsOriginalSessionData : IEquatable<TlsOriginalSessionData>
    {
        public const string TLS_SESSION_ID_FORMAT = "##{0}-{1}##";

        public TlsOriginalSessionData(
            long connectionId,
            int? oldTlsSocketId,
            EndPointRole endPointRole,
            ClientServerCertificatePair certificatePair,
            OneItemOrArray<ServerName> serverNames,
            HashingAlgorithmId hashingAlgorithmId,
            Optional<PskSessionTicket> selectedPskTicket)
        {
            if (certificatePair == null)
            {
                throw new ArgumentNullException("certificatePair");
            }

            // Any invalid server name rejects the whole set; the exception names the parameter
            // originalSessionServerNames.
            foreach (var serverName in serverNames)
            {
                if (!serverName.IsValid)
                {
                    throw new ArgumentException("originalSessionServerNames");
                }
            }

            if (endPointRole == EndPointRole.None)
            {
                throw new ArgumentException("endPointRole");
            }

            // A client must have the server's certificate in the pair; a server may hold a pair
            // without one.
            if (endPointRole == EndPointRole.Client)
            {
                if (certificatePair.ServerCertificate.IsNone)
                {
                    throw new ArgumentException("certificatePair");
                }
            }

            TlsConnectionId = connectionId;
            OldTlsSocketId = oldTlsSocketId;
            // For example, connection id 42 gives "##TLS 1.3-42##".
            SessionId = StringUtil.Format(TLS_SESSION_ID_FORMAT, "TLS 1.3", TlsConnectionId);
            CertificatePair = certificatePair;
            ServerNames = serverNames;
            HashingAlgorithmId = hashingAlgorithmId;
            SelectedPskTicket = selectedPskTicket;
        }

        public int? OldTlsSocketId
        {
            get;
            private set;
        }

        public string SessionId
        {
            get;
            private set;
        }

        public long TlsConnectionId
        {
            get;
            private set;
        }

        public ClientServerCertificatePair CertificatePair
        {
            get;
            private set;
        }

        public OneItemOrArray<ServerName> ServerNames
        {
            get;
            private set;
        }

        public HashingAlgorithmId HashingAlgorithmId
        {
            get;
            private set;
        }

        public Optional<PskSessionTicket> SelectedPskTicket
        {
            get;
            private set;
        }

        public bool Equals(TlsOriginalSessionData other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return string.Equals(SessionId, other.SessionId);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a derived class never equals
            // a base instance even with the same SessionId.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((TlsOriginalSessionData) obj);
        }

        /// <summary>
        /// Consistent with Equals, since both depend only on SessionId.
        /// </summary>
        public override int GetHashCode()
        {
            return SessionId.GetHashCode();
        }

        public override string ToString()
        {
            return StringUtil.Format("SessionId: {0}", SessionId);
        }
    }
}
