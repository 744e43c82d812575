/*
 * Internal enumeration of three int-backed values, A to C, numbered zero to two.
 */
namespace Rebex
{
    internal enum LJB : int
    {
        A = 0,
        B = 1,
        C = 2,
    }
}
