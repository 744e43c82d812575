/*
 * Defines the packet-state contract. Readers call ProcessFirstBlock, GetPacketLength, then
 * ReadPayload for each packet; writers call WritePacket. Release frees resources, and
 * EnableCompression turns compression on where a state supports it.
 */
using System;

namespace bravanix
{
	internal abstract class SshPacketState
	{
		public abstract int SequenceNumber { get; }

		public abstract int FirstBlockSize { get; }

		public abstract int ProcessFirstBlock(byte[] buffer, int index, int length);

		public abstract int GetPacketLength(byte[] buffer, int index, int length);

		public virtual void Release()
		{
		}

		public virtual void EnableCompression()
		{
		}

		public abstract int ReadPayload(ArraySegment<byte> packet, out byte[] buffer);

		public abstract int WritePacket(byte[] buffer, int length, byte[] destination);

		protected SshPacketState()
		{
		}
	}
}
