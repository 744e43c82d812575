/*
 * Named single-bit option values that can be combined with bitwise OR.
 */
namespace Rebex.Common.Internal 
{
    internal enum OptionFlags
    {
        Flag1 = 1,
        Flag2 = 2,
        Flag3 = 4,
        Flag4 = 8,
        Flag5 = 16,
        Flag6 = 32,
        Flag7 = 64,
        Flag8 = 128,
        Flag9 = 256,
        Flag10 = 512,
        Flag11 = 1024,
        Flag12 = 2048,
        Flag13 = 4096,
        Flag14 = 8192,
        Flag15 = 16384,
        Flag16 = 32768,
        Flag17 = 65536,
        Flag18 = 131072,
        /// <summary>
        /// Group values are fixed masks for testing several bits at once.
        /// </summary>
        GroupA = 15728816,
        GroupB = 251658296,
        /// <summary>
        /// All equals int.MaxValue, so every bit of a non-negative int is set.
        /// </summary>
        All = 2147483647
    }
}
