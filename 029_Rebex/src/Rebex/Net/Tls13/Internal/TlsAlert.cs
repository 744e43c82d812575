/*
 * Holds one TLS alert: its level, its description, and whether it was produced locally or received
 * from the peer. Both constructors validate their inputs, and the two-argument form defaults the
 * source to local. The three values are set only in the constructor, because the setters are
 * private. Equality and hashing compare all three parts, so the same level and description raised
 * locally and received remotely count as different alerts. GetDescriptionName and ToString build
 * the readable text form.
 */
using System;
using Rebex.Net.Tls13;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;
using AlertSource = global::Rebex.Net.Tls13.AlertProtocol.AlertSource;

namespace Rebex.Net.Tls13.Internal
{
    internal class TlsAlert : IEquatable<TlsAlert>
    {
        /// <summary>
        /// Two bytes is the encoded size: one for the level and one for the description. It matches
        /// the length that AlertReader requires.
        /// </summary>
        public const int Size = 2;
        private const string ToStringFormat = "Alert({0}, {1}, {2})";
        private AlertLevel level;
        private AlertDescription description;
        private AlertSource source;

        /// <summary>
        /// Alerts built without an explicit source are treated as locally produced.
        /// </summary>
        public TlsAlert(AlertLevel level, AlertDescription description)
            : this(level, description, AlertSource.Local)
        {
        }

        public TlsAlert(AlertLevel level, AlertDescription description, AlertSource source)
        {
            // Level and description are checked before any field is assigned.
            TlsEnumHelper.ValidateLevel(level);
            TlsEnumHelper.ValidateDescription(description);
            // The zero value of AlertSource is refused, so every instance is either local or
            // remote.
            if (source == default(AlertSource))
            {
                throw new ArgumentException("alertSource");
            }
            Level = level;
            Description = description;
            Source = source;
        }

        public AlertLevel Level
        {
            get
            {
                return level;
            }
            private set
            {
                level = value;
            }
        }

        public AlertDescription Description
        {
            get
            {
                return description;
            }
            private set
            {
                description = value;
            }
        }

        public AlertSource Source
        {
            get
            {
                return source;
            }
            private set
            {
                source = value;
            }
        }

        public bool IsRemote()
        {
            return Source == AlertSource.Remote;
        }

        public bool IsLocal()
        {
            return Source == AlertSource.Local;
        }

        /// <summary>
        /// Two alerts are equal only when level, description and source all match.
        /// </summary>
        public bool Equals(TlsAlert other)
        {
            if (other == null)
            {
                return false;
            }
            // TlsAlert does not overload ==, so this comparison is a reference-identity shortcut.
            if (this == other)
            {
                return true;
            }
            return Level == other.Level && Description == other.Description && Source == other.Source;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Requiring the exact same runtime type keeps a subclass instance from comparing equal
            // to a base TlsAlert.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((TlsAlert)obj);
        }

        public override int GetHashCode()
        {
            // The level is multiplied by 397, then XORed with the description byte and the numeric
            // source. For example, a level of 2 and a description of 40 give 794 ^ 40 = 818 before
            // the source is mixed in.
            return (byte)Level * 397 ^ (byte)Description ^ (int)Source;
        }

        /// <summary>
        /// Returns a fixed PascalCase name for each description listed here.
        /// </summary>
        public string GetDescriptionName()
        {
            switch (Description)
            {
                case AlertDescription.CloseNotify:
                    return "CloseNotify";
                // The enum member contains an underscore, but the returned name does not.
                case AlertDescription.Unexpected_Message:
                    return "UnexpectedMessage";
                case AlertDescription.BadRecordMac:
                    return "BadRecordMac";
                case AlertDescription.RecordOverflow:
                    return "RecordOverflow";
                case AlertDescription.HandshakeFailure:
                    return "HandshakeFailure";
                case AlertDescription.BadCertificate:
                    return "BadCertificate";
                case AlertDescription.UnsupportedCertificate:
                    return "UnsupportedCertificate";
                case AlertDescription.CertificateRevoked:
                    return "CertificateRevoked";
                case AlertDescription.CertificateExpired:
                    return "CertificateExpired";
                case AlertDescription.CertificateUnknown:
                    return "CertificateUnknown";
                case AlertDescription.IllegalParameter:
                    return "IllegalParameter";
                case AlertDescription.UnknownCa:
                    return "UnknownCa";
                case AlertDescription.AccessDenied:
                    return "AccessDenied";
                case AlertDescription.DecodeError:
                    return "DecodeError";
                case AlertDescription.DecryptError:
                    return "DecryptError";
                case AlertDescription.ProtocolVersion:
                    return "ProtocolVersion";
                case AlertDescription.InsufficientSecurity:
                    return "InsufficientSecurity";
                case AlertDescription.InternalError:
                    return "InternalError";
                case AlertDescription.InappropriateFallback:
                    return "InappropriateFallback";
                case AlertDescription.UserCanceled:
                    return "UserCanceled";
                case AlertDescription.MissingExtension:
                    return "MissingExtension";
                case AlertDescription.UnsupportedExtension:
                    return "UnsupportedExtension";
                case AlertDescription.UnrecognizedName:
                    return "UnrecognizedName";
                case AlertDescription.BadCertificateStatusResponse:
                    return "BadCertificateStatusResponse";
                case AlertDescription.UnknownPskIdentity:
                    return "UnknownPskIdentity";
                case AlertDescription.CertificateRequired:
                    return "CertificateRequired";
                case AlertDescription.NoApplicationProtocol:
                    return "NoApplicationProtocol";
                // Any unlisted value still gets a name: "Unknown" followed by the description
                // formatted with the invariant culture.
                default:
                    return StringUtil.FormatInvariant("Unknown{0}", Description);
            }
        }

        /// <summary>
        /// Produces the description name, then the level text, then the source text, in that order.
        /// </summary>
        public override string ToString()
        {
            return StringUtil.Format(ToStringFormat, GetDescriptionName(), TlsEnumHelper.LevelToString(Level), TlsEnumHelper.SourceToString(Source));
        }
    }
}
