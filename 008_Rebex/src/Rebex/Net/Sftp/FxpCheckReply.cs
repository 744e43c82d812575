using System;
using System.Text;

namespace Rebex.Net.Sftp
{
	/// <summary>
	/// Holds name and data for generic SFTP message.
	/// </summary>
	internal class FxpCheckReply : FxpMessage
	{
		private uint m_id;
		private string m_extendedReplyType;
		private byte[] m_data;

		/// <summary>
		/// Gets or sets message id.
		/// </summary>
		public uint Id
		{
			get { return m_id; }
			private set { m_id = value; }
		}

		/// <summary>
		/// Gets extended message name.
		/// </summary>
		public string ExtendedReplyType
		{
			get { return m_extendedReplyType; }
			private set { m_extendedReplyType = value; }
		}

		/// <summary>
		/// Gets extended message data.
		/// </summary>
		public byte[] Data
		{
			get { return m_data; }
			private set { m_data = value; }
		}

		/// <summary>
		/// Creates an instance of <see cref="FxpCheckReply"/> from raw data.
		/// </summary>
		/// <param name="buffer">Buffer with data.</param>
		/// <param name="offset">An offset within the buffer where the extended message data starts.</param>
		/// <param name="count">Size of the extended message (in bytes).</param>
		/// <param name="encoding">Encoding to use for decoding strings.</param>
		/// <exception cref="System.InvalidOperationException">
		/// Message data is invalid.
		/// </exception>
		public FxpCheckReply(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// The reader only sees the count bytes starting at offset, so Remaining below is
			// measured within that slice.
			FxpReader reader = new FxpReader(buffer, offset, count, encoding);
			MessageType type = (MessageType)reader.ReadByte();
			if (type != MessageType.FX_EXTENDED_REPLY)
				throw new InvalidOperationException("Invalid message.");
			Id = reader.ReadUInt32();

			ExtendedReplyType = reader.ReadString();
			// Everything after the name is kept as raw bytes; decoding them is left to the caller.
			Data = reader.ReadBytes(reader.Remaining);
		}

		/// <summary>
		/// Returns string representation of the message.
		/// </summary>
		public override string ToString()
		{
				return string.Concat("SSH_FXP_EXTENDED_REPLY (", Id.ToString(), ", '", ExtendedReplyType, "')");
		}
	}
}
