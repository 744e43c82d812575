using System;
using System.Collections.Generic;

namespace idwzl
{
    /// <summary>
    /// Represents oid_filters (<see cref="hknxx.efwle"/>) extension.
    /// </summary>
    internal class OidFiltersExtension : alioc, IEquatable<OidFiltersExtension>
    {
        /// <summary>
        /// Serialization is not supported, so this list only comes from the constructor argument.
        /// </summary>
        [oasrs] private readonly supgy<OidFilter> filters;

        /// <summary>
        /// ctor pro validni data na vstupu
        /// </summary>
        /// <param name="filters">List of certificate extension OIDs and their values.</param>
        /// <param name="data">Message source.</param>
        public OidFiltersExtension(supgy<OidFilter> filters, hbord data)
            : base(hknxx.efwle, data)
        {
            // Only a null list is rejected; an empty list is accepted.
            if (filters.ffiau) throw new ArgumentNullException(nameof(filters));

            this.filters = filters;
        }

        /// <summary> Gets value. </summary>
        /// <value> List of certificate extension OIDs and their values. </value>
        public supgy<OidFilter> Filters => filters;

        #region Implementation of IEquatable<OidFiltersExtension>

        /// <inheritdoc />
        public bool Equals(OidFiltersExtension other) => Filters.Equals(other.Filters);

        #endregion


        /// <inheritdoc />
        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is OidFiltersExtension oidFiltersExtension && Equals(oidFiltersExtension);

        /// <inheritdoc />
        public override int GetHashCode() => Filters.GetHashCode();

        #region IItemHandshakeSerializableSize implementation

        /// <summary>
        /// Serialization of this extension is not supported.
        /// </summary>
        protected override ushort nklvt() => throw new NotSupportedException();

        /// <summary>
        /// Serialization of this extension is not supported.
        /// </summary>
        protected override void lrukx(hhquf streamPacket) => throw new NotSupportedException();

        #endregion
    }
}
