/*
 * Asynchronous counterpart of ICloseable: Attach takes an orgmo context and CloseAsync returns a
 * Task.
 */
using System.Threading.Tasks;

namespace rpolm
{
	internal interface IAsyncCloseable
	{
		void Attach(orgmo context);
		Task CloseAsync(bool force);
	}
}
