/*
 * Read or write, numbered 1 and 2, so zero has no name.
 */
namespace tvxml
{
    internal enum OperationKind
    {
        Read = 1,
        Write = 2,
    }
}
