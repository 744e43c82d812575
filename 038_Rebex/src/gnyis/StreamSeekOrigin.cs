/*
 * Seek origins matching System.IO.SeekOrigin values: Begin 0, Current 1, End 2.
 */
namespace gnyis
{
    internal enum StreamSeekOrigin
    {
        Begin = 0,

        Current = 1,

        End = 2,
    }
}
