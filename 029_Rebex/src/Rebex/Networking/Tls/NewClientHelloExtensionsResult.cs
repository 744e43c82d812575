/*
 * Associates a first value with a value exposed as NewClientHelloExtensions, both fixed when the
 * object is built. Two instances count as equal when both values match under the default
 * comparers, and the hash is computed from the same two values, so equal instances always land in
 * the same hash bucket.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class NewClientHelloExtensionsResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 newClientHelloExtensions;

        public T0 First => first;

        public T1 NewClientHelloExtensions => newClientHelloExtensions;

        [DebuggerHidden]
        public NewClientHelloExtensionsResult(T0 first, T1 newClientHelloExtensions)
        {
            this.first = first;
            this.newClientHelloExtensions = newClientHelloExtensions;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Yields null for a null argument or any other type, and the null check below then
            // returns false.
            NewClientHelloExtensionsResult<T0, T1> other = value as NewClientHelloExtensionsResult<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            // A null field on one side equals only a null field on the other.
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(newClientHelloExtensions, other.newClientHelloExtensions);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Order-sensitive: the first value's hash is multiplied once more than the second's,
            // so the same two hashes in swapped positions give a different total.
            return (unchecked(1823068309 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(newClientHelloExtensions);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(840), new object[2]
            {
                first?.ToString(),
                newClientHelloExtensions?.ToString()
            });
        }
    }
}
