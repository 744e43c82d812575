/*
 * Drives a handshake through ProcessAsync, can Abort it, and exposes its reader and counter.
 */
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	internal interface IHandshakeProcessor : yihuh
	{
		dwycm Reader { get; }

		kxyew<int> Counter { get; }

		Task ProcessAsync();

		void Abort();

		IHandshakeInfo GetHandshakeInfo();
	}
}
