/*
 * Four-value enum numbered 0 to 3, so gfrjo is its default.
 */
namespace huxpi
{
    internal enum djwum
    {
        gfrjo = 0,
        uqeev = 1,
        bylkr = 2,
        qfhhu = 3,
    }
}
