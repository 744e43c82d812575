/*
 * How to open a file; the values start at 1, so zero names no mode.
 */
namespace tvxml
{
    internal enum FileOpenMode
    {
        CreateNew = 1,
        Create = 2,
        Open = 3,
        OpenOrCreate = 4,
        Truncate = 5,
    }
}
