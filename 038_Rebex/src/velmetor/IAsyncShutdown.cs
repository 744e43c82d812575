/*
 * Single asynchronous shutdown operation returning sqorl.
 */
using Rebex;

namespace velmetor
{
	internal interface IAsyncShutdown
	{
		sqorl ShutdownAsync();
	}
}
