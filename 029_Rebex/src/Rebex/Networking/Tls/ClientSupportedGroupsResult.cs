/*
 * Joins a first value and a value exposed as ClientSupportedGroupsExtension into one object that
 * never reassigns its fields. Equality, hashing and text output all read the same two fields, so
 * two instances built from equal values are equal, hash alike and print alike.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class ClientSupportedGroupsResult<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 clientSupportedGroupsExtension;

        public T0 First => first;

        public T1 ClientSupportedGroupsExtension => clientSupportedGroupsExtension;

        [DebuggerHidden]
        public ClientSupportedGroupsResult(T0 first, T1 clientSupportedGroupsExtension)
        {
            this.first = first;
            // Assigned only here, so Equals and GetHashCode give the same answers for the object's
            // whole life, as long as the held values do not change themselves.
            this.clientSupportedGroupsExtension = clientSupportedGroupsExtension;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            ClientSupportedGroupsResult<T0, T1> other = value as ClientSupportedGroupsResult<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(clientSupportedGroupsExtension, other.clientSupportedGroupsExtension);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Trace: the seed -70966654 is multiplied by -1521134295 with wraparound, the first
            // value's hash is added, the sum is multiplied by -1521134295 again, and the second
            // value's hash is added last.
            return (unchecked(-70966654 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(clientSupportedGroupsExtension);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            return string.Format(null, fs.gh(562), new object[2]
            {
                first?.ToString(),
                clientSupportedGroupsExtension?.ToString()
            });
        }
    }
}
