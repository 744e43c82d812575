/*
 * Enum of three consecutive values, 0, 1 and 2.
 */
namespace juqbu
{
    enum alewa
    {
        opxan = 0,
        yqdcx = 1,
        bvpzq = 2,
    }
}
