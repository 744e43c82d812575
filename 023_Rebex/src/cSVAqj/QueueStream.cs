using System;
using System.IO;
using System.Collections;

namespace cSVAqj 
{	
	/// <exclude/>
	internal class QueueStream : Stream
	{
		/// <summary>
		/// Holds byte[] chunks in write order. The size field counts unread bytes across all
		/// chunks.
		/// </summary>
		private readonly Queue queue;
		private int size;
		/// <summary>
		/// Number of bytes already consumed from the chunk at the head of the queue.
		/// </summary>
		private int beginningOffset;

		public QueueStream()
		{
			this.queue = new Queue();
		}

		
		public override bool CanRead
		{
			get { return true; }
		}


		public override bool CanSeek
		{
			get { return false; }
		}


		public override bool CanWrite
		{
			get { return true; }
		}


		public override long Length
		{
			get { return size; }
		}


		public override long Position
		{
			get { throw new NotSupportedException(); }

			set { throw new NotSupportedException(); }
		}


		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}


		public override void SetLength (long value)
		{
			throw new NotSupportedException();
		}


		public override void Flush()
		{
		}


		/// <summary>
		/// Close does nothing, so queued data stays readable after closing.
		/// </summary>
		public override void Close()
		{
		}


		public override void Write(byte[] buffer, int offset, int count)
		{
			// The bytes are copied, so the caller may reuse its buffer once Write returns.
			byte[] chunk = new byte[count];
			Array.Copy(buffer, offset, chunk, 0, count);
			size += chunk.Length;
			queue.Enqueue(chunk);
		}


		public override int Read(byte[] buffer, int offset, int count)
		{
			int numRead = 0;

			while (count > 0)
			{
				// When the queue is empty, Read returns what it has (0 at most) instead of
				// blocking.
				if (size <= 0)
				{
					return numRead;
				}

				byte[] chunk = (byte[])queue.Peek();

				int availableInChunk = chunk.Length - this.beginningOffset;

				// The test is strictly greater. A chunk that is used up exactly falls through and
				// is dequeued, which resets the offset. With chunks of 3 and 5 bytes, reading 4
				// takes 3 and then 1, leaving the offset at 1.
				if (availableInChunk > count)
				{
					Array.Copy(chunk, this.beginningOffset, buffer, offset, count);

					offset += count;
					numRead += count;
					size -= count;
					this.beginningOffset += count;
					count = 0;

					return numRead;
				}

				Array.Copy(chunk, this.beginningOffset, buffer, offset, availableInChunk);
				queue.Dequeue();
				offset += availableInChunk;
				numRead += availableInChunk;
				size -= availableInChunk;
				count -= availableInChunk;
				this.beginningOffset = 0;
			}

			return numRead;
		}
	}
}
