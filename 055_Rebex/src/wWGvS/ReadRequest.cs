/*
 * Holds one read of Count bytes at RemoteOffset for an output target; RequestId and Error stay
 * writable so they can be filled in later.
 */
using System;
using Rebex.Net;

namespace wWGvS
{
	internal class ReadRequest
	{
		public readonly TransferOutputInfo Info;
		public readonly long RemoteOffset;
		public readonly int Count;

		public uint RequestId;
		public Exception Error;

		public ReadRequest(TransferOutputInfo info, long remoteOffset, int count)
		{
			Info = info;
			RemoteOffset = remoteOffset;
			Count = count;
		}
	}
}
