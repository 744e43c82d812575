/*
 * Base for building servers: subclasses create them asynchronously, CreateServer wraps a
 * connection in a new abbyn, and AttachHandlers passes the file server and five auxiliary members
 * to a peer context.
 */
using System.Threading.Tasks;

namespace dorvifen.pipeline.server
{
	public abstract class ServerFactory
	{
		public abstract Task<abbyn[]> CreateServersAsync();
		public abbyn CreateServer(piscx connection) => new abbyn { slade = connection };

		protected void AttachHandlers(atuyc auxiliary, lyekb fileServer, abbyn peerContext)
		{
			var disposable = fileServer.ctool(peerContext);
			peerContext.rssho(auxiliary.nhiro);
			peerContext.dacdo(auxiliary.vbkcn);
			peerContext.jmmci(auxiliary.igosn);
			peerContext.pnypb(auxiliary.kqmyk);
			peerContext.jwtdl(auxiliary.tttqh);
			peerContext.nrqhl.apgxa = mncul.Enabled;
		}
	}
}
