/*
 * Implements eysdj by returning whatever Result each concrete subclass supplies.
 */
namespace ictql
{
	internal abstract class FixedResultBase : ihoqv
	{
		public abstract xfetk Result { get; }

		public FixedResultBase(psftl parent, dkajx state)
			: base(parent, state)
		{
		}

		public override xfetk eysdj()
		{
			// Result is read on each call; nothing here caches it.
			return Result;
		}
	}
}
