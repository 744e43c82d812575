/*
 * Describes each supported channel binding type together with the text label that prefixes its
 * binding data, held both as a string and as UTF-8 bytes. The two supported types exist as shared
 * instances built once in static fields, and FromType hands them out.
 * CBTChannelBindingToken.FromApplicationData prepends ApplicationDataBytes to raw data to form a
 * token's bytes. Instances do not change after construction and compare by type and label, not by
 * reference.
 */
using System;
using System.Text;

namespace mqnbr
{
    internal sealed class CBTChannelBindingTypeSpecification : IEquatable<CBTChannelBindingTypeSpecification>
    {
        private const string TlsUniqueApplicationData = "tls-unique:";

        /// <summary>
        /// Static fields initialize in textual order, so these arrays must stay above tlsUnique and
        /// tlsServerEndPoint; otherwise the constructor would read them through
        /// GetApplicationDataBytesForType while they are still null. "tls-unique:" gives 11 bytes,
        /// so 32 bytes of data become a 43-byte token, and "tls-server-end-point:" gives a 21-byte
        /// prefix.
        /// </summary>
        private static readonly byte[] TlsUniqueApplicationDataBytes = UTF8Encoding.UTF8.GetBytes(TlsUniqueApplicationData);
        private const string TlsServerEndPointApplicationData = "tls-server-end-point:";
        private static readonly byte[] TlsServerEndPointApplicationDataBytes = UTF8Encoding.UTF8.GetBytes(TlsServerEndPointApplicationData);

        private static readonly CBTChannelBindingTypeSpecification tlsUnique = new CBTChannelBindingTypeSpecification(CBTChannelBindingType.TlsUnique);
        private static readonly CBTChannelBindingTypeSpecification tlsServerEndPoint = new CBTChannelBindingTypeSpecification(CBTChannelBindingType.TlsServerEndPoint);

        public CBTChannelBindingTypeSpecification(CBTChannelBindingType type)
        {
            // Rejects values outside the span from TlsUnique to TlsServerEndPoint in the enum's
            // numeric order. A value inside that span that matches neither case still throws, from
            // the two lookup helpers below.
            if (type < CBTChannelBindingType.TlsUnique || type > CBTChannelBindingType.TlsServerEndPoint)
                throw new ArgumentException(nameof(type));

            BindingType = type;
            ApplicationData = GetApplicationDataForType(type);
            ApplicationDataBytes = GetApplicationDataBytesForType(type);
        }
        public CBTChannelBindingType BindingType { get; private set; }
        public string ApplicationData { get; private set; }
        internal byte[] ApplicationDataBytes { get; private set; }
        public bool Equals(CBTChannelBindingTypeSpecification? other)
        {
            if (other == null)
                return false;
            if (ReferenceEquals(this, other))
                return true;

            // Compares contents, so an instance built directly equals the shared instance for the
            // same type.
            return BindingType == other.BindingType && ApplicationData == other.ApplicationData;
        }
        public override bool Equals(object? obj)
        {
            if (obj == null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj is CBTChannelBindingTypeSpecification)
                return Equals((CBTChannelBindingTypeSpecification)obj);
            return false;
        }

        public override int GetHashCode()
        {
            // Uses the same two fields as Equals, so equal instances hash alike.
            return (int)BindingType * 397 ^ ApplicationData.GetHashCode();
        }

        public override string ToString()
        {
            return string.Format("{{{0} {1}}}", BindingType, ApplicationData);
        }

        public static CBTChannelBindingTypeSpecification TlsUnique { get { return tlsUnique; } }
        public static CBTChannelBindingTypeSpecification TlsServerEndPoint { get { return tlsServerEndPoint; } }

        /// <summary>
        /// Returns the shared instance for the two known types. The default branch goes through the
        /// constructor, so any other value ends in ArgumentException rather than producing a new
        /// specification.
        /// </summary>
        internal static CBTChannelBindingTypeSpecification FromType(CBTChannelBindingType bindingType)
        {
            switch (bindingType)
            {
                case CBTChannelBindingType.TlsUnique:
                    return TlsUnique;
                case CBTChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPoint;
                default:
                    return new CBTChannelBindingTypeSpecification(bindingType);
            }
        }

        /// <summary>
        /// Both helpers return the shared static array or string, not a new one per instance, so
        /// every specification of a type shares the same ApplicationDataBytes array and nothing may
        /// write into it.
        /// </summary>
        private static byte[] GetApplicationDataBytesForType(CBTChannelBindingType type)
        {
            switch (type)
            {
                case CBTChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPointApplicationDataBytes;
                case CBTChannelBindingType.TlsUnique:
                    return TlsUniqueApplicationDataBytes;
                default:
                    throw new ArgumentException("type");
            }
        }
        private static string GetApplicationDataForType(CBTChannelBindingType type)
        {
            switch (type)
            {
                case CBTChannelBindingType.TlsServerEndPoint:
                    return TlsServerEndPointApplicationData;
                case CBTChannelBindingType.TlsUnique:
                    return TlsUniqueApplicationData;
                default:
                    throw new ArgumentException("type");
            }
        }
    }
}
