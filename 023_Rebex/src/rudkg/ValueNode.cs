/*
 * Nodes that yield an nsago through GetValue, passing parent and context to the base.
 */
namespace rudkg
{
	internal abstract class ValueNode : kcfxi
	{
		public abstract nsago GetValue();

		public ValueNode(uzhvy parent, puhrw context)
			: base(parent, context)
		{
		}
	}
}
