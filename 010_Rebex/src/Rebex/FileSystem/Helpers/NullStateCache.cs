/*
 * A shared IStateCache whose operations all do nothing. StateCachingDecorator uses it when its
 * source has no cache, so invalidation calls need no null checks.
 */
namespace Rebex.FileSystem.Helpers
{
	internal class NullStateCache : IStateCache
	{
		private static readonly NullStateCache instance = new NullStateCache();

		public static NullStateCache Instance
		{
			get
			{
				return instance;
			}
		}

		public void Invalidate()
		{
		}

		public void InvalidateChildren()
		{
		}

		public void Reset(IPathTableFactory factory)
		{
		}

		public void Clear()
		{
		}
	}
}
