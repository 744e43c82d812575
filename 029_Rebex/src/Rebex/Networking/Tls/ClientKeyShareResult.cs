/*
 * Carries a first value together with a value exposed as ClientKeyShareExtension in one immutable
 * object. Its equality and hash code both come from the two values, so it behaves consistently
 * when compared or stored in a dictionary or set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class ClientKeyShareResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 clientKeyShareExtension;

        public T0 First => first;

        public T1 ClientKeyShareExtension => clientKeyShareExtension;

        [DebuggerHidden]
        public ClientKeyShareResult(T0 first, T1 clientKeyShareExtension)
        {
            this.first = first;
            this.clientKeyShareExtension = clientKeyShareExtension;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Both fields must match under EqualityComparer<T>.Default, which uses IEquatable<T>
            // when the type implements it and Object.Equals otherwise; a null field equals only
            // another null.
            ClientKeyShareResult<T0, T1> other = value as ClientKeyShareResult<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(clientKeyShareExtension, other.clientKeyShareExtension);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // The first value's hash is folded in before the second, so swapping the two values
            // between instances generally changes the result.
            return (unchecked(2067818679 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(clientKeyShareExtension);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(1483), new object[2]
            {
                first?.ToString(),
                clientKeyShareExtension?.ToString()
            });
        }
    }
}
