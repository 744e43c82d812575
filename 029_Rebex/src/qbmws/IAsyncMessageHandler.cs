/*
 * Declares an asynchronous contract for processing one message of type zuviz.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
namespace qbmws
{
	internal interface IAsyncMessageHandler
	{
		Task HandleAsync(zuviz message);
	}
}
