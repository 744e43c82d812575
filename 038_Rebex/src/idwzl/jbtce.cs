/*
 * Represents an algorithm plus an optional variant, such as a curve name, as a small value type
 * whose identity is its text form: the algorithm alone, or the algorithm and variant joined by a
 * hyphen. Equality and hashing both go through that text, so any two values built from the same
 * strings compare equal. Static shortcut properties build a fresh value on each read for common
 * RSA, DSA, DH, AES, hash and elliptic-curve combinations. NUL-terminated forms of each part are
 * also produced.
 */
using System;

namespace idwzl {
    // Algorithm or its variant simplified to single string
    internal struct jbtce : IEquatable<jbtce> {
        /// <summary>
        /// Appended by uuywx and huufw to give NUL-terminated forms of the algorithm and variant.
        /// </summary>
        private const char Terminator = '\0';

        [oasrs]
        private string algorithm;

        [oasrs]
        private string variant;

        /// <summary>
        /// An empty variant falls back to the algorithm itself, so xtplx then reports no distinct
        /// variant; ("ECDH", "") and ("ECDH", "ECDH") end up identical.
        /// </summary>
        public jbtce(string canonicalAlg, string param) : this() {
            if (string.IsNullOrEmpty(canonicalAlg)) {
                throw new ArgumentException("algorithm");
            }
            algorithm = canonicalAlg;
            variant = string.IsNullOrEmpty(param) ? canonicalAlg : param;
        }

        public jbtce(string canonicalAlg) : this(canonicalAlg, string.Empty) {}

        public string pqgqc {
            get {
                return BuildText();
            }
        }

        /// <summary>
        /// Always the algorithm followed by a NUL character, e.g. "RSA" becomes "RSA" plus NUL.
        /// </summary>
        public string uuywx {
            get {
                return vyofa + Terminator;
            }
        }

        /// <summary>
        /// Null when the variant equals the algorithm; otherwise the variant plus NUL, e.g.
        /// "secP256r1" plus NUL for the ECDSA secP256r1 shortcut.
        /// </summary>
        public string huufw() {
            if (!xtplx()) {
                return null;
            }

            return veqli + Terminator;
        }

        public string vyofa {
            get {
                return algorithm;
            }
        }

        public string veqli {
            get {
                return variant;
            }
        }

        #region Shortcuts

        /// <summary>
        /// Each shortcut allocates a new value on every read; comparing against it still works
        /// because equality uses the text form.
        /// </summary>
        public static jbtce kxmoe {
            get {
                return new jbtce("ECDH_P256");
            }
        }

        public static jbtce jwdar {
            get {
                return new jbtce("ECDH_P384");
            }
        }

        public static jbtce kdxfe {
            get {
                return new jbtce("ECDH_P521");
            }
        }

        public static jbtce oxysg {
            get {
                return new jbtce("ECDSA_P256");
            }
        }

        public static jbtce tvajs {
            get {
                return new jbtce("ECDSA_P384");
            }
        }

        public static jbtce olzrt {
            get {
                return new jbtce("ECDSA_P521");
            }
        }

        public static jbtce jvpug {
            get {
                return new jbtce("SHA256");
            }
        }

        public static jbtce bacqy {
            get {
                return new jbtce("SHA384");
            }
        }

        public static jbtce yephb {
            get {
                return new jbtce("SHA512");
            }
        }

        /// <summary>
        /// Two-part shortcuts keep the curve as the variant, so their text is e.g.
        /// "ECDH-brainpoolP256r1".
        /// </summary>
        public static jbtce sdwqq {
            get {
                return new jbtce("ECDH", "brainpoolP256r1");
            }
        }

        public static jbtce wlcld {
            get {
                return new jbtce("ECDH", "brainpoolP384r1");
            }
        }

        public static jbtce ymsrg {
            get {
                return new jbtce("ECDH", "brainpoolP512r1");
            }
        }

        public static jbtce fttuq {
            get {
                return new jbtce("ECDSA", "brainpoolP256r1");
            }
        }

        public static jbtce bnlvs {
            get {
                return new jbtce("ECDSA", "brainpoolP384r1");
            }
        }

        public static jbtce zmwie {
            get {
                return new jbtce("ECDSA", "brainpoolP512r1");
            }
        }

        public static jbtce smjxh {
            get {
                return new jbtce("ECDSA", "secP256k1");
            }
        }

        public static jbtce gcjoo {
            get {
                return new jbtce("ECDH", "secP256k1");
            }
        }

        public static jbtce rtvml {
            get {
                return new jbtce("ECDSA", "secP256r1");
            }
        }

        public static jbtce hbvpb {
            get {
                return new jbtce("ECDH", "secP256r1");
            }
        }

        public static jbtce nwwci {
            get {
                return new jbtce("ECDSA", "secP384r1");
            }
        }

        public static jbtce iqvss {
            get {
                return new jbtce("ECDH", "secP384r1");
            }
        }

        public static jbtce rbzih {
            get {
                return new jbtce("ECDSA", "secP521r1");
            }
        }

        public static jbtce usvms {
            get {
                return new jbtce("ECDH", "secP521r1");
            }
        }

        public static jbtce eurtc {
            get {
                return new jbtce("RSA");
            }
        }

        public static jbtce qwhgj {
            get {
                return new jbtce("DSA");
            }
        }

        public static jbtce qlwrw {
            get {
                return new jbtce("AES");
            }
        }

        public static jbtce gjwlt {
            get {
                return new jbtce("ECDH", "curve25519");
            }
        }

        public static jbtce rwxap {
            get {
                return new jbtce("ECDSA", "curve25519");
            }
        }

        public static jbtce bdryz {
            get {
                return new jbtce("DH");
            }
        }

        #endregion

        /// <summary>
        /// Ordinal comparison of the text forms: ("ECDH", "secP256r1") equals another value built
        /// from the same strings, while "ECDH_P256" differs because its algorithm string is
        /// different.
        /// </summary>
        public bool Equals(jbtce other) {
            return string.Equals(pqgqc, other.pqgqc);
        }

        /// <summary>
        /// True only when the variant differs from the algorithm; the string comparison is ordinal,
        /// so case matters.
        /// </summary>
        public bool xtplx() {
            return !veqli.Equals(vyofa);
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(null, obj)) {
                return false;
            }

            // Requires the exact same runtime type, so only a boxed jbtce can compare equal.
            if (obj.GetType() != GetType()) {
                return false;
            }

            return Equals((jbtce)obj);
        }

        public override int GetHashCode() {
            // Hashes the same text that Equals compares, so equal values get equal hash codes.
            return pqgqc == null ? 0 : pqgqc.GetHashCode();
        }

        /// <summary>
        /// Boxes both operands and goes through the object.Equals override, which ends in the text
        /// comparison.
        /// </summary>
        public static bool operator ==(jbtce left, jbtce right) {
            return Equals(left, right);
        }

        public static bool operator !=(jbtce left, jbtce right) {
            return !Equals(left, right);
        }

        /// <summary>
        /// Builds the identity text: "RSA" for a value without a variant, "ECDSA-curve25519" for
        /// one with a variant.
        /// </summary>
        private string BuildText() {
            if (!xtplx()) {
                return vyofa;
            }

            return $"{vyofa}-{veqli}";
        }
    }
}
