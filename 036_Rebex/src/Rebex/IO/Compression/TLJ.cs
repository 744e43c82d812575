/*
 * Generic callback that receives a node of type T together with a 64-bit value.
 */
namespace Rebex.IO.Compression
{
	internal interface TLJ<T>
	{
		void KV(T node, long value);
	}
}
