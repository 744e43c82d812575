/*
 * Stores a first value together with a value exposed as SerializedClientHello, set once by the
 * constructor. Value-based Equals and GetHashCode make two instances holding equal values
 * interchangeable in comparisons and hashed collections, while ToString shows both values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class SerializedClientHelloResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 serializedClientHello;

        public T0 First => first;

        public T1 SerializedClientHello => serializedClientHello;

        [DebuggerHidden]
        public SerializedClientHelloResult(T0 first, T1 serializedClientHello)
        {
            this.first = first;
            this.serializedClientHello = serializedClientHello;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // A null argument or an object of another type gives null here, so Equals returns
            // false for it.
            SerializedClientHelloResult<T0, T1> other = value as SerializedClientHelloResult<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(serializedClientHello, other.serializedClientHello);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Trace: seed 1832184630 times -1521134295 with wraparound, plus the first hash, times
            // -1521134295 again, plus the second hash.
            return (unchecked(1832184630 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(serializedClientHello);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(103), new object[2]
            {
                first?.ToString(),
                serializedClientHello?.ToString()
            });
        }
    }
}
