/*
 * Seek origin Begin, Current or End, numbered the same as System.IO.SeekOrigin.
 */
namespace tvxml
{
    internal enum SeekPosition
    {
        Begin = 0,
        Current = 1,
        End = 2,
    }
}
