/*
 * Enum with two values, 0 and 1.
 */
namespace juqbu
{
    enum ertyz
    {
        mgezz = 0,
        xfvdr = 1,
    }
}
