/*
 * Wraps a non-empty list of tuhbs modes carried by an extension of type udlrm. Parsing reads a
 * 16-bit length field, a one-byte count and then one byte per mode, checking each mode with
 * nwfth.nraxo. quwzn writes the same layout back. Only a constructed value has nsyct set, and
 * quwzn checks that flag before writing.
 */
using System;
using static niwbg.ivocd;


namespace niwbg
{
    internal struct ktnnu : IEquatable<ktnnu>
    {
        public ktnnu(gaksa<tuhbs> keModes)
        {
            if (keModes.ofrhu)
                throw new ArgumentException(nameof(keModes));

            modes = keModes;
            valid = true;
        }

        readonly bool valid;
        readonly gaksa<tuhbs> modes;

        public gaksa<tuhbs> zoqij
        {
            get { return modes; }
        }

        public bool nsyct
        {
            get { return valid; }
        }

        /// <summary>
        /// Returns the static delegate fromExtension, so every caller that needs a converter from
        /// an extension reuses one instance.
        /// </summary>
        public static Func<xldjd, ktnnu> ntofq
        {
            get { return fromExtension; }
        }

        public bool sclhh()
        {
            return MaybeHasKeModeWithFlag(tuhbs.hwrgn);
        }

        public bool rveun()
        {
            return MaybeHasKeModeWithFlag(tuhbs.cwnon);
        }

        /// <summary>
        /// True when any entry in the list equals the given mode, tested through dwvev with an
        /// equality predicate.
        /// </summary>
        bool MaybeHasKeModeWithFlag(tuhbs flag)
        {
            return modes.dwvev(mode => mode.Equals(flag));
        }

        public static implicit operator ktnnu(xldjd extension)
        {
            return DeInsaniateExtension(extension);
        }

        static ktnnu DeInsaniateExtension(xldjd extension)
        {
            if (extension.xyaka != udlrm)
                throw new InvalidCastException();

            tuhbs[] keModes;
            using (var rdr = tacgx.jncyt.uoxio(extension.rbfhv))
                {
                    // The leading length field is only checked to be at least 1; the count byte
                    // that follows sets how many mode bytes are read.
                    if (rdr.nleav() < 1)
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");

                    var listLength = rdr.rtchd();
                    keModes = rdr.jarpp(rd=>{
                            var keMode = rd.rtchd();
                            if (false == nwfth.nraxo((tuhbs)keMode))
                                throw new vmsyp("Invalid raw (byte[]) data for extension.");

                            return (tuhbs)keMode;
                       }, listLength);

                    // The parse is accepted only when rdr.zqalg() returns true after the modes
                    // have been read.
                    if (false == rdr.zqalg())
                        throw new vmsyp("Invalid raw (byte[]) data for extension.");
                }

            return new ktnnu(keModes);
        }

        public static implicit operator xldjd(ktnnu keyShareHelloRetryRequest)
        {
            return keyShareHelloRetryRequest.quwzn();
        }

        public xldjd quwzn()
        {
            if(false == nsyct)
                bhymh.gfujx<ktnnu>();

            var keModes = zoqij;
            var modesCount = keModes.crbou;
            // The length covers the count byte plus one byte per mode. For example, two modes give
            // 3, written as a 16-bit 3, then the byte 2, then the two mode bytes.
            var extensionLength = (ushort)(modesCount + 1);
            return new yaskf<ktnnu>(udlrm, this, writer=>{
                            writer.fbbnw(extensionLength); writer.fobrs((byte)modesCount);
                            keModes.hnjec(mode=>writer.fobrs((byte)mode));
                        }, extensionLength);
        }

        public bool Equals(ktnnu other)
        {
            // Only the mode list takes part in equality and hashing; the nsyct flag does not.
            return zoqij.Equals(other.zoqij);
        }

        public override bool Equals(object obj)
        {
            return obj is ktnnu && Equals((ktnnu)obj);
        }

        public override int GetHashCode()
        {
            return zoqij.GetHashCode();
        }

        static Func<xldjd, ktnnu> fromExtension = DeInsaniateExtension;
    }
}
