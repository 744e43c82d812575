/*
 * Holds one padding size and derives from it a total (clbwv) and the body length that gets written
 * (jczsv), treating 4 bytes as the fixed part. Parse reads a body length and stores it plus 4, so
 * a parsed value encodes back to the same body length. A size of 0 means unset: zjluc is false and
 * vgvhq returns null.
 */
namespace aymjo {
    using System;

    using size_t = System.Int32;

    internal class rzjss : ohzsi, System.IEquatable<rzjss> {
        private ushort paddingSize;

        public rzjss(ushort size, lfflc criticality)
            : base((xblaa)(ushort)21, criticality) {
            paddingSize = size;
        }

        /// <summary>
        /// Loads a new instance from raw extension data.
        /// </summary>
        /// <exception cref="ArgumentException"><paramref name="data"/> is not a valid extension raw data.</exception>
        public rzjss(lpinh<byte> data, lfflc criticality)
            : base((xblaa)(ushort)21, data, criticality)
        {
            Parse();
        }

        /// <summary>
        /// Determines if the padding is set.
        /// </summary>
        public bool yzqdo { get { return paddingSize > 0; } }

        /// <summary>
        /// Size of data (if extension is set).
        /// </summary>
        public ushort dpjql { get { return paddingSize; } }

        public ushort clbwv
        {
            get
            {
                // A set size below 4 is raised to 4: size 3 gives 4, size 10 gives 10, and size 0
                // gives 0.
                return yzqdo
                           ? Math.Max((ushort)4, dpjql)
                           : (ushort)0;
            }
        }

        public ushort jczsv
        {
            get
            {
                if (!yzqdo)
                {
                    return 0;
                }

                if (dpjql <= 4)
                {
                    return 0;
                }

                // Size 10 gives a body of 6 bytes, and sizes 1 to 4 give an empty body.
                return (ushort)(dpjql - 4);
            }
        }

        public override bool zjluc { get { return yzqdo; } }

        /// <summary>
        /// Replaces the size after construction, which changes every derived value and whether the
        /// extension is reported as set.
        /// </summary>
        public void eiowl(ushort p0)
        {
            paddingSize = p0;
        }

        #region IEquatable<rzjss>

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public bool Equals(rzjss other)
        {
            if ((object)other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            return
                base.Equals(other) &&
                paddingSize == other.paddingSize;
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Instances of different runtime types never compare equal.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((rzjss)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return (base.GetHashCode() * 397) ^ paddingSize.GetHashCode();
        }

        #endregion


        protected override System.Nullable<ushort> vgvhq()
        {
            return yzqdo
                ? base.vgvhq()
                : null;
        }

        protected override ushort fnszw()
        {
            return this.jczsv;
        }

        protected override void uokls(ngmaz p0)
        {
            ngmaz n = p0;
            ushort atop = this.jczsv;
            // The body length prefix is always written, even when the body itself is empty.
            n.xdetw(atop);

            if (this.jczsv == 0)
            {
                return;
            }

            // A buffer for jczsv bytes is requested from brkkp<byte>.wmjnv and only its first
            // jczsv bytes are wrapped; ojrvo.jrwjn processes it before mtfyi.bltxh writes it.
            var data = ayaqn.icumi<byte>(brkkp<byte>.wmjnv.imfrr((int)this.jczsv), 0, (int)this.jczsv);
            try
            {
                ojrvo.jrwjn(data);
                mtfyi.bltxh(p0, data);
            }
            finally
            {
                // The buffer goes back to the pool through unzky even if writing throws.
                if (!data.swjme)
                {
                    brkkp<byte>.wmjnv.unzky(data.zxizf, false);
                }
            }
        }

        private void Parse()
        {
            var reader = bzdty.hghau.kgoiy(fsgsp);
            using (reader)
            {
                var length = reader.ylusb();
                reader.tmgpf(length);
                // A body length of 6 gives paddingSize 10, which jczsv turns back into 6 on write.
                this.paddingSize = (ushort)(length+4);
                if (!rplnv.wpddc(reader))
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }
            }
        }
    }
}
