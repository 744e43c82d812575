/*
 * Defines the base for extended requests that decode their own replies, and the version-5
 * file-check request built on it. Each subclass writes an SSH_FXP_EXTENDED packet. Its
 * ConvertReply turns the reply bytes into the matching message object, and ReplyType names that
 * object's type.
 */
using System;
using System.Text;

namespace Rebex.Net.Sftp
{
		internal abstract class FxpCheckRequest : FxpMessage
		{
				/// <summary>
				/// Type of the object ConvertReply builds; in the subclasses shown, null goes with
				/// requests whose reply is parsed as a status message.
				/// </summary>
				public abstract Type ReplyType { get; }
				public abstract FxpMessage ConvertReply(byte[] buffer, int offset, int count, Encoding encoding);
		}
	internal class FxpCheckRequestV5 : FxpCheckRequest
	{
			private const string fileName = "check-file-name";
			private const string handle = "check-file-handle";
			private uint id;
			private FxpOrHandle target;
			private string hashAlgList;
			private long offset;
			private long length;
			private uint blockSize;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_EXTENDED);
				WriteUInt32(writer, id);
				WriteString(writer, ExtName);
				// This branch must agree with ExtName: a handle target is written as raw handle
				// bytes under "check-file-handle", and a name target as a string under
				// "check-file-name".
				if (target.IsHandle)
					WriteBytes(writer, target.Handle.Handle, false);
				else
					WriteString(writer, target.Name);
				// After the target come the hash algorithm list, a 64-bit offset, a 64-bit length
				// and a 32-bit block size. The receiver reads these fields by position, so
				// reordering them breaks the request.
				WriteString(writer, hashAlgList);
				WriteInt64(writer, offset);
				WriteInt64(writer, length);
				WriteUInt32(writer, blockSize);
		}

				public FxpCheckRequestV5(uint requestId, FxpOrHandle fh, string hashAlgList, long offset, long length, int blockSize)
		{
				this.id = requestId;
				this.target = fh;
				this.hashAlgList = hashAlgList;
				this.offset = offset;
				this.length = length;
				this.blockSize = (uint)blockSize;
		}

		private string ExtName
		{
			get { return target.IsHandle ? handle : fileName; }
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_EXTENDED (", id.ToString(), ", '", ExtName, "', '", target.ToString(), "', '",
					hashAlgList, "', '", offset.ToString(), "', '", length.ToString(), "', '", blockSize.ToString(), "')");
		}

		public override Type ReplyType
		{
			get { return typeof(FxpCheckReply); }
		}

		/// <summary>
		/// FxpCheckReply throws InvalidOperationException unless the packet's type byte is
		/// SSH_FXP_EXTENDED_REPLY.
		/// </summary>
		public override FxpMessage ConvertReply(byte[] buffer, int offset, int count, Encoding encoding)
		{
			return new FxpCheckReply(buffer, offset, count, encoding);
		}
	}
}
