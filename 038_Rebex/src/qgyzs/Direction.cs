/*
 * Public enum of integer codes 0–6 and 8–10. A cast of 7 gives a value that no member names.
 */
namespace qgyzs
{
    public enum Direction
    {
        Value0 = 0,
        Value1 = 1,
        Value2 = 2,
        Value3 = 3,
        Value4 = 4,
        Value5 = 5,
        Value6 = 6,
        Value8 = 8,
        Value9 = 9,
        Value10 = 10
    }
}
