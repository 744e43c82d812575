/*
 * Holds a first value with a value exposed as HelloRetryKeyShareRespectsClientKeyShares, both
 * fixed by the constructor. Equals, GetHashCode and ToString each read both fields through the
 * default comparer or ToString, so equality, hashing and printing stay in step for any pair of
 * type arguments.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class HelloRetryKeyShareCheck<T0, T1>
    {
        /// <summary>
        /// Hidden from debugger views; the debugger displays the property of the same value
        /// instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 helloRetryKeyShareRespectsClientKeyShares;

        public T0 First => first;

        public T1 HelloRetryKeyShareRespectsClientKeyShares => helloRetryKeyShareRespectsClientKeyShares;

        [DebuggerHidden]
        public HelloRetryKeyShareCheck(T0 first, T1 helloRetryKeyShareRespectsClientKeyShares)
        {
            this.first = first;
            this.helloRetryKeyShareRespectsClientKeyShares = helloRetryKeyShareRespectsClientKeyShares;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Fails for null or any other type, including this class with swapped or different
            // type arguments.
            HelloRetryKeyShareCheck<T0, T1> other = value as HelloRetryKeyShareCheck<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(helloRetryKeyShareRespectsClientKeyShares, other.helloRetryKeyShareRespectsClientKeyShares);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // If both fields are null, each contributes 0 and the hash reduces to the seed term
            // multiplied by -1521134295.
            return (unchecked(-948495929 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(helloRetryKeyShareRespectsClientKeyShares);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(727), new object[2]
            {
                first?.ToString(),
                helloRetryKeyShareRespectsClientKeyShares?.ToString()
            });
        }
    }
}
