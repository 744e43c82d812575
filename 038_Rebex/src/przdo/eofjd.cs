/*
 * Wraps a mklxp so its raw bytes also appear as a DistinguishedName. Building from a name stores
 * the name's ToArray bytes, and reading rebuilds lurus from jkawh once base.qqtyr has finished.
 */
using System.Security.Cryptography;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;

namespace przdo {
    internal class eofjd : mklxp {
        private DistinguishedName name;
        public eofjd() {
        }
        public eofjd(DistinguishedName value) : base(value.ToArray()) {
            name = value;
        }

        public DistinguishedName lurus { get {
                return name;
            }
        }
        public override void egoam(ydwri type, bool constructed, int length) {
            fcgca.jkthr(ydwri.ghauf, type, constructed);
            base.egoam(type, constructed, length);
        }
        public override void qqtyr() {
            base.qqtyr();
            name = new DistinguishedName(jkawh);
        }
    }
}
