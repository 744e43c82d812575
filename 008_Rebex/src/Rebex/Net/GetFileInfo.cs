/*
 * Plain state holders for reading remote data into a stream: GetFileInfo carries the output stream
 * and flags, ReadInfo ties one read of Count bytes at RemoteOffset to it, and RequestInfo pairs a
 * request packet with its response and that ReadInfo.
 */
using System;
using System.IO;

namespace Rebex.Net
{
	internal sealed class GetFileInfo
	{
		public readonly Stream Output;
		public readonly bool AddCr;

		public int LastByte;
		public bool Suspended;

		public GetFileInfo(Stream output, bool addCr)
		{
			this.Output = output;
			this.AddCr = addCr;
			// -1 cannot be a byte value (0–255), so it marks that no byte has been seen yet.
			this.LastByte = -1;
		}
	}

	/// <summary>
	/// Holds info about last data read response.
	/// </summary>
	internal sealed class ReadInfo
	{
		public readonly GetFileInfo Info;
		public readonly long RemoteOffset;
		public readonly int Count;

		public uint RequestId;
		public Exception Error;

		public ReadInfo(GetFileInfo info, long remoteOffset, int count)
		{
			this.Info = info;
			this.RemoteOffset = remoteOffset;
			this.Count = count;
		}
	}

	internal sealed class RequestInfo
	{
		public readonly Packet Request;
		public Packet Response;
		public readonly ReadInfo Info;

		public RequestInfo(Packet request, ReadInfo info)
		{
			this.Request = request;
			this.Info = info;
		}
	}
}
