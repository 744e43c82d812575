using System;

namespace euvou
{
	/// <summary>
	/// Base TLS message class.
	/// </summary>
	[Serializable]
	internal abstract class TlsMessage
	{
		/// <summary>
		/// Fixed at construction, since the record layer reads it to frame every message of this
		/// type.
		/// </summary>
		private readonly yjjnq contentType;

		/// <summary>
		/// Raw length of message in bytes, used to allocate byte array for actual serialization.
		/// </summary>
		/// <returns>Length of message in bytes.</returns>
		public abstract int Length { get; }

		/// <summary>
		/// Serializes TLS message.
		/// </summary>
		/// <param name="buffer">Buffer for serialization.</param>
		/// <param name="offset">Offset for serialization start.</param>
		public abstract void Write(byte[] buffer, int offset);

		/// <summary>
		/// Gets TLS content type of message.
		/// </summary>
		/// <returns>TLS content type of message.</returns>
		public yjjnq ContentType
		{
			get { return contentType; }
		}

		/// <summary>
		/// Serializes TLS message.
		/// </summary>
		/// <returns>Serialized message.</returns>
		public byte[] ToArray()
		{
			// Length must cover every byte Write fills, because the array is sized from it before
			// Write runs.
			byte[] ret = new byte[Length];
			Write(ret, 0);
			return ret;
		}

		/// <summary>
		/// Ctor with TLS content type
		/// </summary>
		/// <param name="contentType">Content type.</param>
		public TlsMessage(yjjnq contentType)
		{
			this.contentType = contentType;
		}
	}
}
