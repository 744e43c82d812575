/*
 * Holds a named group with a flag that says whether it is the selected one, compared by value on
 * both fields.
 */
using System;
using System.Collections.Generic;

namespace idwzl
{
    internal struct NamedGroupSelection : IEquatable<NamedGroupSelection>
    {
        [oasrs] public nxfcx NamedGroup;
        [oasrs] public bool IsSelected;

        public NamedGroupSelection(nxfcx namedGroup, bool isSelectedGroup)
        {
            this.NamedGroup = namedGroup;
            this.IsSelected = isSelectedGroup;
        }

        public bool Equals(NamedGroupSelection other) => EqualityComparer<nxfcx>.Default.Equals(this.NamedGroup, other.NamedGroup) && this.IsSelected == other.IsSelected;

        public override bool Equals(object obj) => !ReferenceEquals(null, obj) && obj is NamedGroupSelection selection && Equals(selection);

        /// <summary>
        /// The group is cast to ushort and scaled by 397 before the XOR with the flag's hash, so
        /// both fields affect the result.
        /// </summary>
        public override int GetHashCode() => ((ushort)this.NamedGroup * 397) ^ this.IsSelected.GetHashCode();
    }
}
