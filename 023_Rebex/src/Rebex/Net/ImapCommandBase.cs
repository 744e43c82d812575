/*
 * Abstract base that forwards its constructor arguments unchanged to the parent; each concrete
 * subclass must implement GetResult.
 */
namespace Rebex.Net
{
	internal abstract class ImapCommandBase : necfq
	{
		// constructor
		public ImapCommandBase(obdqr context, fzzmg options)
			: base(context, options)
		{
		}

		public abstract kknsz GetResult();
	}
}
