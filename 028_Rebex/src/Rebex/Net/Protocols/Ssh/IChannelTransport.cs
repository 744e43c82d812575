/*
 * Transport side of a channel; Send may accept fewer bytes than offered, so ShellChannel loops
 * until all of them are sent.
 */
namespace Rebex.Net.Protocols.Ssh
{
	// Transport-layer interface for SSH channel or connection.
	internal interface IChannelTransport
	{
		bool IsHalfClosed { get; }

		int LocalWindowSize { get; }

		int RemoteWindowSize { get; }

		int Send(byte[] buffer, int offset, int count);

		void AdjustWindow();

		void Exit(int? exitStatus);

		void SendEof();

		string ClientInfo { get; }
	}
}
