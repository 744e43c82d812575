/*
 * Holds a list of qkbtv groups and moves it to and from extension data made of a ushort data size,
 * a ushort list byte size and one ushort per group. Parse fills the list from the base class raw
 * data (fsgsp). fnszw computes and caches both sizes, and uokls then writes them, so fnszw must
 * run before uokls.
 */
namespace aymjo {
    using System;

    using size_t = System.Int32;

    /// <summary>
    /// Supported named curves extension.
    /// </summary>
    internal class mmkjj : ohzsi, System.IEquatable<mmkjj> {
        [iiher]
        private lpinh<qkbtv> groups;

        public const int ldrtb = 2; // Min. extension data size

        public const int myipu = 65535; // Max. extension data size

        public mmkjj(lpinh<qkbtv> list, lfflc criticality)
            : base((xblaa)(ushort)10, criticality)
        {
            if (list.swjme)
            {
                throw new ArgumentNullException("list");
            }

            groups = list;
        }

        public mmkjj(lpinh<byte> data, lfflc criticality)
            : base((xblaa)(ushort)10, data, criticality)
        {
            Parse();
        }

        /// <summary>
        /// Gets the list of named curves supported. Read-only.
        /// </summary>
        public lpinh<qkbtv> joxiy { get { return groups; } }

        /// <summary>
        /// Parses raw byte[] extension data.
        /// </summary>
        private void Parse()
        {
            var reader = bzdty.hghau.kgoiy(fsgsp);
            using (reader)
            {
                // The outer data size must be at least ldrtb, but its value is not compared with
                // the list size read next.
                if (reader.ylusb() < ldrtb)
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }

                var sizeInBytes = reader.ylusb();
                // The list size in bytes must be even and at least 2; for example, 6 bytes gives
                // size 3, and ReadGroup reads three ushorts.
                if (sizeInBytes < ldrtb || sizeInBytes > myipu || IsOdd(sizeInBytes))
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }

                var size = sizeInBytes / 2;

                groups = rplnv.pfjzr(reader, readGroup, size);

                // If wpddc reports false for the reader after the list, the data is rejected.
                if (!rplnv.wpddc(reader))
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        private static qkbtv ReadGroup(cjvbo reader)
        {
            return (qkbtv)reader.ylusb();
        }

        private static bool IsOdd(ushort value) {
            return (value % 2) != 0;
        }

        #region IEquatable<NamedCurvesExtension>

        /// <summary>
        /// Returns true if this instance of `NamedCurvesExtension` equals the specified value.
        /// </summary>
        public bool Equals(mmkjj other)
        {
            return joxiy.Equals(other.joxiy);
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance of `NamedCurvesExtension` equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is mmkjj)) return false;
            return Equals((mmkjj)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return joxiy.GetHashCode();
        }

        #endregion

        protected override ushort fnszw()
        {
            // Three groups give listSize 6 and dataSize 8, the extra 2 covering the list size
            // field; both values are cached for uokls.
            this.listSize = (ushort)groups.tcgck * 2;
            dataSize = (ushort)(listSize + 2);

            return dataSize;
        }

        protected override void uokls(ngmaz reader)
        {
            ngmaz n = reader;
            // Uses the cached dataSize and listSize, which stay 0 on an instance parsed from data
            // until fnszw has run.
            var size = dataSize;
            n.xdetw(size);
            reader.xdetw((ushort)listSize);

            using (var enumerator = groups.jvzzb())
            {
                while (enumerator.MoveNext())
                {
                    reader.xdetw((ushort)enumerator.Current);
                }
            }
        }

        /// <summary>
        /// A cached delegate passed to rplnv.pfjzr, so each Parse reuses the same one.
        /// </summary>
        private static readonly System.Func<cjvbo, qkbtv> readGroup = ReadGroup;

        //
        // Cached.
        //
        private int listSize;

        private ushort dataSize;
    }
}
