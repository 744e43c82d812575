/*
 * Channel running a command; WaitForExitAsync yields an int once it exits.
 */
using System.Net.Sockets;
using System.Threading.Tasks;

using xaaom;

namespace xaaom
{
	internal interface IProcessChannel
	{
		Task<int> WaitForExitAsync();

		string Command { get; }
	}
}
