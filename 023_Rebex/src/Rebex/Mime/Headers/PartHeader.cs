/*
 * Defines an abstract header whose GetValue simply returns the Value that each subclass supplies.
 */
namespace Rebex.Mime.Headers
{
	internal abstract class PartHeader : HeaderBase
	{
		public abstract HeaderValue Value
		{
			get;
		}

		public PartHeader(HeaderName name, HeaderOptions options) : base(name, options)
		{
		}
		public override HeaderValue GetValue()
		{
			return Value;
		}
	}
}
