/*
 * Transfer direction of none, upload or download; None is the zero default.
 */
namespace swhhl
{
    internal enum TransferDirection
    {
        None,
        Upload,
        Download
    }
}
