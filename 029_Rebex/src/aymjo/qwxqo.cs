namespace aymjo {
    using System;

    using size_t = System.Int32;

    /// <summary>
    /// Represents the `oid_filters` extension.
    /// </summary>
    internal class qwxqo : ohzsi, System.IEquatable<qwxqo> {
        [iiher]
        private lpinh<wldwl> filters;

        /// <summary>
        /// OID filters extension (type 48). The filter list must not be null.
        /// </summary>
        public qwxqo(lpinh<wldwl> filters, lfflc criticality)
            : base((xblaa)(ushort)48, criticality)
        {
            if (filters.swjme)
            {
                throw new ArgumentNullException("filters");
            }

            this.filters = filters;
        }

        public lpinh<wldwl> bignv { get { return filters; } }

        #region IEquatable<qwxqo>

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public bool Equals(qwxqo other)
        {
            return bignv.Equals(other.bignv);
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is qwxqo)) return false;
            return Equals((qwxqo)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return bignv.GetHashCode();
        }

        #endregion

        /// <summary>
        /// This extension cannot be sized or written; both methods always throw
        /// NotSupportedException.
        /// </summary>
        protected override ushort fnszw()
        {
            throw new NotSupportedException();
        }

        protected override void uokls(ngmaz reader)
        {
            throw new NotSupportedException();
        }
    }
}
