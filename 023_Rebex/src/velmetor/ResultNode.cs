/*
 * Abstract base node that requires each subclass to supply a result through GetResult.
 */
namespace velmetor
{
	internal abstract class ResultNode : fhhkx
	{
		public ResultNode(qbbeq p, cnosq o) : base(p, o)
		{
		}

		public abstract gjegt GetResult();
	}
}
