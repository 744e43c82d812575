/*
 * Subclasses supply Result, which the iodmd override returns unchanged on each call.
 */
namespace pwpwv
{
	using qjjcf;

	internal abstract class FixedResultBase : fyayd
	{
		public abstract rrjtx Result { get; }

		public FixedResultBase(zmdfq p0, xcvfu p1)
			: base(p0, p1)
		{
		}

		public override rrjtx iodmd()
		{
			// Reads the abstract getter every call.
			return Result;
		}
	}

}
