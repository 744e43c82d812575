/*
 * Abstract node that evaluates by returning its subclass-supplied Result, with no computation.
 */
namespace orzeg
{
	internal abstract class ConstantNode : EvaluableNode
	{
		public abstract rqluq Result
		{
			get;
		}

		public override rqluq Evaluate()
		{
			return Result;
		}

		public ConstantNode(dkkzt p0, xdghi p1)
			: base(p0, p1)
		{
		}
	}
}
