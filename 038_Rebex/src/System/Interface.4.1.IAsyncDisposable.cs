/*
 * Async dispose declared in the System namespace; DisposeAsync returns a plain Task.
 */
using System.Threading.Tasks;

namespace System
{
	internal interface IAsyncDisposable
	{
		Task DisposeAsync();
	}
}
