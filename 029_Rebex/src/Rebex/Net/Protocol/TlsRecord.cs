/*
 * Abstract base for TLS record bodies. Subclasses report Length and Serialize into a
 * caller-supplied buffer. GetBytes allocates exactly Length bytes and serializes into them from
 * offset zero.
 */
using TlsContentType = global::Rebex.Networking.Internal.TlsContentType;
namespace Rebex.Net.Protocol
{
	internal abstract class TlsRecord
	{
		private TlsContentType _contentType;

		public abstract int Length { get; }

		public abstract void Serialize(byte[] array, int offset);

		public TlsContentType ContentType => _contentType;

		public byte[] GetBytes()
		{
			byte[] data = new byte[Length];
			Serialize(data, 0);
			return data;
		}

		public TlsRecord(TlsContentType contentType)
		{
			_contentType = contentType;
		}
	}
}
