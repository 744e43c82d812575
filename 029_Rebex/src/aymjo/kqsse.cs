namespace aymjo {
    using System;

    using size_t = System.Int32;

    /// <summary>
    /// Empty marker extension (type 49) that carries no data; all instances compare equal.
    /// </summary>
    internal class kqsse : ohzsi, System.IEquatable<kqsse> {
        public kqsse(lfflc criticality)
            : base((xblaa)(ushort)49, criticality, dataSize)
        {
        }

        /// <summary>
        /// Loads a new instance from raw extension data.
        /// </summary>
        /// <exception cref="ArgumentException"><paramref name="data"/> is not a valid extension raw data.</exception>
        public kqsse(lpinh<byte> data, lfflc criticality)
            : base((xblaa)(ushort)49, data, criticality)
        {
            Parse();
        }

        public static kqsse vxvjy { get { return instance; } }

        #region IEquatable<kqsse>

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public bool Equals(kqsse other)
        {
            // There is no data, so any two instances are equal, and the hash depends only on the
            // type.
            return true;
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is kqsse)) return false;
            return Equals((kqsse)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        #endregion

        protected override ushort fnszw()
        {
            return dataSize;
        }

        protected override void uokls(ngmaz p0)
        {
            p0.xdetw(dataSize);
        }

        private void Parse()
        {
            var reader = bzdty.hghau.kgoiy(fsgsp);
            using (reader)
            {
                // The length must be 0 and no bytes may follow it.
                if (reader.ylusb() != dataSize || !rplnv.wpddc(reader))
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        private const ushort dataSize = 0;

        private static readonly kqsse instance = new kqsse((lfflc)(byte)0x1);
    }
}
