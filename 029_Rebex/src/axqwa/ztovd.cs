/*
 * Tags a handshake entry with its bcrsz message type and, optionally, the xfdmg message itself;
 * equality and hashing use the type alone, so two entries with the same type but different
 * messages compare equal.
 */
using System;

namespace axqwa
{
    internal struct ztovd : IEquatable<ztovd>
    {
        [mnult]
        private ugmod<xfdmg>
            message;

        [mnult]
        private bcrsz
            messageType;

        /// <summary>
        /// handshakeMessage must be non-null, as its gjztj.nbtwo is read for the type.
        /// </summary>
        public ztovd(xfdmg handshakeMessage)
        {
            message = (ugmod<xfdmg>) handshakeMessage;
            messageType = handshakeMessage.gjztj.nbtwo;
        }

        /// <summary>
        /// Type-only entry; the message slot is left as jjkjs.
        /// </summary>
        public ztovd(bcrsz type)
        {
            message = ugmod<xfdmg>.jjkjs;
            messageType = type;
        }

        public bcrsz xezlc => messageType;

        public ugmod<xfdmg> iuuxc => message;

        public bool Equals(ztovd other)
        {
            return System.Collections.Generic.EqualityComparer<bcrsz>.Default.Equals(messageType, other.messageType);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            return obj is ztovd && Equals((ztovd) obj);
        }

        public override int GetHashCode()
        {
            return System.Collections.Generic.EqualityComparer<bcrsz>.Default.GetHashCode(messageType);
        }
    }
}
