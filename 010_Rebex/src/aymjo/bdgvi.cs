/*
 * Three-member enum with explicit values 0, 1 and 2.
 */
namespace aymjo
{
    internal enum bdgvi
    {
        drrwh = 0,
        spqmd = 1,
        dbcrj = 2,
    }
}
