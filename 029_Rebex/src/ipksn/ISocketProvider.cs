/*
 * Exposes a Rebex ISocket together with a boolean IsAlive query.
 */
namespace ipksn
{
	internal interface ISocketProvider
	{
		bool IsAlive();
		Rebex.Net.ISocket Socket { get; }
	}
}
