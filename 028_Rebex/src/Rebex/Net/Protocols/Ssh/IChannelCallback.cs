/*
 * Handler for one SSH channel, told about terminal setup, start, run, incoming data, EOF and
 * close; InputWindow reports how much input it can buffer.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal interface IChannelCallback
	{
		string Name { get; }

		int InputWindow { get; }

		void SetTerminal(string terminalType, int columns, int rows);

		void Start(IChannel channel, string command);

		void Run();

		void OnDataReceived(byte[] buffer, int offset, int count);

		void OnEof();

		void OnClose();
	}
}
