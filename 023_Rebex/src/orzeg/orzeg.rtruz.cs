/*
 * Abstract node declaring Evaluate, which each concrete subclass implements to return an rqluq.
 */
namespace orzeg
{
	internal abstract class EvaluableNode : cuimf
	{
		public abstract rqluq Evaluate();

		public EvaluableNode(dkkzt p0, xdghi p1)
			: base(p0, p1)
		{
		}
	}
}
