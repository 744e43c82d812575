/*
 * Models outgoing SFTP reply bodies. Each packet holds its type, and its Write appends only the
 * body; the sender writes the length, type and request id first. The version packet writes the
 * version number, its name/value extension pairs, and an optional version 5 supported block. The
 * status packet writes a code, a message and an empty language tag, and the extended reply writes
 * a name followed by raw bytes.
 */
using System;

namespace Rebex.FileServer
{
	internal abstract class SftpPacket
	{
		private readonly SftpType type;

		public SftpPacket(SftpType type)
		{
			this.type = type;
		}

		/// <summary>
		/// Appends only the fields after the type and request id.
		/// </summary>
		public abstract void Write(FastReader dest);

		public SftpType Type
		{
			get { return type; }
		}
	}

	internal class SftpVersionPacket : SftpPacket
	{
		private readonly int version;
		private readonly string[] extensions;
		private readonly byte[] majorVersion5Extension;

		public override void Write(FastReader dest)
		{
			dest.AppendInt32(version);
			// A null entry is written as an empty string.
			foreach (string extension in extensions)
			{
				if (extension == null)
					dest.AppendString("");
				else
					dest.AppendString(extension);
			}

			// The supported block is written only for version 5, and only when data was given.
			if (version == 5 && majorVersion5Extension != null)
			{
				dest.AppendString("supported");
				dest.AppendByteString(majorVersion5Extension);
			}
		}

		/// <param name="version">SFTP version to be sent in SSH_FXP_VERSION packet.</param>
		/// <param name="extensions">An even extensions array of Name-Data. If Data is null then an empty string
		/// is added into the packet.</param>
		public SftpVersionPacket(int version, string[] extensions, byte[] majorVersion5Extension)
			: base(SftpType.Version)
		{
			this.version = version;

			// An odd count would leave a name without its value.
			if (extensions.Length % 2 != 0)
				throw new ArgumentException("Invalid extensions", "extensions");
			this.extensions = extensions;
			this.majorVersion5Extension = majorVersion5Extension;
		}

		/// <summary>
		/// Reads only the version number and leaves the extension list null.
		/// </summary>
		public SftpVersionPacket(FastReader reader)
			: base(SftpType.Version)
		{
			version = reader.ReadInt32();
		}

		public int MinorVersion
		{
			get { return version; }
		}
	}

	internal class SftpExtendedReplyPacket : SftpPacket
	{
		private readonly string extensionName;
		private readonly byte[] extensionData;

		public SftpExtendedReplyPacket(string extensionName, byte[] extensionData)
			: base(SftpType.ExtendedReply)
		{
			this.extensionName = extensionName;
			this.extensionData = extensionData;
		}

		public override void Write(FastReader dest)
		{
			dest.AppendString(extensionName);
			// The extension data is appended as raw bytes.
			dest.AppendBytes(extensionData);
		}
	}

	internal class SftpStatusPacket : SftpPacket
	{
		private readonly SftpStatusCode errorCode;
		private readonly string errorMessage;

		public override void Write(FastReader dest)
		{
			dest.AppendInt32((int)errorCode);
			dest.AppendString(errorMessage);
			// A zero-length language tag.
			dest.AppendInt32(0);
		}

		public SftpStatusPacket(SftpStatusCode errorCode, string errorMessage)
			: base(SftpType.Status)
		{
			this.errorCode = errorCode;
			this.errorMessage = errorMessage;
		}

		public SftpStatusCode ErrorCode
		{
			get { return errorCode; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
		}
	}
}
