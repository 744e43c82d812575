/*
 * Transfer direction; None is zero, so an unset field reads as None.
 */
namespace ZipInternals
{
    internal enum TransferMode
    {
        None = 0,

        Read = 1,

        Write = 2
    }
}
