/*
 * Couples a first value with a value exposed as NewClientHello in an object that never reassigns
 * its fields. Equality and hashing both use EqualityComparer<T>.Default over both fields, and
 * ToString prints both values for inspection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class NewClientHelloResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        /// <summary>
        /// Readonly and hidden from debugger views; read it through the NewClientHello property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 newClientHello;

        public T0 First => first;

        public T1 NewClientHello => newClientHello;

        [DebuggerHidden]
        public NewClientHelloResult(T0 first, T1 newClientHello)
        {
            this.first = first;
            this.newClientHello = newClientHello;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            NewClientHelloResult<T0, T1> other = value as NewClientHelloResult<T0, T1>;
            // The cast to object forces reference equality here, even if an == operator is later
            // declared on this class.
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(newClientHello, other.newClientHello);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // A field holding null contributes zero to the sum, because the default comparer
            // hashes null to 0.
            return (unchecked(-1202461753 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(newClientHello);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // A null value is formatted as empty text.
            return string.Format(null, fs.gh(36), new object[2]
            {
                first?.ToString(),
                newClientHello?.ToString()
            });
        }
    }
}
