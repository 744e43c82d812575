/*
 * Describes one of the two supported TLS channel-binding kinds by pairing the binding type with
 * its textual prefix and the ASCII bytes of that prefix. Instances do not change after
 * construction. The static TlsUnique and TlsServerEndPoint instances are shared, and FromType
 * hands them out. Equality and hashing rest on the type and the prefix; because the prefix is
 * derived from the type, two instances compare equal exactly when their types match.
 */
namespace idwzl
{
    using System; // IEquatable<T>
    using Rebex;
    using Rebex.Security.Authentication;

    internal sealed class ChannelBindingInfo : IEquatable<ChannelBindingInfo>
    {
        private const string TlsUniquePrefix = "tls-unique:";
        private const string TlsServerEndPointPrefix = "tls-server-end-point:";
        private Rebex.Security.Authentication.ChannelBindingType type;
        private string uniquePrefix;
        private byte[] uniquePrefixBytes;

        /// <summary>
        /// These arrays come before the shared instances further down because static initialisers
        /// run in textual order; placed below them, GetPrefixBytes would hand those instances null.
        /// Every instance of a given type receives this same array, so writing into it changes it
        /// for all of them.
        /// </summary>
        private static readonly byte[] TlsUniquePrefixBytes = EncodingTools.ASCII.GetBytes(TlsUniquePrefix);
        private static readonly byte[] TlsServerEndPointPrefixBytes = EncodingTools.ASCII.GetBytes(TlsServerEndPointPrefix);

        public ChannelBindingInfo(ChannelBindingType bindingType)
        {
            // Any type other than the two TLS kinds is rejected here, and this is also where
            // FromType ends up for such types.
            if (bindingType != ChannelBindingType.TlsUnique && bindingType != ChannelBindingType.TlsServerEndPoint)
                throw new ArgumentException("type");

            Type = bindingType;
            UniquePrefix = GetPrefix(bindingType);
            UniquePrefixBytes = GetPrefixBytes(bindingType);
        }

        public Rebex.Security.Authentication.ChannelBindingType Type
        {
            get { return type; }
            private set { type = value; }
        }

        public string UniquePrefix
        {
            get { return uniquePrefix; }
            private set { uniquePrefix = value; }
        }

        internal byte[] UniquePrefixBytes
        {
            get { return uniquePrefixBytes; }
            private set { uniquePrefixBytes = value; }
        }

        public bool Equals(ChannelBindingInfo other)
        {
            if (ReferenceEquals(null, other))
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // The prefix follows from the type, so comparing it adds nothing in practice, but it
            // keeps Equals in step with GetHashCode, which hashes both.
            return Type == other.Type && UniquePrefix == other.UniquePrefix;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            return obj is ChannelBindingInfo && Equals((ChannelBindingInfo)obj);
        }

        public override int GetHashCode()
        {
            // The type is scaled by 397 and XORed with the prefix hash, using the same inputs as
            // Equals so that equal instances hash equally.
            return ((int)Type * 397) ^ UniquePrefix.GetHashCode();
        }

        public override string ToString()
        {
            return buqhy.nltqp("Type: {0}, UniquePrefix: {1}", Type, UniquePrefix);
        }

        private static readonly ChannelBindingInfo tlsUnique = new ChannelBindingInfo(ChannelBindingType.TlsUnique);
        private static readonly ChannelBindingInfo tlsServerEndPoint = new ChannelBindingInfo(ChannelBindingType.TlsServerEndPoint);

        public static ChannelBindingInfo TlsUnique => tlsUnique;

        public static ChannelBindingInfo TlsServerEndPoint => tlsServerEndPoint;

        internal static ChannelBindingInfo FromType(ChannelBindingType bindingType)
        {
            switch (bindingType)
            {
                case ChannelBindingType.TlsUnique:
                    return TlsUnique;
                case ChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPoint;
                default:
                    return new ChannelBindingInfo(bindingType);
            }
        }

        private static byte[] GetPrefixBytes(ChannelBindingType bindingType)
        {
            switch (bindingType)
            {
                case ChannelBindingType.TlsUnique:
                    return TlsUniquePrefixBytes;
                case ChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPointPrefixBytes;
            }

            throw new ArgumentException("bindingType");
        }

        private static string GetPrefix(ChannelBindingType bindingType)
        {
            switch (bindingType)
            {
                case ChannelBindingType.TlsUnique:
                    return TlsUniquePrefix;
                case ChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPointPrefix;
            }

            throw new ArgumentException("type");
        }
    }
}
