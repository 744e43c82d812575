/*
 * Callback that receives an item together with a byte count for progress reporting.
 */
namespace Rebex.IO.Compression
{
    internal interface IProgressHandler<T0>
    {
        void Report(T0 item, long bytes);
    }
}
