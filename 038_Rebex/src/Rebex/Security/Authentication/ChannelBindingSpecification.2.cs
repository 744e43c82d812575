/*
 * Describes a TLS channel binding kind, tls-unique or tls-server-end-point, with its text prefix
 * and the ASCII bytes of that prefix. The two kinds exist as shared static instances.
 * CreateFromType hands those out, and any other value goes to the constructor, which rejects it.
 * Instances compare equal by type and prefix, so a separately constructed instance matches the
 * shared one.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Authentication
{
    /// <summary>
    /// Provides string constants of channel binding targets.
    /// </summary>
    internal sealed class ChannelBindingSpecification : IEquatable<ChannelBindingSpecification>
    {
        /// <summary>
        /// Static initializers run in textual order, so these arrays must stay above the two shared
        /// instances below. The constructor reads them through selectUniquePrefixBytes, and moving
        /// them later would leave UniquePrefixBytes null.
        /// </summary>
        private static readonly byte[] _tlsUniquePrefixHeaderBytes = EncodingTools.ASCII.GetBytes(TLS_UNIQUE_PREFIX);
        private static readonly byte[] _tlsServerEndPointPrefixHeaderBytes = EncodingTools.ASCII.GetBytes(TLS_SERVER_ENDPOINT_PREFIX);

        private const string TLS_UNIQUE_PREFIX = "tls-unique:";
        private const string TLS_SERVER_ENDPOINT_PREFIX = "tls-server-end-point:";

        private static readonly ChannelBindingSpecification _tlsUnique = new ChannelBindingSpecification(ChannelBindingType.TlsUnique);
        private static readonly ChannelBindingSpecification _tlsServerEndPoint = new ChannelBindingSpecification(ChannelBindingType.TlsServerEndPoint);

        public ChannelBindingSpecification(ChannelBindingType type)
        {
            // Checks that the value lies between TlsUnique and TlsServerEndPoint; the two
            // selectors then throw ArgumentException for any value that is neither.
            if (type < ChannelBindingType.TlsUnique || type > ChannelBindingType.TlsServerEndPoint)
                throw new ArgumentException("type");

            Type = type;
            UniquePrefix = selectUniquePrefix(type);
            UniquePrefixBytes = selectUniquePrefixBytes(type);
        }

        public ChannelBindingType Type { get; private set; }
        public string UniquePrefix { get; private set; }
        internal byte[] UniquePrefixBytes { get; private set; }

        public bool Equals(ChannelBindingSpecification other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // The prefix is set only from the type, so two instances are equal exactly when their
            // types match.
            return Type == other.Type && UniquePrefix == other.UniquePrefix;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            if (ReferenceEquals(this, obj))
                return true;

            return obj is ChannelBindingSpecification && Equals((ChannelBindingSpecification)obj);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR: the type's integer value times 397, XORed
            // with the prefix's string hash, which keeps it consistent with Equals.
            return (int)Type * 397 ^ UniquePrefix.GetHashCode();
        }

        public override string ToString()
        {
            return StringUtil.Format("Type: {0}, UniquePrefix: {1}", Type, UniquePrefix);
        }

        public static ChannelBindingSpecification TlsUnique { get { return _tlsUnique; } }
        public static ChannelBindingSpecification TlsServerEndPoint { get { return _tlsServerEndPoint; } }

        internal static ChannelBindingSpecification CreateFromType(ChannelBindingType bindingType)
        {
            switch (bindingType)
            {
                case ChannelBindingType.TlsUnique:
                    return TlsUnique;
                case ChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPoint;
                default:
                    // Any other value ends in ArgumentException, from the range check or from the
                    // selectors.
                    return new ChannelBindingSpecification(bindingType);
            }
        }

        /// <summary>
        /// Returns the shared static array, not a copy, so every instance of a type holds the same
        /// array and writing into it would change them all.
        /// </summary>
        private static byte[] selectUniquePrefixBytes(ChannelBindingType bindingType)
        {
            switch (bindingType)
            {
                case ChannelBindingType.TlsUnique:
                    return _tlsUniquePrefixHeaderBytes;
                case ChannelBindingType.TlsServerEndPoint:
                    return _tlsServerEndPointPrefixHeaderBytes;
                default:
                    throw new ArgumentException("bindingType");
            }
        }

        private static string selectUniquePrefix(ChannelBindingType type)
        {
            switch (type)
            {
                case ChannelBindingType.TlsUnique:
                    return TLS_UNIQUE_PREFIX;
                case ChannelBindingType.TlsServerEndPoint:
                    return TLS_SERVER_ENDPOINT_PREFIX;
                default:
                    throw new ArgumentException("type");
            }
        }
    }
}
