/*
 * Public enum of five consecutive values, 0 through 4.
 */
namespace juqbu
{
    public enum hjkyq
    {
        zjvpe = 0,
        rlnbo = 1,
        kmdtg = 2,
        ypokx = 3,
        qbgxi = 4,
    }
}
