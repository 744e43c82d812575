/*
 * Stores SSH server host keys by their host key algorithm, so it holds at most one key per
 * algorithm. Add and Remove both find that algorithm with GetAlgorithm: for a key with a
 * certificate it comes from the certificate's key algorithm and curve, otherwise from the key
 * itself. Add also checks that the key is supported before storing it. The internal IsReadOnly
 * setter lets the assembly freeze the collection, after which Add, Remove and Clear throw but
 * reads still work.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace blqzs {
    internal class ServerKeyCollection: ICollection<kzvzk>, IEnumerable, IEnumerable<kzvzk> {

        /// <summary>
        /// One entry per algorithm; Count, enumeration and CopyTo all come from this dictionary's
        /// values.
        /// </summary>
        private readonly Dictionary<Rebex.Net.SshHostKeyAlgorithm, kzvzk> keys = new Dictionary<Rebex.Net.SshHostKeyAlgorithm, kzvzk>();
        private bool readOnly;

        /// <summary>
        /// The checks run in a fixed order: first the algorithm type and support, then read-only,
        /// then duplicates, then the certificate. So an unsupported key throws ArgumentException or
        /// NotSupportedException even on a read-only collection. Adding a second plain RSA key
        /// finds RSA already present and throws InvalidOperationException; the first key stays.
        /// </summary>
        public void Add(kzvzk item) {
            if (item == null) throw new ArgumentNullException(ca.cp(714));
            Rebex.Net.SshHostKeyAlgorithm algorithm = GetAlgorithm(item);
            hcsxm certificate = null;
            switch (algorithm) {
                // For keys with a certificate, the certificate is kept so that its wotmr check at
                // the end of Add can reject it.
                case Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate:
                case Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate:
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 | Rebex.Net.SshHostKeyAlgorithm.Certificate:
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 | Rebex.Net.SshHostKeyAlgorithm.Certificate:
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521 | Rebex.Net.SshHostKeyAlgorithm.Certificate:
                    certificate = item.muybs;
                    break;
                // GetAlgorithm returns a bare Certificate when it cannot match the certificate's
                // algorithm or curve, so such keys are rejected here.
                case Rebex.Net.SshHostKeyAlgorithm.Certificate:
                    throw new ArgumentException(ca.cp(708));
                // A plain ECDSA or Ed25519 key is accepted only if mgvbi.nwqgv returns true for
                // its algorithm id and curve string. ECDSA keys with a certificate take the
                // earlier cases and skip this check.
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
                    if (!mgvbi.nwqgv(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ca.cp(10979), 0)) throw new NotSupportedException(ca.cp(742));
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
                    if (!mgvbi.nwqgv(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ca.cp(4672), 0)) throw new NotSupportedException(ca.cp(556));
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
                    if (!mgvbi.nwqgv(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ca.cp(10999), 0)) throw new NotSupportedException(ca.cp(618));
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256K1:
                    if (!mgvbi.nwqgv(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, ca.cp(10754), 0)) throw new NotSupportedException(ca.cp(400));
                    break;
                case Rebex.Net.SshHostKeyAlgorithm.ED25519:
                    if (!mgvbi.nwqgv(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, ca.cp(10967), 0)) throw new NotSupportedException(ca.cp(479));
                    break;
                // Plain RSA and DSS keys need no support check.
                case Rebex.Net.SshHostKeyAlgorithm.RSA:
                case Rebex.Net.SshHostKeyAlgorithm.DSS:
                    break;
                // Any other value, including combinations not listed above, is rejected as an
                // argument error.
                default:
                    throw new ArgumentException(ca.cp(264));
            }
            if (readOnly) throw new InvalidOperationException(ca.cp(2434));
            if (keys.ContainsKey(algorithm)) throw new InvalidOperationException(umyha.llnai(ca.cp(304), algorithm));
            if (certificate != null && !certificate.wotmr()) throw new InvalidOperationException(ca.cp(2535));
            keys.Add(algorithm, item);
        }

        /// <summary>
        /// Removal matches by algorithm and then compares the stored key with item using !=. A
        /// different key stored under the same algorithm gives false and stays in the collection.
        /// </summary>
        public bool Remove(kzvzk item) {
            if (item == null) throw new ArgumentNullException(ca.cp(2652));
            if (readOnly) throw new InvalidOperationException(ca.cp(2434));
            if (!keys.TryGetValue(GetAlgorithm(item), out kzvzk existing)) return false;
            return item != existing ? false : keys.Remove(GetAlgorithm(item));
        }

        /// <summary>
        /// A key without a certificate must be a gwnhc, or the cast throws InvalidCastException. An
        /// ECDSA certificate's curve string is compared with the same constants that Add uses in
        /// its support checks. For example, an RSA certificate maps to RSA | Certificate.
        /// </summary>
        private static Rebex.Net.SshHostKeyAlgorithm GetAlgorithm(kzvzk key) {
            hcsxm certificate = key.muybs;
            if (certificate == null) return ((gwnhc)key).negvf;
            switch (certificate.nxpiz) {
                case Rebex.Security.Certificates.KeyAlgorithm.RSA: return Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate;
                case Rebex.Security.Certificates.KeyAlgorithm.DSA: return Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate;
                case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
                    string curve = certificate.bldsq();
                    if (curve == ca.cp(10979)) return Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 | Rebex.Net.SshHostKeyAlgorithm.Certificate;
                    if (curve == ca.cp(4672)) return Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 | Rebex.Net.SshHostKeyAlgorithm.Certificate;
                    if (curve == ca.cp(10999)) return Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521 | Rebex.Net.SshHostKeyAlgorithm.Certificate;
                    return Rebex.Net.SshHostKeyAlgorithm.Certificate;
                default: return Rebex.Net.SshHostKeyAlgorithm.Certificate;
            }
        }

        /// <summary>
        /// Clearing is blocked on a read-only collection, just like Add and Remove.
        /// </summary>
        public void Clear() {
            if (readOnly) throw new InvalidOperationException(ca.cp(2434));
            keys.Clear();
        }

        /// <summary>
        /// ContainsValue scans every stored value instead of looking up by algorithm as Remove
        /// does.
        /// </summary>
        public bool Contains(kzvzk item) {
            return item == null ? throw new ArgumentNullException(ca.cp(2652)) : keys.ContainsValue(item);
        }

        /// <summary>
        /// Keys are copied in the dictionary's enumeration order, not in the order they were added.
        /// </summary>
        void ICollection<kzvzk>.CopyTo(kzvzk[] array, int arrayIndex) {
            keys.Values.CopyTo(array, arrayIndex);
        }

        public int Count { get { return keys.Count; } }

        public bool IsReadOnly { get { return readOnly; } internal set { readOnly = value; } }

        public IEnumerator<kzvzk> GetEnumerator() {
            return keys.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns true as soon as one stored key has a certificate; an empty collection gives
        /// false.
        /// </summary>
        internal bool HasCertificates() {
            foreach (kzvzk key in keys.Values) {
                if (key.muybs != null) return true;
            }
            return false;
        }
    }
}
