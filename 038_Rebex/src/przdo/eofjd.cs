using System.Security.Cryptography;
using xdiuk = Rebex.Security.Certificates.DistinguishedName;

namespace przdo {
    /// <summary>
    /// DER-encoded name held as raw bytes. The parsed name is rebuilt after decoding.
    /// </summary>
    internal class eofjd : mklxp {
        private xdiuk name;
        public eofjd() {
        }
        public eofjd(xdiuk value) : base(value.ToArray()) {
            name = value;
        }

        public xdiuk lurus { get {
                return name;
            }
        }
        /// <summary>
        /// The tag must be a SEQUENCE before the raw bytes are collected.
        /// </summary>
        public override void egoam(ydwri type, bool constructed, int length) {
            fcgca.jkthr(ydwri.ghauf, type, constructed);
            base.egoam(type, constructed, length);
        }
        public override void qqtyr() {
            base.qqtyr();
            name = new xdiuk(jkawh);
        }
    }
}
