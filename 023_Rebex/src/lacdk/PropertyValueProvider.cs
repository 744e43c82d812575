/*
 * Abstract provider whose GetValue returns the Value property, which every concrete subclass must
 * supply.
 */
namespace lacdk
{
	internal abstract class PropertyValueProvider : ValueProviderBase
	{
		public abstract odpyg Value { get; }

		public PropertyValueProvider(gmdgq owner, zonpb context) : base(owner, context)
		{
		}

		public override odpyg GetValue()
		{
			return this.Value;
		}
	}
}
