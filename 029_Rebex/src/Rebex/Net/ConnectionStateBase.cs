/*
 * Declares the abstract contract for a connection's packet codec state. Subclasses decrypt and
 * decode headers, decode and encode packets, and report a sequence number and a minimum block
 * size. The four virtual hooks do nothing unless a subclass overrides them.
 */
using System;
using System.Security.Cryptography;

namespace Rebex.Net
{
	internal abstract class ConnectionStateBase
	{
		public abstract int Sequence { get; }
		public abstract int DecryptHeader(byte[] source, int offset, int length);
		public abstract int DecodeHeader(byte[] source, int offset, int length);
		public abstract int DecodePacket(ArraySegment<byte> source, out byte[] destination);
		public abstract int EncodePacket(byte[] source, int count, byte[] destination);
		public abstract int MinBlockSize { get; }
		public virtual void Clear() { }
		public virtual void StartCompression() { }
		public virtual void ResetSequence() { }
		public virtual void AllowIgnoreWorkaround() { }
	}
}
