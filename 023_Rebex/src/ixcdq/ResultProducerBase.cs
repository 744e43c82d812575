/*
 * Abstract tyvmi subclass whose derived types must implement CreateResult, returning a dysai;
 * constructor arguments pass unchanged to tyvmi.
 */
namespace ixcdq
{
	internal abstract class ResultProducerBase : tyvmi
	{
		public ResultProducerBase(xwxgf p0, mrghm p1) : base(p0, p1)
		{
		}

		public abstract dysai CreateResult();
	}
}
