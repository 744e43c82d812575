/*
 * Value type holding a handshake message type and, optionally, the message itself. It is built
 * either from a message, taking the type from pdjqu.ljdnk, or from a type alone, with the message
 * left as kfstl<yrfrw>.oacfq. Equality and the hash use only the type, so two values with the same
 * type but different messages compare equal.
 */
using System;
using System.Collections.Generic;

namespace idwzl
{
    internal struct kxvjb : IEquatable<kxvjb>
    {
        private kfstl<yrfrw> message;
        private hbord messageType;

        public kxvjb(yrfrw handshakeMessage)
        {
            this.message = handshakeMessage;

            this.messageType = handshakeMessage.pdjqu.ljdnk;
        }

        public kxvjb(hbord handshakeMessage)
        {
            // With no message supplied, rgihz returns oacfq and wxaxj carries the type alone.
            this.message = kfstl<yrfrw>.oacfq;
            this.messageType = handshakeMessage;
        }

        public hbord wxaxj
        {
            get => this.messageType;
        }

        public kfstl<yrfrw> rgihz
        {
            get => this.message;
        }

        public bool Equals(kxvjb other)
        {
            // The message is not compared, only the type.
            return EqualityComparer<hbord>.Default.Equals(messageType, other.messageType);
        }

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            return obj is kxvjb && Equals((kxvjb)obj);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<hbord>.Default.GetHashCode(messageType);
        }
    }
}
