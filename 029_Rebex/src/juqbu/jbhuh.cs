/*
 * Enum of three consecutive values, 0 to 2.
 */
namespace juqbu
{
    enum jbhuh
    {
        secgm = 0,
        plvbq = 1,
        igxkt = 2,
    }
}
