// Written from its caller (the shell session EFM, which joins the SSH channel to the shell
// commands with two of these): no file declares VZA. An in-memory pipe of a fixed capacity.
using System;
using System.IO;
using System.Threading;

namespace Rebex.IO
{
	internal class VZA
	{
		private readonly object m_sync = new object();
		private readonly byte[] m_buffer;
		private int m_start;
		private int m_count;
		private bool m_writerClosed;
		private bool m_closed;
		private readonly Stream m_writer;
		private readonly Stream m_reader;

		public VZA(int capacity)
		{
			m_buffer = new byte[capacity];
			m_writer = new PipeStream(this, true);
			m_reader = new PipeStream(this, false);
		}

		/// <summary>
		/// Raised after the reader has taken data out of the pipe.
		/// </summary>
		public event EventHandler L;

		/// <summary>
		/// The writing end. Closing it ends the data: the reader then gets 0 once the pipe is empty.
		/// </summary>
		public Stream T
		{
			get
			{
				return m_writer;
			}
		}

		/// <summary>
		/// The reading end.
		/// </summary>
		public Stream J
		{
			get
			{
				return m_reader;
			}
		}

		/// <summary>
		/// Free space in bytes.
		/// </summary>
		public int Q
		{
			get
			{
				lock (m_sync)
				{
					return m_buffer.Length - m_count;
				}
			}
		}

		/// <summary>
		/// Closes both ends and wakes up a blocked reader or writer.
		/// </summary>
		public void SD()
		{
			lock (m_sync)
			{
				m_closed = true;
				m_writerClosed = true;
				Monitor.PulseAll(m_sync);
			}
		}

		private void Write(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				lock (m_sync)
				{
					while (m_count == m_buffer.Length && !m_closed)
						Monitor.Wait(m_sync);
					if (m_closed || m_writerClosed)
						throw new ObjectDisposedException("Pipe");

					int end = (m_start + m_count) % m_buffer.Length;
					int chunk = Math.Min(count, Math.Min(m_buffer.Length - m_count, m_buffer.Length - end));
					Buffer.BlockCopy(buffer, offset, m_buffer, end, chunk);
					m_count += chunk;
					offset += chunk;
					count -= chunk;
					Monitor.PulseAll(m_sync);
				}
			}
		}

		private int Read(byte[] buffer, int offset, int count)
		{
			int chunk;
			lock (m_sync)
			{
				while (m_count == 0 && !m_writerClosed)
					Monitor.Wait(m_sync);
				if (m_count == 0 || count == 0)
					return 0;

				chunk = Math.Min(count, Math.Min(m_count, m_buffer.Length - m_start));
				Buffer.BlockCopy(m_buffer, m_start, buffer, offset, chunk);
				m_start = (m_start + chunk) % m_buffer.Length;
				m_count -= chunk;
				Monitor.PulseAll(m_sync);
			}

			EventHandler consumed = L;
			if (consumed != null)
				consumed(this, EventArgs.Empty);
			return chunk;
		}

		private void CloseWriter()
		{
			lock (m_sync)
			{
				m_writerClosed = true;
				Monitor.PulseAll(m_sync);
			}
		}

		private sealed class PipeStream : InternalStreamBase
		{
			private readonly VZA m_pipe;
			private readonly bool m_writing;

			public PipeStream(VZA pipe, bool writing)
			{
				m_pipe = pipe;
				m_writing = writing;
			}

			public override bool CanRead
			{
				get { return !m_writing; }
			}

			public override bool CanSeek
			{
				get { return false; }
			}

			public override bool CanWrite
			{
				get { return m_writing; }
			}

			public override long Length
			{
				get { throw new NotSupportedException(); }
			}

			public override long Position
			{
				get { throw new NotSupportedException(); }
				set { throw new NotSupportedException(); }
			}

			public override void Flush()
			{
			}

			public override int Read(byte[] buffer, int offset, int count)
			{
				if (m_writing)
					throw new NotSupportedException();
				return m_pipe.Read(buffer, offset, count);
			}

			public override void Write(byte[] buffer, int offset, int count)
			{
				if (!m_writing)
					throw new NotSupportedException();
				m_pipe.Write(buffer, offset, count);
			}

			public override long Seek(long offset, SeekOrigin origin)
			{
				throw new NotSupportedException();
			}

			public override void SetLength(long value)
			{
				throw new NotSupportedException();
			}

			protected override void OnDispose()
			{
				if (m_writing)
					m_pipe.CloseWriter();
				else
					m_pipe.SD();
			}
		}
	}
}
