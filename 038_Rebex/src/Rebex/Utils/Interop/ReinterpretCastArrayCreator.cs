// Written from its callers (Argon2Core, Poly1305Managed).
using System;
using System.Buffers;

namespace Rebex.Utils.Interop
{
	/// <summary>
	/// Gives a ulong block as bytes, or bytes as ulongs, in a pooled array of the other type. The
	/// bytes keep the platform's (little-endian) order. Release the ticket to wipe and return it.
	/// </summary>
	internal static class ReinterpretCastArrayCreator
	{
		public static ByteArrayLeaseTicket CastUlongToByte(ArrayView<ulong> source, bool copyData)
		{
			int byteCount = source.Count * sizeof(ulong);
			byte[] bytes = ArrayPool<byte>.Shared.Rent(byteCount);
			if (copyData && byteCount > 0)
				Buffer.BlockCopy(source.Array, source.Offset * sizeof(ulong), bytes, 0, byteCount);
			return new ByteArrayLeaseTicket(bytes, true);
		}

		public static UlongArrayLeaseTicket CastToUlong(byte[] source, int offset, int count, bool copyData)
		{
			ulong[] ulongs = ArrayPool<ulong>.Shared.Rent((count + sizeof(ulong) - 1) / sizeof(ulong));
			if (copyData && count > 0)
				Buffer.BlockCopy(source, offset, ulongs, 0, count);
			return new UlongArrayLeaseTicket(ulongs, true);
		}
	}

	internal struct ByteArrayLeaseTicket
	{
		public ByteArrayLeaseTicket(byte[] byteArray, bool isArrayFromPool)
		{
			ByteArray = byteArray;
			IsArrayFromPool = isArrayFromPool;
		}

		public byte[] ByteArray { get; private set; }

		public bool IsArrayFromPool { get; private set; }

		public void Release()
		{
			if (IsArrayFromPool && ByteArray != null)
			{
				Array.Clear(ByteArray, 0, ByteArray.Length);
				ArrayPool<byte>.Shared.Return(ByteArray);
			}
			ByteArray = null;
		}
	}

	internal struct UlongArrayLeaseTicket
	{
		public UlongArrayLeaseTicket(ulong[] ulongArray, bool isArrayFromPool)
		{
			UlongArray = ulongArray;
			IsArrayFromPool = isArrayFromPool;
		}

		public ulong[] UlongArray { get; private set; }

		public bool IsArrayFromPool { get; private set; }

		public void Release()
		{
			if (IsArrayFromPool && UlongArray != null)
			{
				Array.Clear(UlongArray, 0, UlongArray.Length);
				ArrayPool<ulong>.Shared.Return(UlongArray);
			}
			UlongArray = null;
		}
	}
}
