/*
 * Abstract result node whose GetResult override simply returns the value of its abstract Result
 * property.
 */
namespace velmetor
{
	internal abstract class PropertyResultNode : ResultNode
	{
		public PropertyResultNode(qbbeq p, cnosq o) : base(p, o)
		{
		}

		public override gjegt GetResult()
		{
			return Result;
		}

		public abstract gjegt Result { get; }
	}
}
