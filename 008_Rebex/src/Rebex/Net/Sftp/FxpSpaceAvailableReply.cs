using System;
using System.Text;

namespace Rebex.Net.Sftp
{
	/// <summary>
	/// Holds name and data for generic SFTP message.
	/// </summary>
	internal class FxpSpaceAvailableReply : FxpFileSystemInfoReply
	{
		uint idx;
		ulong bytesOnDevice;
		ulong unusedBytesOnDevice;
		ulong bytesAvailableToUser;
		ulong unusedBytesAvailableToUser;
		uint bytesPerAllocationUnit;

		/// <summary>
		/// Creates an instance of <see cref="FxpSpaceAvailableReply"/> from raw data.
		/// </summary>
		/// <param name="buffer">Buffer with data.</param>
		/// <param name="offset">An offset within the buffer where the extended message data starts.</param>
		/// <param name="count">Size of the extended message (in bytes).</param>
		/// <param name="encoding">Encoding to use for decoding strings.</param>
		/// <exception cref="System.InvalidOperationException">
		/// Message data is invalid.
		/// </exception>
		public FxpSpaceAvailableReply(byte[] buffer, int offset, int count, Encoding encoding)
		{
			// The allocation unit is 32-bit while the other four figures are 64-bit, so the wire
			// order is fixed.
			FxpReader reader = new FxpReader(buffer, offset, count, encoding);
			MessageType type = (MessageType)reader.ReadByte();
			if (type != MessageType.FX_EXTENDED_REPLY)
				throw new InvalidOperationException("Invalid message.");
			idx = reader.ReadUInt32();
			bytesOnDevice = reader.ReadUInt64();
			unusedBytesOnDevice = reader.ReadUInt64();
			bytesAvailableToUser = reader.ReadUInt64();
			unusedBytesAvailableToUser = reader.ReadUInt64();
			bytesPerAllocationUnit = reader.ReadUInt32();
		}

		public override SftpFileSystemInfo ConvertToInfo()
		{
			// Zero means the server did not report the value, so it becomes null. Values above
			// long.MaxValue cast to negative and become null too.
			long? bytesOnDevice2 = (long)bytesOnDevice > 0 ? (long?)bytesOnDevice : null;
			long? unusedBytesOnDevice2 = (long)unusedBytesOnDevice > 0 ? (long?)unusedBytesOnDevice : null;
			long? unusedBytesAvailableToUser2 = (long)unusedBytesAvailableToUser > 0 ? (long?)unusedBytesAvailableToUser : null;
			// An allocation unit at or above 2^31 casts to a negative int and is treated as
			// unknown.
			int? bytesPerAllocationUnit2 = (int)bytesPerAllocationUnit > 0 ? (int?)bytesPerAllocationUnit : null;
			return new SftpFileSystemInfo(
				bytesOnDevice2,
				unusedBytesOnDevice2,
				unusedBytesAvailableToUser2,
				bytesPerAllocationUnit2);
		}

		public override string ToString()
		{
			return string.Concat(
				"SSH_FXP_EXTENDED_REPLY (", idx.ToString(), ", ",
				bytesOnDevice.ToString(), ", ",
				unusedBytesOnDevice.ToString(), ", ",
				bytesAvailableToUser.ToString(), ", ",
				unusedBytesAvailableToUser.ToString(), ")");
		}
	}
}
