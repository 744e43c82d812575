/*
 * Application side of an SSH channel; ShellChannel needs Initialize before Start, and creates a
 * terminal only if SetTerminal was called before Initialize.
 */
namespace Rebex.Net.Protocols.Ssh
{
	// Application-layer interface for SSH channel.
	internal interface IChannelApplication
	{
		string ChannelType { get; }

		int ReceiveWindowSize { get; }

		void SetTerminal(string terminalType, int columns, int rows);

		void Initialize(IChannelTransport channel, string command);

		void Start();

		void Receive(byte[] buffer, int offset, int count);

		void EndOfInput();

		void Close();
	}
}
