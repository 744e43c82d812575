/*
 * Supplies a HashingAlgorithmId value by casting an integer, since C# enums accept undeclared
 * numbers.
 */
namespace swhhl {
    using System.Security.Cryptography;
    using Rebex.Security.Cryptography;

    internal static class ExtraHashingAlgorithms {
        public const Rebex.Security.Cryptography.HashingAlgorithmId Additional = (Rebex.Security.Cryptography.HashingAlgorithmId)9;
    }
}
