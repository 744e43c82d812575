using System;
using System.Collections.Generic;

namespace zalbenor
{
    /// <summary>
    /// Internal structure containing context of current TLS protocol session.
    /// </summary>
    internal class TlsSessionContext
    {
        /// <summary>
        /// Active outgoing channel protection instance.
        /// </summary>
        public basvu<erchm> OutgoingProtection;

        /// <summary>
        /// Required client/server authentication negotiated for current TLS session.
        /// </summary>
        public List<CertificateVerifyHash> RequiredAuthentication;

        // Secrets for current TLS session generated using key exchange.
        public IDictionary<Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType, erchm> Secrets;

        /// <summary>
        /// Supported cipher suites advertised by peer.
        /// </summary>
        public exdox<ngclp> PeerCipherSuites;

        /// <summary>
        /// Selected cipher suite.
        /// </summary>
        public basvu<onmar> SelectedCipherSuite;

        /// <summary>
        /// TLS record stream data of incoming TLS record.
        /// </summary>
        public basvu<zmfez> IncomingRecordData;

        /// <summary>
        /// TLS record stream data of outgoing handshake TLS record.
        /// </summary>
        public basvu<zmfez> OutgoingHandshakeRecordData;

        /// <summary>
        /// Indicates whether Server Hello was sent and/or received.
        /// </summary>
        public bool ServerHelloProcessed;

        /// <summary>
        /// Client TLS parameters.
        /// </summary>
        public qdbhd ClientParameters;

        /// <summary>
        /// Server TLS parameters.
        /// </summary>
        public vfqli ServerParameters;

        /// <summary>
        /// Incoming encrypted TLS record.
        /// </summary>
        public basvu<uicnt> IncomingEncryptedRecord;

        /// <summary>
        /// Incoming plaintext TLS record.
        /// </summary>
        public basvu<uicnt> IncomingPlaintextRecord;

        /// <summary>
        /// Outgoing encrypted TLS record.
        /// </summary>
        public basvu<edctw> OutgoingEncryptedRecord;

        /// <summary>
        /// Outgoing plaintext TLS record.
        /// </summary>
        public basvu<edctw> OutgoingPlaintextRecord;

        /// <summary>
        /// Incremented for every TLS record received.
        /// </summary>
        public int ReceivedRecordCount;

        public azfce SessionState;

        public Stack<kmtqa> PendingItems;

        public int? PendingValue;
    }

    /// <summary>
    /// Key schedule and handshake transform hash used by the certificate verify signature.
    /// </summary>
    internal struct CertificateVerifyHash : IEquatable<CertificateVerifyHash>
    {
        [wckjr]
        private basvu<lnvns> _keySchedule;
        [wckjr]
        private izoiv _hash;

        /// <summary>
        /// The new instance.
        /// </summary>
        public CertificateVerifyHash(lnvns tls13KeySchedule)
        {
            // Implicitly wrapped into basvu, so KeySchedule reports the schedule this hash came
            // from.
            _keySchedule = tls13KeySchedule;
            // The hash is read from the key schedule once, here, so a later change to that member
            // does not update Hash.
            _hash = tls13KeySchedule.ocbbu.rijwz;
        }
        
        /// <summary>
        /// The new instance.
        /// </summary>
        public CertificateVerifyHash(izoiv hash)
        {
            // No key schedule is attached on this path; KeySchedule returns basvu<lnvns>.fmael
            // while Hash still holds a value.
            _keySchedule = basvu<lnvns>.fmael;
            // The hash is stored as given, without checking it against any key schedule.
            _hash = hash;
        }

        /// <summary>
        /// The hash for the certificate verify.
        /// </summary>
        public izoiv Hash => _hash;

        /// <summary>
        /// The key schedule used for calculation of the hash.
        /// </summary>
        public basvu<lnvns> KeySchedule => _keySchedule;

        /// <summary>
        /// Equality compares only the hash, so two instances with different key schedules but the
        /// same hash are equal, and list lookups such as Contains on RequiredAuthentication treat
        /// them as one entry.
        /// </summary>
        public bool Equals(CertificateVerifyHash other) =>
            EqualityComparer<izoiv>.Default.Equals(_hash, other._hash);

        /// <summary>
        /// Returns false for null or any other type, otherwise unboxes and compares by hash.
        /// </summary>
        public override bool Equals(System.Object? obj) =>
            obj is not null && obj is CertificateVerifyHash && Equals((CertificateVerifyHash)obj);

        /// <summary>
        /// Built from the hash alone, to stay consistent with Equals, which also ignores the key
        /// schedule.
        /// </summary>
        public override int GetHashCode() => EqualityComparer<izoiv>.Default.GetHashCode(_hash);
    }
}
