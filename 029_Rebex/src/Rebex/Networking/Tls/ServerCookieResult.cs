/*
 * Keeps a first value with a value exposed as ServerCookie, both fixed at construction. Equality,
 * hash code and text output all come from the two fields, so equal contents give equal objects
 * with equal hashes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class ServerCookieResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 serverCookie;

        public T0 First => first;

        public T1 ServerCookie => serverCookie;

        [DebuggerHidden]
        public ServerCookieResult(T0 first, T1 serverCookie)
        {
            this.first = first;
            // Readonly fields make this the only assignment, so an instance's identity for hashing
            // never shifts.
            this.serverCookie = serverCookie;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            ServerCookieResult<T0, T1> other = value as ServerCookieResult<T0, T1>;
            // Comparing an instance with itself returns true before either field is read.
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(serverCookie, other.serverCookie);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Swapping the two values between instances usually changes the hash, because the
            // first value's hash passes through one more multiplication.
            return (unchecked(-1627181294 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(serverCookie);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(780), new object[2]
            {
                first?.ToString(),
                serverCookie?.ToString()
            });
        }
    }
}
