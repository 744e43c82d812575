/*
 * Access modes and path kinds; default zero means None or Relative.
 */
namespace lagni
{
    internal enum AccessMode : int
    {
        None = 0,
        Read = 1,
        Write = 2
    }

    internal enum PathKind : int
    {
        Relative = 0,
        Absolute = 1
    }
}
