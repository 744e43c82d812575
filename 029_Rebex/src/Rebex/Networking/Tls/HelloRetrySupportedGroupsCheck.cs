/*
 * Bundles a first value with a value exposed as HelloRetryRespectsClientSupportedGroups into one
 * readonly-field object. It compares by value, so two instances built from equal arguments are
 * equal and share a hash code, which keeps them consistent as keys in hashed collections.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class HelloRetrySupportedGroupsCheck<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 helloRetryRespectsClientSupportedGroups;

        public T0 First => first;

        public T1 HelloRetryRespectsClientSupportedGroups => helloRetryRespectsClientSupportedGroups;

        [DebuggerHidden]
        public HelloRetrySupportedGroupsCheck(T0 first, T1 helloRetryRespectsClientSupportedGroups)
        {
            this.first = first;
            // Stored without copying or checks; null is accepted for either value.
            this.helloRetryRespectsClientSupportedGroups = helloRetryRespectsClientSupportedGroups;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            HelloRetrySupportedGroupsCheck<T0, T1> other = value as HelloRetrySupportedGroupsCheck<T0, T1>;
            if ((object)this == other)
            {
                // Same reference means same fields, so the field comparisons below are skipped.
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(helloRetryRespectsClientSupportedGroups, other.helloRetryRespectsClientSupportedGroups);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Trace: the seed -1243198141 times -1521134295 wraps around, then adds the first
            // hash; that sum times -1521134295 plus the second hash is the result.
            return (unchecked(-1243198141 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(helloRetryRespectsClientSupportedGroups);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // DebuggerHidden on this method keeps the debugger from stepping into it.
            return string.Format(null, fs.gh(636), new object[2]
            {
                first?.ToString(),
                helloRetryRespectsClientSupportedGroups?.ToString()
            });
        }
    }
}
