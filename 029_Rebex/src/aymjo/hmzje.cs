namespace aymjo {
    using System;

    /// <summary>
    /// Represents the curve/point pair to use in the handshake.
    /// </summary>
    internal struct hmzje : System.IEquatable<hmzje> {
        /// <summary>
        /// Pairs a named group with whether it is the default point for that group.
        /// </summary>
        public hmzje(qkbtv curve, bool defaultPoint)
        {
            jqytn = curve;
            vtdky = defaultPoint;
        }

        #region IEquatable<NewPoint>

        /// <summary>
        /// Returns true if this instance of `NewPoint` equals the specified value.
        /// </summary>
        public bool Equals(hmzje other)
        {
            return
                jqytn.Equals(other.jqytn) &&
                vtdky.Equals(other.vtdky);
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance of `NewPoint` equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is hmzje)) return false;
            return Equals((hmzje)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the group code, multiplied by 397, with the flag's hash.
            return
                ((ushort)jqytn * 397) ^
                vtdky.GetHashCode();
        }

        #endregion

        [iiher]
        public qkbtv jqytn;

        /// <summary>
        /// If this is not a default point for the named group, the client must be
        /// prepared to continue the handshake with HelloRetryRequest.
        /// </summary>
        [iiher]
        public bool vtdky;
    }
}
