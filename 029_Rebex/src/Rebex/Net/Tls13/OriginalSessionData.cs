/*
 * Holds the values of the TLS 1.3 session a PSK ticket was issued in. The constructor checks them
 * once, and every property setter is private, so the values stay fixed afterwards. The identity of
 * an instance is the SessionId string, which is built only from the session number, so equality,
 * hashing and ToString depend on nothing else. PskSessionTicket puts SessionId at the start of its
 * Id, and MultipleAccessContainer reads ResumedSessionTicket to shorten the lifetime of tickets
 * issued in resumed sessions.
 */
using System;
using Rebex.Security.Cryptography;
using StringHelper = global::Rebex.StringUtil;

namespace Rebex.Net.Tls13
{
    /// <summary>
    /// Data of the session a PSK session ticket was issued in.
    /// </summary>
    internal class OriginalSessionData : IEquatable<OriginalSessionData>
    {
        /// <summary>
        /// Template for SessionId: with "TLS 1.3" and session number 42 it gives ##TLS 1.3-42##.
        /// </summary>
        public const string SessionIdFormat = "##{0}-{1}##";

        private int? _maxEarlyDataSize;

        private string _sessionId;

        private long _sessionNumber;

        private CertificatePair _certificatePair;

        private ItemList<ServerName> _serverNames;

        private HashingAlgorithmId _hashAlgorithm;

        private Optional<PskSessionTicket> _resumedSessionTicket;

        public OriginalSessionData(long sessionNumber, int? maxEarlyDataSize, EndPointRole endPointRole, CertificatePair certificatePair, ItemList<ServerName> originalSessionServerNames, HashingAlgorithmId hashAlgorithm, Optional<PskSessionTicket> resumedSessionTicket)
        {
            if (certificatePair == null)
            {
                throw new ArgumentNullException(nameof(certificatePair));
            }

            // Every server name must be valid; an empty list passes this check.
            foreach (ServerName serverName in originalSessionServerNames)
            {
                if (!serverName.IsValid)
                {
                    throw new ArgumentException(nameof(originalSessionServerNames));
                }
            }

            if (endPointRole == EndPointRole.None)
            {
                throw new ArgumentException(nameof(endPointRole));
            }

            // A server end point must have a certificate in the pair, while a client end point may
            // have none.
            if (endPointRole == EndPointRole.Server && certificatePair.Certificate.IsNull)
            {
                throw new ArgumentException(nameof(certificatePair));
            }

            SessionNumber = sessionNumber;
            MaxEarlyDataSize = maxEarlyDataSize;
            // SessionId is built after SessionNumber is set, because it reads the property, and it
            // is the only value equality uses.
            SessionId = StringHelper.Format(SessionIdFormat, "TLS 1.3", SessionNumber);
            CertificatePair = certificatePair;
            ServerNames = originalSessionServerNames;
            HashAlgorithm = hashAlgorithm;
            ResumedSessionTicket = resumedSessionTicket;
        }

        public int? MaxEarlyDataSize
        {
            get => _maxEarlyDataSize;
            private set => _maxEarlyDataSize = value;
        }

        public string SessionId
        {
            get => _sessionId;
            private set => _sessionId = value;
        }

        public long SessionNumber
        {
            get => _sessionNumber;
            private set => _sessionNumber = value;
        }

        public CertificatePair CertificatePair
        {
            get => _certificatePair;
            private set => _certificatePair = value;
        }

        public ItemList<ServerName> ServerNames
        {
            get => _serverNames;
            private set => _serverNames = value;
        }

        public HashingAlgorithmId HashAlgorithm
        {
            get => _hashAlgorithm;
            private set => _hashAlgorithm = value;
        }

        /// <summary>
        /// Gets the ticket the original session was resumed with, if any.
        /// </summary>
        public Optional<PskSessionTicket> ResumedSessionTicket
        {
            get => _resumedSessionTicket;
            private set => _resumedSessionTicket = value;
        }

        public bool Equals(OriginalSessionData other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Only SessionId is compared, so two instances with the same session number are equal
            // even if their certificates, server names or hash algorithms differ.
            return string.Equals(SessionId, other.SessionId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type must match, so an instance of a derived type is never equal to a base
            // instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((OriginalSessionData)obj);
        }

        public override int GetHashCode()
        {
            // The hash agrees with Equals because both use only SessionId, which the constructor
            // always sets.
            return SessionId.GetHashCode();
        }

        public override string ToString()
        {
            return StringHelper.Format("SessionId: {0}", SessionId);
        }
    }
}
