/*
 * Builds one fixed descriptor from literal values, and each Create call returns a new instance.
 */
using nfmsr = przdo.yanmq;
using dmkzv = przdo.uotis;
using yviyh = przdo.gmpnf;

namespace basaq
{
    internal static class ProductInfo
    {
        public static nfmsr Create()
        {
            return new nfmsr((dmkzv)8, "FileTransfer", 9797, "8.0.9797", ".NET 7",
                (yviyh)1);
        }
    }
}
