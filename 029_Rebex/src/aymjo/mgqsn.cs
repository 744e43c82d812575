namespace aymjo {
    using System;

    using size_t = System.Int32;

    /// <summary>
    /// Key share extension (type 51) that carries only a selected group, with exactly two bytes of
    /// extension data.
    /// </summary>
    internal class mgqsn : ohzsi, System.IEquatable<mgqsn> {
        public mgqsn(qkbtv group, lfflc criticality)
            : base((xblaa)(ushort)51, criticality)
        {
            // The group is checked before it is stored, so an instance built this way never holds
            // an unchecked group.
            vrrsq.azgjs(group);
            selectedGroup = group;
        }

        /// <summary>
        /// Loads a new instance from raw extension data.
        /// </summary>
        /// <exception cref="ArgumentException"><paramref name="data"/> is not a valid extension raw data.</exception>
        public mgqsn(lpinh<byte> data, lfflc criticality)
            : base((xblaa)(ushort)51, data, criticality)
        {
            Parse();
        }

        /// <summary>
        /// Retrieves the selected group.
        /// </summary>
        public qkbtv afvvh { get { return selectedGroup; } }

        /// <summary>
        /// Parses base class raw (<see cref="byte"/>[]) extension data.
        /// </summary>
        private void Parse()
        {
            var reader = bzdty.hghau.kgoiy(fsgsp);
            using (reader)
            {
                // The first 16-bit value must be exactly 2, the byte count of the one group that
                // follows.
                if (reader.ylusb() != 2)
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }

                selectedGroup = (qkbtv)reader.ylusb();

                // Trailing bytes after the group make the data invalid.
                if (!rplnv.wpddc(reader))
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        #region IEquatable<mgqsn>

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public bool Equals(mgqsn other)
        {
            return afvvh == other.afvvh;
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is mgqsn)) return false;
            return Equals((mgqsn)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is the group's 16-bit code, so equal groups always hash the same.
            return (ushort)afvvh;
        }

        #endregion

        protected override ushort fnszw()
        {
            return qwjyd;
        }

        protected override void uokls(ngmaz reader)
        {
            // Writes the 2-byte length and then the group code, matching what Parse reads.
            reader.xdetw(qwjyd);
            reader.xdetw((ushort)selectedGroup);
        }

        public const ushort qwjyd = 2; // 2 bytes

        [iiher]
        private qkbtv selectedGroup;
    }
}
