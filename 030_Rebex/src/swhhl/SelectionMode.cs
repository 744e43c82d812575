/*
 * Selection style of none, stream or block; None is the zero default.
 */
namespace swhhl
{
    internal enum SelectionMode
    {
        None,
        Stream,
        Block
    }
}
