/*
 * Maps named-group values to the group parameters the rest of the code uses, through a fixed table
 * built once in the static constructor. It also converts a group to a group type and filters out
 * flagged groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Security.Cryptography;

namespace idwzl
{
    /// <summary>
    /// Provides utility extension methods for the <see cref="T:Rebex.Security.Cryptography.NamedSecurityGroup" /> enumerable structure.
    /// </summary>
    internal static class qfgst
    {
        public const string tonhx = "Named group is not supported ('{0}').";
        /// <summary>
        /// Fixed at type initialization. The curve entries share one algorithm id and carry a curve
        /// name, while entries 256 to 260 share another id and carry a key size in bits.
        /// </summary>
        private static readonly Dictionary<nxfcx, ekrzq> groups;

        /// <summary>
        /// Holds IsUnflagged, assigned on the first cbywu call and reused after that.
        /// </summary>
        private static Func<nxfcx, bool> unflaggedPredicate;

        static qfgst()
        {
            Dictionary<nxfcx, ekrzq> dictionary = new Dictionary<nxfcx, ekrzq>();
            dictionary.Add((nxfcx)23, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("secp256r1")));
            dictionary.Add((nxfcx)24, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("secp384r1")));
            dictionary.Add((nxfcx)25, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("secp521r1")));
            dictionary.Add((nxfcx)31, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("brainpoolp256r1")));
            dictionary.Add((nxfcx)32, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("brainpoolp384r1")));
            dictionary.Add((nxfcx)33, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("brainpoolp512r1")));
            dictionary.Add((nxfcx)29, new ekrzq((AsymmetricKeyAlgorithmId)6, new foepf("curve25519")));
            dictionary.Add((nxfcx)256, new ekrzq((AsymmetricKeyAlgorithmId)3, new pcvxs(2048)));
            dictionary.Add((nxfcx)257, new ekrzq((AsymmetricKeyAlgorithmId)3, new pcvxs(3072)));
            dictionary.Add((nxfcx)258, new ekrzq((AsymmetricKeyAlgorithmId)3, new pcvxs(4096)));
            dictionary.Add((nxfcx)259, new ekrzq((AsymmetricKeyAlgorithmId)3, new pcvxs(6144)));
            dictionary.Add((nxfcx)260, new ekrzq((AsymmetricKeyAlgorithmId)3, new pcvxs(8192)));
            groups = dictionary;
        }
        /// <summary>
        /// Converts <see cref="T:Rebex.Security.Cryptography.NamedSecurityGroup" /> to <see cref="T:Rebex.Security.Cryptography.DiffieHellmanGroupType" />.
        /// </summary>
        /// <param name="namedGroup">The <see cref="T:Rebex.Security.Cryptography.NamedSecurityGroup" />.</param>
        /// <returns>Returns <see cref="T:Rebex.Security.Cryptography.DiffieHellmanGroupType" />.</returns>
        public static zeutj dbhtq(this nxfcx namedGroup)
        {
            // Values 256 to 260 pass through as the same number and anything else becomes 0. For
            // example 257 stays 257, while 23 becomes 0.
            zeutj groupType = (zeutj)namedGroup;
            if (groupType < (zeutj)256 || groupType > (zeutj)260)
            {
                groupType = (zeutj)0;
            }

            return groupType;
        }

        /// <summary>
        /// Converts <see cref="T:Rebex.Security.Cryptography.NamedSecurityGroup" /> to <see cref="T:Rebex.Security.Cryptography.DiffieHellmanGroup" />.
        /// </summary>
        /// <param name="namedGroup">The <see cref="T:Rebex.Security.Cryptography.NamedSecurityGroup" />.</param>
        /// <returns>Returns <see cref="T:Rebex.Security.Cryptography.DiffieHellmanGroup" />.</returns>
        public static ekrzq bjkqu(this nxfcx namedGroup)
        {
            // Only values in the table are accepted. Any other value throws NotSupportedException
            // with the group value formatted into the tonhx message.
            if (groups.TryGetValue(namedGroup, out var value))
            {
                return value;
            }

            string message = buqhy.hzwmp("Named group is not supported ('{0}').", bjusw.annng(namedGroup));
            throw new NotSupportedException(message);
        }

        public static IEnumerable<nxfcx> cbywu(this IEnumerable<nxfcx> namedGroups)
        {
            if (namedGroups == null)
            {
                throw new ArgumentNullException("namedGroups");
            }

            // The filter is lazy through Where, so the groups are checked only when the caller
            // enumerates the result.
            return namedGroups.Where(unflaggedPredicate ?? (unflaggedPredicate = IsUnflagged));
        }

        private static bool IsUnflagged(nxfcx namedGroup)
        {
            // A group passes only when none of the bits in the vrwzn flag are set.
            return (namedGroup & nxfcx.vrwzn) == 0;
        }
    }
}
