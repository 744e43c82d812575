/*
 * Holds unread bytes between Start and End in one array. A producer writes past End and calls
 * AcknowledgeAdd, and a consumer reads with GetNext or AcknowledgeProcess. When everything has
 * been read, both indexes return to 0, so the space is reused without copying.
 */
using System;

namespace Rebex.Net
{
	/// <summary>
	/// Simple binary buffer with two pointers (usage similiar to ring buffers).
	/// </summary>
	class ByteBuffer
	{
		public ByteBuffer(int length)
		{
			Buffer = new byte[length];
		}

		public byte[] Buffer { get; private set; }
		public int Start { get; private set; }
		public int End { get; private set; }

		/// <summary>
		/// Counts only the free space after End; room freed before Start is regained only by
		/// MakeSureHasBackCapacity.
		/// </summary>
		public int Capacity { get { return Buffer.Length - End; } }

		public byte GetNext()
		{
			byte ret = Buffer[Start++];
			if (Start == End)
			{
				Start = 0;
				End = 0;
			}
			return ret;
		}

		public void AcknowledgeAdd(int count)
		{
			End += count;
		}

		public void AcknowledgeProcess(int count)
		{
			Start += count;
			if (Start == End)
			{
				Start = 0;
				End = 0;
			}
		}

		public void MakeSureHasBackCapacity(int count)
		{
			// The count is measured from Start: with a 100-byte array, Start 90 and count 20, only
			// 10 bytes remain, so the data moves to index 0.
			if (count <= Buffer.Length - Start)
			{
				return;
			}

			if (count <= Buffer.Length)
			{
				//buffer has enough space, move memory block to beginning
				Array.Copy(Buffer, Start, Buffer, 0, End - Start);
			}
			else
			{
				//buffer is not long enough, create new one (and move data)
				byte[] newBuffer = new byte[count * 3 / 2];
				// The new array is half again as large as requested: count 200 allocates 300
				// bytes.
				Array.Copy(Buffer, Start, newBuffer, 0, End - Start);
				Buffer = newBuffer;
			}
			// Indexes are shifted after either branch so that they match the relocated data.
			End -= Start;
			Start = 0;
		}
	}
}
