/*
 * Decodes a record block into an fkoqn of mkuev using a decryptor and sequence number;
 * DecodeVersioned also takes a ProtocolVersion.
 */
namespace ccwsx
{
	using Rebex.Net;
	using System.Net.Sockets;

	internal interface IRecordDecoder
	{
		fkoqn<mkuev> Decode(pspdw<byte> block, RecordContentType contentType, lntdj<umecg> decryptor, deqte sequenceNumber);
		fkoqn<mkuev> DecodeVersioned(pspdw<byte> block, RecordContentType contentType, ProtocolVersion protocol, lntdj<umecg> decryptor, deqte sequenceNumber);
	}
}
