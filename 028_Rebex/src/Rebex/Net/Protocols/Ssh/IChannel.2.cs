/*
 * A channel as a handler sees it: Write returns how many bytes it accepted, either plain or typed,
 * and the channel can send EOF and an exit status.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal interface IChannel
	{
		bool EofSent { get; }

		int LocalChannel { get; }

		int Write(byte[] buffer, int offset, int count);

		int Write(int dataType, byte[] buffer, int offset, int count);

		void WakeUp();

		void SendExitStatus(int? exitStatus);

		void SendEof();

		string RemoteEndPointString { get; }
	}
}
