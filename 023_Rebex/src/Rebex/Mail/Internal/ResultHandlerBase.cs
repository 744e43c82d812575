/*
 * Extends HandlerBase with an abstract CreateResult, which subclasses implement to produce their
 * HandlerResult.
 */
namespace Rebex.Mail.Internal
{
	#region classes

	internal abstract class ResultHandlerBase : HandlerBase
	{
		public abstract HandlerResult CreateResult();

		public ResultHandlerBase(HandlerContext context, HandlerOptions options)
			: base(context, options)
		{

		}
	}

	#endregion

}
