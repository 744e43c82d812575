/*
 * ChangeCipherSpec record whose body is always the single byte 1, written at the given offset; it
 * carries no other state.
 */
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
namespace Rebex.Net.Protocol
{
	internal class TlsChangeCipherSpecRecord : TlsRecord
	{
		public override int Length => 1;

		public override void Serialize(byte[] array, int offset) => array[offset] = 1;

		public TlsChangeCipherSpecRecord() : base(TlsContentType.ChangeCipherSpec)
		{
		}
	}
}
