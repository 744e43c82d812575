using Rebex.Net.Tls13.HandshakeProtocol.Messages;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	/// <summary>
	/// Writes a handshake message, header included, in its wire form.
	/// </summary>
	internal interface IHandshakeMessageSerializer
	{
		ArrayView<byte> Serialize(HandshakeMessageBase message);
	}
}
