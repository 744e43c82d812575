/*
 * Two amlje-wrapped sockets: one Rebex ISocket and one System.Net.Sockets.Socket.
 */
namespace ipksn
{
	internal interface eihuy
	{
		amlje<Rebex.Net.ISocket> gigzl { get; }
		amlje<System.Net.Sockets.Socket> zxvmk { get; }
	}
}
