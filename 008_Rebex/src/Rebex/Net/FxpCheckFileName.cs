using Rebex.IO;
using System.Text;
using Rebex;

namespace Rebex.Net
{
	/// <summary>
	/// Represents the an extended SSH_FXP_EXTENDED ("check-file-name") packet.
	/// </summary>
	internal class FxpCheckFileName : FxpExtendedRequest
	{
		public const string ExtendedRequestName = "check-file-name";

		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		private string _name;
		private string _hashAlgList;
		private long _offset;
		private long _length;
		private int _blockSize;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			// Field order is fixed by the wire format: type byte, request id, the extension name,
			// then path, algorithm list, offset, length and block size.
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_EXTENDED);
			Packet.Write(output, _requestId);
			Packet.Write(output, ExtendedRequestName);
			Packet.Write(output, _name);
			Packet.Write(output, _hashAlgList);
			Packet.Write(output, _offset);
			Packet.Write(output, _length);
			// The block size is held as an int and goes out as a 32-bit value, as the wire format
			// defines it.
			Packet.Write(output, (uint)_blockSize);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpCheckFileName(uint requestId, string name, string hashAlgList, long offset, long length, int blockSize)
		{
			_requestId = requestId;
			_name = name;
			_hashAlgList = hashAlgList;
			_offset = offset;
			_length = length;
			_blockSize = blockSize;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')", _requestId, ExtendedRequestName, _name, _hashAlgList, _offset, _length, _blockSize);
		}

		/// <summary>
		/// Process the received SSH_FXP_EXTENDED_REPLY packet.
		/// </summary>
		public override Packet ParseReply(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// The reply is parsed by the request object, so the caller needs no separate table for
			// extended reply types.
			return new FxpCheckFileNameReply(buffer, offset, count, encoding);
		}
	}
}
