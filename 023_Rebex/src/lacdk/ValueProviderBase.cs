/*
 * Declares abstract GetValue and passes owner and context unchanged to the wvekl base constructor.
 */
namespace lacdk
{
	internal abstract class ValueProviderBase : wvekl
	{
		public abstract odpyg GetValue();

		public ValueProviderBase(gmdgq owner, zonpb context) : base(owner, context)
		{
		}
	}
}
