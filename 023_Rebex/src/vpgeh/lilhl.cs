/*
 * Abstract base whose obhgz override simply returns whatever each subclass supplies through emyce.
 */
namespace vpgeh
{
	internal abstract class lilhl : stoht
	{
		public override pxrcj obhgz()
		{
			return emyce;
		}

		public abstract pxrcj emyce { get; }

		public lilhl(oevzi owner, ertdy options)
			: base(owner, options)
		{
		}
	}
}
