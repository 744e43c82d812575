// Written from its callers (018's SyslogMessageParser, PriorityTools and SyslogMessage.EncodeCore).
using System;

namespace Rebex
{
	/// <summary>
	/// A window (start and length) over an array; its indexer counts from the window's start.
	/// </summary>
	internal readonly struct BufferSlice<T>
	{
		public BufferSlice(T[] buffer, int start, int length)
		{
			Buffer = buffer;
			Start = start;
			Length = length;
		}

		public T[] Buffer { get; }

		public int Start { get; }

		public int Length { get; }

		public bool IsEmpty => Length == 0;

		public T this[int index] => Buffer[Start + index];

		/// <summary>
		/// The rest of the window from offset on.
		/// </summary>
		public BufferSlice<T> Slice(int offset) => new BufferSlice<T>(Buffer, Start + offset, Length - offset);

		/// <summary>
		/// A new window holding this one's items followed by the given ones.
		/// </summary>
		public BufferSlice<T> Append(T[] items)
		{
			T[] joined = new T[Length + items.Length];
			if (Length > 0)
				Array.Copy(Buffer, Start, joined, 0, Length);
			Array.Copy(items, 0, joined, Length, items.Length);
			return new BufferSlice<T>(joined, 0, joined.Length);
		}

		public T[] ToArray()
		{
			T[] result = new T[Length];
			if (Length > 0)
				Array.Copy(Buffer, Start, result, 0, Length);
			return result;
		}
	}
}
