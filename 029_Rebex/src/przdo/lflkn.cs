using System;
using Rebex;

namespace przdo
{
    /// <summary>
    /// Immutable change cipher spec record.
    /// </summary>
    internal readonly struct lflkn : IEquatable<lflkn>
    {
        [xueel]
        private readonly ArrayView<byte> fragment;

        /// <summary>
        /// Initializes a new instance of the <see cref="lflkn"/> struct.
        /// </summary>
        public lflkn(ArrayView<byte> bdmrj)
        {
            // Assigning default first sets every field before the null check can throw.
            this = default;
            if (bdmrj == null)
            {
                throw new ArgumentNullException(global::gp.he(57410));
            }

            fragment = bdmrj;
        }

        /// <summary>
        /// Gets the change cipher spec content type.
        /// </summary>
        public emyfj bohud => emyfj.voxtq;

        /// <summary>
        /// Gets the record version.
        /// </summary>
        public yyybm wokbr => yyybm.kjvkh;

        /// <summary>
        /// Gets the length of the fragment.
        /// </summary>
        public ushort iowln => (ushort)udcqh.Length;

        /// <summary>
        /// Gets the fragment.
        /// </summary>
        public ArrayView<byte> udcqh => fragment;

        /// <inheritdoc />
        public bool Equals(lflkn other)
        {
            // Equality and the hash depend only on the fragment, because type and version are
            // fixed for this kind of record.
            return udcqh.Equals(other.udcqh);
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is lflkn other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return udcqh.GetHashCode();
        }
    }
}
