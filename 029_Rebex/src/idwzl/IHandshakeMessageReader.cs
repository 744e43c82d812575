/*
 * Parses handshake message bytes into a result; one overload also sets the TLS protocol version
 * used for the parse.
 */
namespace idwzl
{
	internal interface IHandshakeMessageReader
	{

		pkmnu<abpgn> ReadMessage(supgy<byte> data, gyxol context, kfstl<iwbxz> session, ITimestampSource clock);
		pkmnu<abpgn> ReadMessage(supgy<byte> data, gyxol context, TlsProtocolVersion version, kfstl<iwbxz> session, ITimestampSource clock);
	}
}
