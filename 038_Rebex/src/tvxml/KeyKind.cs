/*
 * Whether a key is public, private, or Unknown, which is the zero default.
 */
namespace tvxml
{
    internal enum KeyKind
    {
        Unknown = 0,
        Public = 1,
        Private = 2,
    }
}
