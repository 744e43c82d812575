/*
 * Create, read, update and delete kinds, with None as the zero default.
 */
namespace gejbz
{
    internal enum NodeOperation
    {
        None = 0,
        Create = 1,
        Read = 2,
        Update = 3,
        Delete = 4,
    }
}
