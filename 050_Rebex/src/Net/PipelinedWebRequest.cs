// Written from its callers (050's ClientCache and HttpRequestCreator): the request HttpRequestCreator makes, over one
// kept-alive HTTP/1.1 connection (009's HttpConnection, secured by 029's TlsSocket for https). Its response's body is
// read as its head frames it (Content-Length or chunked); once that body has been read and closed, the connection goes
// back to the creator's ClientCache, and the creator's next request to that host is this one again, reset to its URI.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// An HTTP request whose connection is kept alive for the next request to the same host.
	/// </summary>
	internal class PipelinedWebRequest : WebRequest, IDisposable
	{
		private readonly HttpRequestCreator owner;
		private readonly string key;
		private readonly ISocketFactory socketFactory;
		private HttpConnection connection;
		private Uri uri;
		private string method;
		private WebHeaderCollection headers;
		private MemoryStream body;

		public PipelinedWebRequest(HttpRequestCreator owner, string key, Uri uri)
		{
			this.owner = owner;
			this.key = key;
			this.socketFactory = owner.SocketFactory;
			Reset(uri);
		}

		/// <summary>
		/// Makes this a new GET request for the URI, on the connection kept from the last one.
		/// </summary>
		internal void Reset(Uri uri)
		{
			this.uri = uri;
			this.method = "GET";
			this.headers = new WebHeaderCollection();
			this.body = null;
		}

		/// <summary>
		/// Gets the factory of the connection's socket.
		/// </summary>
		public ISocketFactory SocketFactory
		{
			get { return this.socketFactory; }
		}

		public override Uri RequestUri
		{
			get { return this.uri; }
		}

		public override string Method
		{
			get { return this.method; }
			set { this.method = value; }
		}

		public override WebHeaderCollection Headers
		{
			get { return this.headers; }
			set { this.headers = value; }
		}

		public override string ContentType
		{
			get { return this.headers["Content-Type"]; }
			set { this.headers["Content-Type"] = value; }
		}

		/// <summary>
		/// Gets the stream of the request's body; it is sent with the request's head.
		/// </summary>
		public override Stream GetRequestStream()
		{
			if (this.body == null)
				this.body = new MemoryStream();
			return this.body;
		}

		/// <summary>
		/// Sends the request (connecting first, unless the connection is kept from the last request) and reads the
		/// response's head; the response's stream is its body.
		/// </summary>
		public override WebResponse GetResponse()
		{
			if (this.connection == null)
			{
				this.connection = new HttpConnection(this.uri.Host, this.uri.Port, this.uri.Scheme == Uri.UriSchemeHttps, this.socketFactory);
				this.connection.KeepAlive = true;
				this.connection.Security = this.owner.TlsParameters;
			}

			byte[] content = null;
			if (this.body != null)
			{
				content = this.body.ToArray();
				this.headers["Content-Length"] = content.Length.ToString(CultureInfo.InvariantCulture);
			}

			this.owner.Log(LogLevel.Info, "HTTP", "Sending request: " + this.method + " " + this.uri.AbsoluteUri);
			this.connection.CreateRequest(this.method, this.uri.PathAndQuery, this.headers, content);

			HttpWebResponse head;
			try
			{
				head = this.connection.GetResponse();
			}
			catch (HttpException ex)
			{
				Dispose();
				throw HttpHelpers.ToWebException(ex);
			}
			catch
			{
				Dispose();
				throw;
			}

			int code = (int)head.StatusCode;
			this.owner.Log(LogLevel.Info, "HTTP", "Received response: " + code + " " + head.StatusDescription);

			long length = -1;
			bool chunked = false;
			string transferEncoding = head.Headers["Transfer-Encoding"];
			if (this.method == "HEAD" || code == 204 || code == 304)
				length = 0;
			else if (transferEncoding != null && transferEncoding.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0)
				chunked = true;
			else if (!long.TryParse(head.Headers["Content-Length"], NumberStyles.None, CultureInfo.InvariantCulture, out length))
				length = -1;

			// a body that ends only where the connection does, or a server's "Connection: close", ends the connection
			bool keepAlive = (chunked || length >= 0) && !string.Equals(head.Headers["Connection"], "close", StringComparison.OrdinalIgnoreCase);

			BodyStream bodyStream = new BodyStream(head.GetStream(), length, chunked);
			Stream stream = new WatchedStream(bodyStream, delegate { Release(keepAlive && bodyStream.Complete); });
			return new HttpWebResponse(this.connection, head.StatusCode, head.StatusDescription, head.Headers, stream);
		}

		/// <summary>
		/// Puts the connection back in the creator's cache once a response's body is read, else closes it.
		/// </summary>
		private void Release(bool reuse)
		{
			if (reuse && this.connection != null)
				this.owner.Cache.Put(this.key, this);
			else
				Dispose();
		}

		/// <summary>
		/// Tells whether the connection is still open and the server has not closed it (an idle connection has nothing
		/// to read).
		/// </summary>
		public bool IsAlive()
		{
			HttpConnection c = this.connection;
			ISocket socket = c == null ? null : c.Socket;
			return socket != null && socket.Connected && !socket.Poll(0, SocketSelectMode.SelectRead);
		}

		/// <summary>
		/// Closes the connection.
		/// </summary>
		public void Dispose()
		{
			HttpConnection c = this.connection;
			this.connection = null;
			if (c != null)
				c.CloseAsync();
		}

		/// <summary>
		/// A response's body on the connection: Content-Length bytes, the chunks of a chunked body, or (with neither)
		/// all up to the connection's end. Closing it reads the rest of a framed body, so that the connection can carry
		/// the next request; it does not close the connection.
		/// </summary>
		private sealed class BodyStream : StreamWrapper
		{
			private readonly bool chunked;
			private readonly bool toEnd;
			private long remaining;
			private bool done;

			public BodyStream(Stream connection, long length, bool chunked)
				: base(connection)
			{
				this.chunked = chunked;
				this.toEnd = !chunked && length < 0;
				this.remaining = chunked ? 0 : length;
				this.done = !chunked && length == 0;
				this.Complete = this.done;
			}

			/// <summary>
			/// Gets whether the body has been read to its end as its head frames it.
			/// </summary>
			public bool Complete { get; private set; }

			public override bool CanSeek
			{
				get { return false; }
			}

			public override bool CanWrite
			{
				get { return false; }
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

			public override int Read(byte[] buffer, int offset, int count)
			{
				if (this.done || count == 0)
					return 0;

				if (this.chunked && this.remaining == 0)
				{
					// chunk-size [; extensions] CRLF; the last chunk (size 0) is followed by trailers and an empty line
					string line = ReadLine();
					int semicolon = line == null ? -1 : line.IndexOf(';');
					if (semicolon >= 0)
						line = line.Substring(0, semicolon);
					if (line == null || !long.TryParse(line.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out this.remaining))
						throw new WebException("Invalid chunk size in the response's body.", WebExceptionStatus.ProtocolError);
					if (this.remaining == 0)
					{
						while (!string.IsNullOrEmpty(line = ReadLine()))
						{
						}
						this.done = true;
						this.Complete = line != null;
						return 0;
					}
				}

				int n = BaseStream.Read(buffer, offset, this.toEnd ? count : (int)Math.Min(count, this.remaining));
				if (n == 0)
				{
					// the connection ended (before the framed body did, unless it is the end of the body)
					this.done = true;
					this.Complete = this.toEnd;
					return 0;
				}

				if (!this.toEnd)
				{
					this.remaining -= n;
					if (this.remaining == 0)
					{
						if (this.chunked)
							ReadLine();
						else
							this.done = this.Complete = true;
					}
				}
				return n;
			}

			private string ReadLine()
			{
				StringBuilder line = new StringBuilder();
				while (true)
				{
					int b = BaseStream.ReadByte();
					if (b < 0)
						return null;
					if (b == '\n')
						return line.ToString().TrimEnd('\r');
					line.Append((char)b);
				}
			}

			protected override void DoClose()
			{
				if (this.toEnd)
					return;

				byte[] buffer = new byte[4096];
				while (Read(buffer, 0, buffer.Length) > 0)
				{
				}
			}
		}
	}
}
