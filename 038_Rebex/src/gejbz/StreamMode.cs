/*
 * Read or write direction; Read is zero, so it is the default.
 */
namespace gejbz
{
    internal enum StreamMode
    {
        Read = 0,
        Write = 1,
    }
}
