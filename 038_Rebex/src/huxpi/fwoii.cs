/*
 * Names HashingAlgorithmId.HssL as a compile-time constant, so it can be used in case labels and
 * attribute arguments.
 */
using Rebex.Security.Cryptography;

namespace huxpi
{
    internal static class fwoii
    {
        public const HashingAlgorithmId kfhrz = HashingAlgorithmId.HssL;
    }
}
