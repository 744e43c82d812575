/*
 * Resource attached to an sgqlc context and closed asynchronously, optionally forced.
 */
using System.Threading.Tasks;

namespace tjfzh
{
	internal interface IAsyncResource
	{
		void Attach(sgqlc context);
		Task CloseAsync(bool force);
	}
}
