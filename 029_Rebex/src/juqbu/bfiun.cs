/*
 * Enum of three consecutive values, 0 to 2.
 */
namespace juqbu
{
    enum bfiun
    {
        mioqp = 0,
        stvmn = 1,
        rksyg = 2,
    }
}
