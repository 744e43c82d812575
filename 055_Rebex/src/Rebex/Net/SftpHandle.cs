using System;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Handle of an open file.
	/// </summary>
	internal class SftpHandle
	{
		private byte[] _handle;

		public byte[] Value { get { return _handle; } }

		/// <summary>
		/// Initializes a <see cref="SftpHandle"/> instance with the specified handle of an open file.
		/// </summary>
		/// <param name="handle">Handle of an open file.</param>
		public SftpHandle(byte[] handle)
		{
			// The array is kept without copying, so later changes to the caller's array show
			// through Value.
			_handle = handle;
		}
	}

	internal class GetFileInfo
	{
		public readonly System.IO.Stream Output;
		public readonly bool AddCr;
		public int LastByte;
		public bool Suspended;
		
		public GetFileInfo(System.IO.Stream output, bool addCr)
		{
			Output = output;
			AddCr = addCr;
			// -1 means no byte has been written yet, since it lies outside the byte range 0 to
			// 255.
			LastByte = -1;
		}
	}

	internal class ReadInfo
	{
		public readonly GetFileInfo Info;
		public readonly long RemoteOffset;
		public readonly int Count;
		/// <summary>
		/// Unlike the other fields, this is writable, so it can be set after construction.
		/// </summary>
		public uint RequestId;
		public Exception Error;
		
		public ReadInfo(GetFileInfo info, long remoteOffset, int count)
		{
			Info = info;
			RemoteOffset = remoteOffset;
			Count = count;
		}
	}
}
