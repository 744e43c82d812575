/*
 * Binds the blocking LRU cache to entry type T, so each new entry is loaded as T.
 */
namespace Rebex.Security.Certificates
{
	internal class BlockingLruImpl<T> : BlockingLruCache
		where T : IBlockingLruCachable
	{
		public BlockingLruImpl(CachePolicy policy, int timeout = 200)
			: base(policy, timeout)
		{
		}

		internal override BlockingLruCache.UnderlyingResult CreateEntry(CommonArrayHolder<byte> value)
		{
			// Passes this cache's policy and timeout along, so loaded entries use the same
			// settings.
			return BlockingLruCache.LoadEntry<T>(value, policy, timeout);
		}
	}
}
