/*
 * Callback that receives an item together with its count of processed bytes.
 */
namespace ZipInternals
{
    internal interface IItemProgress<T0>
    {
        void OnProgress(T0 item, long bytesProcessed);
    }
}
