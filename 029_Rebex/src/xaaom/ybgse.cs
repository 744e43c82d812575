/*
 * Byte enum with 0, 1, 2 and 255, the largest value a byte holds.
 */
namespace xaaom
{
    internal enum ybgse : byte
    {
        dfvag = 0,
        trrlv = 1,
        prppn = 2,
        aatsz = 255
    }
}
