/*
 * Wraps one bdqyp value and moves it to and from extension data as a ushort prefix followed by the
 * value's own encoding. fnszw caches bdqyp.xzlky() in cachedSize and uokls writes that cached
 * value, so fnszw must run before uokls.
 */
namespace aymjo {
    using System;

    using size_t = System.Int32;

    internal class udpgo : ohzsi, System.IEquatable<udpgo> {
        [iiher]
        private bdqyp serverShare;

        public udpgo(bdqyp serverShare, lfflc criticality)
            : base((xblaa)(ushort)51, criticality)
        {
            // Only a value whose wqknc is true is accepted; any other value throws
            // ArgumentNullException.
            if (serverShare.wqknc)
            {
                this.serverShare = serverShare;
                return;
            }

            throw new ArgumentNullException("serverShare");
        }

        public udpgo(lpinh<byte> data, lfflc criticality)
            : base((xblaa)(ushort)51, data, criticality)
        {
            Parse();
        }

        /// <summary>
        /// Retrieves the server share.
        /// </summary>
        public bdqyp mldob { get { return serverShare; } }

        private void Parse()
        {
            var reader = bzdty.hghau.kgoiy(fsgsp);
            using (reader)
            {
                // The leading ushort is only checked for being nonzero, and bdqyp.nxdjd then reads
                // the value itself.
                if (reader.ylusb() == 0)
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }

                serverShare = bdqyp.nxdjd(reader);

                // If wpddc reports false for the reader after the value, the data is rejected.
                if (!rplnv.wpddc(reader))
                {
                    throw new drpja("Invalid raw (byte[]) data for extension.");
                }
            }
        }

        #region IEquatable<KeyShareExtension>

        /// <summary>
        /// Returns true if this instance of `KeyShareExtension` equals the specified value.
        /// </summary>
        public bool Equals(udpgo other)
        {
            // Equality and hashing depend on the bdqyp value alone, not on base class state.
            return mldob.Equals(other.mldob);
        }

        #endregion

        #region Object

        /// <summary>
        /// Returns true if this instance of `KeyShareExtension` equals the specified value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is udpgo)) return false;
            return Equals((udpgo)obj);
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        public override int GetHashCode()
        {
            return mldob.GetHashCode();
        }

        #endregion

        protected override ushort fnszw()
        {
            cachedSize = serverShare.xzlky();
            return cachedSize;
        }

        protected override void uokls(ngmaz reader)
        {
            var s = mldob;
            // The wqknc check also covers a share that came from Parse, which never went through
            // the constructor's test.
            if (!s.wqknc)
            {
                throw new System.InvalidOperationException("Invalid (uninitialized) extension.");
            }

            // cachedSize stays 0 unless fnszw ran first.
            reader.xdetw(cachedSize);
            serverShare.kodth(reader);
        }

        // Used for caching.
        private ushort cachedSize;
    }
}
