/*
 * Two directions: Forward, underlying value zero, and Backward, value one.
 */
namespace jidgw
{
    internal enum Direction
    {
        Forward,
        Backward
    }
}
