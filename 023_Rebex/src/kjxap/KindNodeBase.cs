/*
 * Abstract hleks node whose subclasses report an eoeqt kind through GetKind.
 */
namespace kjxap
{
	internal abstract class KindNodeBase : hleks
	{
		public abstract eoeqt GetKind();

		public KindNodeBase(waufn owner, vckjz context) : base(owner, context)
		{
		}
	}
}
