using System;
using System.IO;

namespace grcdc
{
	/// <summary>
	/// Provides access to supplemental information and upload/download streams associated with the request.
	/// </summary>
	public class RequestContext
	{
		/// <summary>
		/// The channel is fixed at construction. Every read and write goes through it, and it may
		/// be disposed once the operation has finished.
		/// </summary>
		private readonly mpzco channel;

		private readonly mpmla session;

		private readonly bool isAuthenticated;

		private readonly string userName;

		/// <summary>
		/// A <see cref="T:grcdc.rspmx">virtual file system</see> associated with the actual operation.
		/// </summary>
		public rspmx FileSystem => session.wvfvk as rspmx;

		/// <summary>
		/// Gets a value indicating whether the user has been authenticated.
		/// </summary>
		public bool IsAuthenticated => isAuthenticated;

		/// <summary>
		/// Gets the user name associated with the request.
		/// </summary>
		public string UserName => userName;

		internal RequestContext(mpzco channel, mpmla session, bool isAuthenticated, string userName)
		{
			this.channel = channel;
			this.session = session;
			this.isAuthenticated = isAuthenticated;
			this.userName = userName;
		}

		/// <summary>
		/// Flushes pending data.
		/// </summary>
		public void Flush()
		{
			// Every channel call maps ObjectDisposedException to an IOException. This way callers
			// see one error for use after the operation has returned.
			try
			{
				channel.kyvmw();
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Writes the formatted string into the listing stream.
		/// </summary>
		/// <param name="format">A format string.</param>
		/// <param name="args">Format arguments.</param>
		/// <seealso cref="WriteLine(string, object[])" />
		public void Write(string format, params object[] args)
		{
			try
			{
				channel.bjgxb(format, args);
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Writes the formatted string into the listing stream followed by a line terminator.
		/// </summary>
		/// <param name="format">A format string.</param>
		/// <param name="args">Format arguments.</param>
		/// <seealso cref="Write(string, object[])" />
		public void WriteLine(string format, params object[] args)
		{
			try
			{
				channel.vndnr(format, args);
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Writes data into the listing stream.
		/// </summary>
		/// <param name="data">Data to add.</param>
		/// <seealso cref="WriteRawData(object)" />
		public void WriteData(object data)
		{
			try
			{
				channel.aifmp(data);
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Writes raw data into the listing stream.
		/// </summary>
		/// <param name="data">Data to add.</param>
		/// <seealso cref="WriteData(object)" />
		public void WriteRawData(object data)
		{
			try
			{
				channel.qbqkp(data);
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Writes a line terminator into the listing stream.
		/// </summary>
		/// <seealso cref="WriteLine(string, object[])" />
		public void WriteNewLine()
		{
			try
			{
				channel.lmjbp();
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Returns the next available character but does not consume it.
		/// </summary>
		/// <returns>The next character to be read, if any.</returns>
		public char? Peek()
		{
			try
			{
				// A null return means no character is available.
				return channel.qxmyd();
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Gets the next available line from the listing stream.
		/// </summary>
		/// <seealso cref="ReadLine(bool)" />
		public string ReadLine()
		{
			try
			{
				return channel.pkmap(false);
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// Gets next available line from the listing stream.
		/// </summary>
		/// <returns>The next available line from the listing stream.</returns>
		/// <seealso cref="ReadLine()" />
		public string ReadLine(bool peek)
		{
			try
			{
				// When peek is true, the line is returned without being consumed, so the next
				// ReadLine returns the same line again.
				return channel.pkmap(peek);
			}
			catch (ObjectDisposedException)
			{
				throw CreateClosedException();
			}
		}

		/// <summary>
		/// This method returns the exception rather than throwing it, so each caller writes "throw"
		/// itself and the compiler knows that path ends.
		/// </summary>
		internal static IOException CreateClosedException()
		{
			return new IOException("The stream is closed and data is not available anymore.\n\nIt's only safe to write to the stream until the API explicitly returns.");
		}

		/// <summary>
		/// Gets the stream that uploads data from a client.
		/// </summary>
		/// <returns>A stream for uploading data from a client.</returns>
		public Stream GetUploadStream()
		{
			// The stream getters hand out the channel's streams directly, with no translation of
			// disposal errors. Any use after disposal surfaces whatever exception the stream
			// itself raises.
			return channel.cqsdb;
		}

		/// <summary>
		/// Gets the stream that downloads data into a client.
		/// </summary>
		/// <returns>A stream for downloading data into a client.</returns>
		public Stream GetDownloadStream()
		{
			return channel.rigvb;
		}

		/// <summary>
		/// Gets the stream for listing data.
		/// </summary>
		/// <returns>A stream for listing data.</returns>
		public Stream GetListingStream()
		{
			return channel.zupat;
		}
	}
}
