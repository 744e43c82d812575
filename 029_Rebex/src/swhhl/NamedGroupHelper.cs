/*
 * Maps TLS named groups to the parameters used for key generation. Elliptic-curve groups map to
 * ECDH with a curve name, and finite-field groups map to DH with a key size in bits. The helper
 * also converts a named group to the noaay ffdhe enum and filters group lists by a flag bit. The
 * table is built once in the static constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace swhhl
{
    [nrxir]
    internal static class NamedGroupHelper
    {
        
        public const string UnsupportedNamedGroupMessage = "Named group is not supported ('{0}').";

        
        static NamedGroupHelper()
        {
            // The table has seven curve entries and five ffdhe entries. A group missing here makes
            // GetGroupParameters throw, so adding a group needs an entry. nspoh.yiaig maps to
            // "curve25519".
            groupParameters = new Dictionary<nspoh, ogbza>
            {
                {nspoh.secp256r1, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("secp256r1"))},
                {nspoh.secp384r1, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("secp384r1"))},
                {nspoh.secp521r1, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("secp521r1"))},
                {nspoh.brainpoolP256r1, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("brainpoolp256r1"))},
                {nspoh.brainpoolP384r1, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("brainpoolp384r1"))},
                {nspoh.brainpoolP512r1, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("brainpoolp512r1"))},
                {nspoh.yiaig, new ogbza(AsymmetricKeyAlgorithmId.ECDH, new bpuxc("curve25519"))},
                {nspoh.ffdhe2048, new ogbza(AsymmetricKeyAlgorithmId.DH, new KeySize(2048))},
                {nspoh.ffdhe3072, new ogbza(AsymmetricKeyAlgorithmId.DH, new KeySize(3072))},
                {nspoh.ffdhe4096, new ogbza(AsymmetricKeyAlgorithmId.DH, new KeySize(4096))},
                {nspoh.ffdhe6144, new ogbza(AsymmetricKeyAlgorithmId.DH, new KeySize(6144))},
                {nspoh.ffdhe8192, new ogbza(AsymmetricKeyAlgorithmId.DH, new KeySize(8192))},
            };
        }
        
        [nrxir]
        public static noaay ToFfdheGroup(nspoh namedGroup)
        {
            // The cast keeps the numeric value, so it depends on nspoh and noaay sharing values
            // for the ffdhe members. Anything outside ffdhe2048 to ffdhe8192 in noaay order
            // becomes noaay.none.
            noaay result = (noaay)namedGroup;
            if (result < noaay.ffdhe2048 || result > noaay.ffdhe8192)
                result = noaay.none;
            return result;
        }

        
        [nrxir]
        public static ogbza GetGroupParameters(nspoh namedGroup)
        {
            ogbza result;
            if (groupParameters.TryGetValue(namedGroup, out result))
                return result;

            // The group is formatted through sjrbc.cqzfs into UnsupportedNamedGroupMessage.
            throw new NotSupportedException(uaoox.srcms(UnsupportedNamedGroupMessage, sjrbc.cqzfs(namedGroup)));
        }

        [nrxir]
        public static IEnumerable<nspoh> FilterSupported(IEnumerable<nspoh> namedGroups)
        {
            if (namedGroups == null) { throw new ArgumentNullException("namedGroups"); }

            // Groups are kept only when their value shares no bit with nspoh.bhfmv.
            return yzjwh.vbqbg(namedGroups, p => (p & nspoh.bhfmv) == 0);
        }

        
        private static readonly Dictionary<nspoh, ogbza> groupParameters;
    }
}
