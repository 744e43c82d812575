/*
 * Abstract fuvdj subtype whose sibfc override returns whatever each subclass supplies through
 * jiwum.
 */
#pragma warning disable

namespace vepfh
{
	internal abstract class kflih : fuvdj
	{
		public abstract xzbkr jiwum { get; }
		public kflih(qbhbz model, qrlnn formatting) : base(model, formatting)
		{
		}

		public override xzbkr sibfc()
		{
			return jiwum;
		}
	}
}
#pragma warning restore
