using System;

using Rebex.Net.Protocols.Ssh;

namespace Rebex.Net.Servers.Core
{
	/// <summary>
	/// <see cref="System.IO.Stream"/> implementation which channels
	/// I/O through any channel. It wraps every <see cref="VKV"/>-like
	/// object into an I/O stream.
	/// </summary>
	internal class ChannelStream : System.IO.Stream, Protocols.Ssh.XDV
	{
		private readonly Protocols.Ssh.VKV m_requestHandler;
		private readonly string m_commandText;
		private bool m_disposed;
		private ChannelReadResult m_activeRead;

		public ChannelStream(Protocols.Ssh.VKV requestHandler, string commandText)
		{
			m_requestHandler = requestHandler;
			m_commandText = commandText ?? "";
			m_activeRead = new ChannelReadResult();
		}

		int Protocols.Ssh.XDV.ZI
		{
			get { return 0; }
		}

		bool Protocols.Ssh.XDV.UI
		{
			get { return m_disposed; }
		}

		/// <summary>
		/// Data sent to this channel completes the pending Read instead of going out on a network.
		/// </summary>
		int Protocols.Ssh.XDV.SI(byte[] buffer, int offset, int count)
		{
			if (m_disposed)
				throw new InvalidOperationException("Unable to send data over a closed channel.");

			// Returns 0 when no read is waiting, so the sender retries later.
			return m_activeRead.Deliver(buffer, offset, count);
		}

		int Protocols.Ssh.XDV.SI(int type, byte[] buffer, int offset, int count)
		{
			// Only type -1 is accepted on this path.
			if (type != -1)
				throw new InvalidOperationException("Unable to send this data type.");

			if (m_disposed)
				throw new InvalidOperationException("Unable to send data over a closed channel.");

			return m_activeRead.Deliver(buffer, offset, count);
		}

		void Protocols.Ssh.XDV.LI()
		{
		}

		void Protocols.Ssh.XDV.XI(int? exitStatus)
		{
			Dispose();
		}

		void Protocols.Ssh.XDV.YI()
		{
			Dispose();
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Close"/> for more details.
		/// </summary>
		public override void Close()
		{
			((Protocols.Ssh.VKV)m_requestHandler).ZH();
			// The handler is notified first, which terminates the channel and then disposes this
			// stream as well.
			Dispose();
		}

		private new void Dispose()
		{
			m_disposed = true;
			// Completes a waiting read with zero bytes so that its reader sees the end of the stream.
			m_activeRead.Deliver(new byte[0], 0, 0);
			base.Close();
		}

		public override IAsyncResult BeginRead(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
		{
			m_activeRead.BeginReceive(buffer, offset, count, callback, state);
			return m_activeRead;
		}

		public override int EndRead(IAsyncResult asyncResult)
		{
			// Only the single shared result object that this stream hands out is accepted.
			if ((object)asyncResult != m_activeRead)
				throw new InvalidOperationException("Invalid asynchronous request.");

			return m_activeRead.EndReceive();
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Read(byte[],int,int)"/> for more details.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// A blocking read is a BeginRead followed by a wait for the next delivery.
			BeginRead(buffer, offset, count, null, null);
			return EndRead(m_activeRead);
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Write(byte[],int,int)"/> for more details.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			// Written bytes feed the handler as if they had been received from the peer.
			m_requestHandler.DH(buffer, offset, count);
		}

		string Protocols.Ssh.XDV.WI
		{
			get { return m_commandText; }
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.CanRead"/> for more details.
		/// </summary>
		public override bool CanRead
		{
			get { return true; }
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.CanSeek"/> for more details.
		/// </summary>
		public override bool CanSeek
		{
			get { return false; }
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.CanWrite"/> for more details.
		/// </summary>
		public override bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Flush"/> for more details.
		/// </summary>
		public override void Flush()
		{
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Length"/> for more details.
		/// </summary>
		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Position"/> for more details.
		/// </summary>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.Seek"/> for more details.
		/// </summary>
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// See <see cref="System.IO.Stream.SetLength"/> for more details.
		/// </summary>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}
	}
}
