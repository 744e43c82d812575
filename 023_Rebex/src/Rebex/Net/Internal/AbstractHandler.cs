/*
 * Abstract handler whose subclasses supply CreateResult; the constructor just forwards context and
 * options to HandlerBase.
 */
namespace Rebex.Net.Internal
{
	internal abstract class AbstractHandler : HandlerBase
	{
		public abstract HandlerResult CreateResult();

		public AbstractHandler(HandlerContext context, HandlerOptions options) : base(context, options)
		{
		}
	}
}
