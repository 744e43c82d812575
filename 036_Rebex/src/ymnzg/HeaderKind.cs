/*
 * Marks whether a local or central entry header is meant, or None for neither.
 */
namespace ymnzg
{
    internal enum HeaderKind : int
    {
        None = 0,
        Local = 1,
        Central = 2,
    }
}
