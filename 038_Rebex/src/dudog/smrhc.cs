/*
 * Holds one constant that names the ArcTwo symmetric key algorithm identifier.
 */
using Rebex.Security.Cryptography;

namespace dudog {

    internal static class smrhc {

        public const SymmetricKeyAlgorithmId hbpkk = SymmetricKeyAlgorithmId.ArcTwo;
    }
}
