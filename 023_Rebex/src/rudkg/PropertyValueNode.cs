/*
 * Subclasses supply only the Value getter, and GetValue returns whatever that getter yields.
 */
namespace rudkg
{
	internal abstract class PropertyValueNode : ValueNode
	{
		public abstract nsago Value
		{
			get;
		}

		public PropertyValueNode(uzhvy parent, puhrw context)
			: base(parent, context)
		{
		}

		public override nsago GetValue()
		{
			return this.Value;
		}
	}
}
