/*
 * Lets subclasses fix their eoeqt kind as a property, which GetKind simply returns.
 */
namespace kjxap
{
	internal abstract class FixedKindNode : KindNodeBase
	{
		public abstract eoeqt Kind { get; }

		public FixedKindNode(waufn owner, vckjz context) : base(owner, context)
		{
		}

		public override eoeqt GetKind()
		{
			return this.Kind;
		}
	}
}
