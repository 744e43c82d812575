/*
 * Pairs a first value with a value exposed as ServerKeyShareExtension, fixed by the constructor.
 * Both values drive Equals and GetHashCode through the default comparers, so instances with equal
 * values are equal and hash alike, and ToString prints both values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class ServerKeyShareResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        /// <summary>
        /// Hidden from debugger views; the debugger shows the ServerKeyShareExtension property
        /// instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 serverKeyShareExtension;

        public T0 First => first;

        public T1 ServerKeyShareExtension => serverKeyShareExtension;

        [DebuggerHidden]
        public ServerKeyShareResult(T0 first, T1 serverKeyShareExtension)
        {
            this.first = first;
            this.serverKeyShareExtension = serverKeyShareExtension;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Null or any other type makes other null, and the null check below then returns
            // false.
            ServerKeyShareResult<T0, T1> other = value as ServerKeyShareResult<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(serverKeyShareExtension, other.serverKeyShareExtension);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Trace: 103962128 times -1521134295 with wraparound, plus the first hash, times
            // -1521134295 again, plus the second hash; a null field adds 0.
            return (unchecked(103962128 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(serverKeyShareExtension);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // Both values are converted by their own ToString, and the null provider selects the
            // current culture.
            return string.Format(null, fs.gh(1408), new object[2]
            {
                first?.ToString(),
                serverKeyShareExtension?.ToString()
            });
        }
    }
}
