/*
 * Keeps a first value alongside a value exposed as SelectedHashingAlgorithm, set once by the
 * constructor. Value-based Equals and GetHashCode let instances be compared or used as keys, and
 * ToString renders both values for inspection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Rebex.Networking.Tls
{
    internal sealed class HashingAlgorithmSelection<T0, T1>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T0 first;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T1 selectedHashingAlgorithm;

        public T0 First => first;

        public T1 SelectedHashingAlgorithm => selectedHashingAlgorithm;

        [DebuggerHidden]
        public HashingAlgorithmSelection(T0 first, T1 selectedHashingAlgorithm)
        {
            this.first = first;
            this.selectedHashingAlgorithm = selectedHashingAlgorithm;
        }

        [DebuggerHidden]
        public override bool Equals(object value)
        {
            // Casting this to object forces a reference comparison, so comparing an instance with
            // itself returns true without reading either field.
            HashingAlgorithmSelection<T0, T1> other = value as HashingAlgorithmSelection<T0, T1>;
            if ((object)this == other)
            {
                return true;
            }
            return other != null
                && EqualityComparer<T0>.Default.Equals(first, other.first)
                && EqualityComparer<T1>.Default.Equals(selectedHashingAlgorithm, other.selectedHashingAlgorithm);
        }

        [DebuggerHidden]
        public override int GetHashCode()
        {
            // Every class in this group starts from its own seed constant, so instances of
            // different classes holding the same values usually get different hashes.
            return (unchecked(-1560082696 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(selectedHashingAlgorithm);
        }

        [DebuggerHidden]
        public override string ToString()
        {
            // Each value is turned into text by its own ToString; a null field passes a null
            // argument, which string.Format writes as empty text, and the null provider selects
            // the current culture.
            return string.Format(null, fs.gh(944), new object[2]
            {
                first?.ToString(),
                selectedHashingAlgorithm?.ToString()
            });
        }
    }
}
