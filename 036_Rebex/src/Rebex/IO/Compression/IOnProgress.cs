/*
 * Reports a running byte count for an operation described by args.
 */
namespace Rebex.IO.Compression
{
	internal interface IOnProgress<T>
	{
		void OnProgressUpdateBytesProcessed(T args, long bytesProcessed);
	}
}
