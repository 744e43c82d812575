/*
 * Flag0 to Flag12 are the single bits 1 to 4096, while GroupMaskA, GroupMaskB and All are
 * multi-bit masks.
 */
namespace sprjw
{
    internal enum OptionFlags : int
    {
        Flag0 = 1,
        Flag1 = 2,
        Flag2 = 4,
        Flag3 = 8,
        Flag4 = 16,
        Flag5 = 32,
        Flag6 = 64,
        Flag7 = 128,
        Flag8 = 256,
        Flag9 = 512,
        Flag10 = 1024,
        Flag11 = 2048,
        Flag12 = 4096,
        GroupMaskA = 0xf000b0,
        GroupMaskB = 0xf000038,
        All = 0x7fffffff
    }
}
