using System;
using System.Text;

namespace Rebex.Net.Sftp
{
	/// <summary>
	/// Holds name and data for generic SFTP message.
	/// </summary>
	internal class FxpStatVfsReply : FxpFileSystemInfoReply
	{
		private const int ST_RDONLY = 0x01;
		private const int ST_NOSUID = 0x02;

		/// <summary>
		/// Fields are read in wire order, so the reading order in the constructor must not change.
		/// </summary>
		uint idx;
		ulong f_bsize;
		ulong f_frsize;
		ulong f_blocks;
		ulong f_bfree;
		ulong f_bavail;
		ulong f_files;
		ulong f_ffree;
		ulong f_favail;
		ulong f_fsid;
		ulong f_flag;
		ulong f_namemax;

		/// <summary>
		/// Creates an instance of <see cref="FxpStatVfsReply"/> from raw data.
		/// </summary>
		/// <param name="buffer">Buffer with data.</param>
		/// <param name="offset">An offset within the buffer where the extended message data starts.</param>
		/// <param name="count">Size of the extended message (in bytes).</param>
		/// <param name="encoding">Encoding to use for decoding strings.</param>
		/// <exception cref="System.InvalidOperationException">
		/// Message data is invalid.
		/// </exception>
		public FxpStatVfsReply(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// Every field is a fixed 64-bit integer, so the reply must be at least 4 + 11*8 = 92
			// bytes after the type byte.
			FxpReader reader = new FxpReader(buffer, offset, count, encoding);
			MessageType type = (MessageType)reader.ReadByte();
			if (type != MessageType.FX_EXTENDED_REPLY)
				throw new InvalidOperationException("Invalid message.");
			idx = reader.ReadUInt32();
			f_bsize = reader.ReadUInt64();
			f_frsize = reader.ReadUInt64();
			f_blocks = reader.ReadUInt64();
			f_bfree = reader.ReadUInt64();
			f_bavail = reader.ReadUInt64();
			f_files = reader.ReadUInt64();
			f_ffree = reader.ReadUInt64();
			f_favail = reader.ReadUInt64();
			f_fsid = reader.ReadUInt64();
			f_flag = reader.ReadUInt64();
			f_namemax = reader.ReadUInt64();
		}

		public override SftpFileSystemInfo ConvertToInfo()
		{
			// Values above long.MaxValue cannot be represented here and become null instead of
			// wrapping negative.
			long? totalBlocks = f_blocks > long.MaxValue ? null : (long?)f_blocks;
			// The fragment size must fit in an int; for example 4096 gives 4096L, while 2^31 gives
			// null.
			int? fragmentSize = f_frsize > int.MaxValue ? null : (int?)(int)f_frsize;
			long? fragmentSize64 = fragmentSize == null ? null : (long?)fragmentSize;
			long? freeBlocks = f_bfree > long.MaxValue ? null : (long?)f_bfree;
			long? availableBlocks = f_bavail > long.MaxValue ? null : (long?)f_bavail;
			long? fileSystemId = f_fsid > long.MaxValue ? null : (long?)f_fsid;
			// Only the read-only bit is used; the other flags are ignored.
			bool isReadOnly = (f_flag & ST_RDONLY) != 0;
			return new SftpFileSystemInfo(totalBlocks, fragmentSize64, freeBlocks, availableBlocks, fileSystemId, isReadOnly);
		}

		public override string ToString()
		{
			return string.Concat(
				"SSH_FXP_EXTENDED_REPLY (", idx.ToString(), ", ",
				f_bsize.ToString(), ", ",
				f_frsize.ToString(), ", ",
				f_blocks.ToString(), ", ",
				f_bfree.ToString(), ", ",
				f_bavail.ToString(), ", ",
				f_files.ToString(), ", ",
				f_ffree.ToString(), ", ",
				f_favail.ToString(), ", ",
				f_fsid.ToString(), ", ",
				f_flag.ToString(), ", ",
				f_namemax.ToString(), ")");
		}
	}
}
