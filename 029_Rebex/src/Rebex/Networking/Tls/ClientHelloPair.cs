/*
 * Pairs an arbitrary first value with a second value exposed as ClientHello, both fixed at
 * construction. Instances compare and hash by the two values, so two separately built pairs
 * holding equal values act as the same key in hashed collections.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class ClientHelloPair<T0, T1>
    {
        /// <summary>
        /// Readonly and hidden from debugger views, so the debugger shows the public properties
        /// instead of the fields.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 clientHello;

        public T0 First => first;

        public T1 ClientHello => clientHello;

        [DebuggerHidden]
        public ClientHelloPair(T0 first, T1 clientHello)
        {
            this.first = first;
            this.clientHello = clientHello;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // The as cast gives null for any other type, including this class with different type
            // arguments, so such objects never compare equal.
            ClientHelloPair<T0, T1> other = value as ClientHelloPair<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(clientHello, other.clientHello);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // A null field adds 0, because the default comparer hashes null to zero; a pair of two
            // nulls still gets a nonzero hash from the seed term.
            return (unchecked(1678360183 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(clientHello);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(1349), new object[2]
            {
                first?.ToString(),
                clientHello?.ToString()
            });
        }
    }
}
