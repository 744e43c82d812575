/*
 * Wraps a first value with a value exposed as HelloRetryAwareClientHello in an object whose fields
 * cannot be reassigned. Two instances are equal exactly when both pairs of values are equal under
 * the default comparers, and the hash code is built from the same two values so it agrees with
 * Equals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class HelloRetryAwareClientHelloResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 helloRetryAwareClientHello;

        public T0 First => first;

        public T1 HelloRetryAwareClientHello => helloRetryAwareClientHello;

        [DebuggerHidden]
        public HelloRetryAwareClientHelloResult(T0 first, T1 helloRetryAwareClientHello)
        {
            this.first = first;
            this.helloRetryAwareClientHello = helloRetryAwareClientHello;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // A null argument or an object of another type makes other null, and the check below
            // then returns false.
            HelloRetryAwareClientHelloResult<T0, T1> other = value as HelloRetryAwareClientHelloResult<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(helloRetryAwareClientHello, other.helloRetryAwareClientHello);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Equal instances always hash alike because this uses the same default comparers as
            // Equals; unequal ones may still collide.
            return (unchecked(-15818524 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(helloRetryAwareClientHello);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // Null fields are passed as null arguments and come out as empty text.
            return string.Format(null, fs.gh(1017), new object[2]
            {
                first?.ToString(),
                helloRetryAwareClientHello?.ToString()
            });
        }
    }
}
