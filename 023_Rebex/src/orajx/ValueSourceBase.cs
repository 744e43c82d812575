/*
 * Derived classes supply the result through the abstract Value property, which sqxax returns
 * directly.
 */
namespace orajx
{
	internal abstract class ValueSourceBase : wefgg
	{
		public abstract dmfjo Value { get; }

		public ValueSourceBase(mitly parent, sokyo settings)
			: base(parent,settings)
		{
		}

		public override dmfjo sqxax()
		{
			return Value;
		}
	}
}
