// Written from its callers (016's Rebex/Legacy/SmtpExtensions.cs lists its API; Mail/SystemSmtp.cs and 056's
// SmtpRejectedRecipientList use it): the SMTP client, on 029's TlsSocket and 052's ProxySocket, sending 023's MIME model.
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Text;
using avzmu;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;

namespace Rebex.Net
{
	/// <summary>
	/// An SMTP client: connects (EHLO, or HELO where EHLO is refused), secures the connection (STARTTLS, or TLS from the
	/// start), logs in (AUTH PLAIN or LOGIN), sends messages (MAIL FROM, RCPT TO for each recipient, DATA dot-stuffed)
	/// and disconnects (QUIT).
	/// </summary>
	public class Smtp : NetworkSession, IDisposable
	{
		public const int DefaultPort = 25;
		public const int DefaultImplicitSslPort = 465;

		private ISocket _socket;
		private TlsSocket _tls;
		private byte[] _buffer;
		private int _bufferLength;
		private int _timeout;
		private SmtpState _state;
		private string[] _extensions;

		public Smtp()
		{
			// the licence of the SMTP product is checked first
			przdo.vdyep.onwkl(Library.GetInfo());
		}

		/// <summary>Gets or sets the time-out of a server's reply, in milliseconds (60 seconds by default).</summary>
		public int Timeout
		{
			get { return _timeout > 0 ? _timeout : 60000; }
			set { _timeout = value; }
		}

		/// <summary>TLS parameters of Secure and of a connection secured from the start.</summary>
		public TlsParameters TlsParameters { get; set; }

		/// <summary>The state of the session.</summary>
		public SmtpState State
		{
			get { return _state; }
		}

		/// <summary>Whether the connection is secured with TLS.</summary>
		public bool IsSecured
		{
			get { return _tls != null; }
		}

		/// <summary>The SMTP extensions the server named in its EHLO reply (upper case keywords with their parameters).</summary>
		public string[] GetExtensions()
		{
			return (string[])(_extensions ?? new string[0]).Clone();
		}

		public string Connect(string serverName)
		{
			return Connect(serverName, DefaultPort, SslMode.None);
		}

		public string Connect(string serverName, int serverPort)
		{
			return Connect(serverName, serverPort, SslMode.None);
		}

		public string Connect(string serverName, SslMode security)
		{
			return Connect(serverName, security == SslMode.Implicit ? DefaultImplicitSslPort : DefaultPort, security);
		}

		/// <summary>Connects and reads the server's greeting; secures the connection as <paramref name="security"/> says.</summary>
		public string Connect(string serverName, int serverPort, SslMode security)
		{
			if (serverName == null)
				throw new ArgumentNullException("serverName");
			if (serverPort < 1 || serverPort > 65535)
				throw new ArgumentOutOfRangeException("serverPort", serverPort, "Port is out of range of valid values.");
			if (_state != SmtpState.Disconnected)
				throw new InvalidOperationException(SmtpMessages.AlreadyConnected);

			_state = SmtpState.Connecting;
			_buffer = new byte[4096];
			_bufferLength = 0;
			try
			{
				ISocket socket = ProxySocket.Create(ProxySocketType.None, null, 0, null, null, Timeout);
				socket.Timeout = Timeout;
				socket.Connect(serverName, serverPort);
				_socket = socket;
				ServerName = serverName;
				ServerPort = serverPort;

				if (security == SslMode.Implicit)
					Negotiate();

				SmtpResponse greeting = ReadResponse();
				if (greeting.Group != 2)
					throw new SmtpException(greeting);
				_state = SmtpState.Ready;
				Hello();

				if (security == SslMode.Explicit)
					Secure();
				return greeting.Description;
			}
			catch (SocketException e)
			{
				Close();
				throw new SmtpException(e.Message, e, SmtpExceptionStatus.ConnectFailure);
			}
			catch
			{
				Close();
				throw;
			}
		}

		/// <summary>Secures the connection: STARTTLS, the TLS negotiation, then EHLO again.</summary>
		public void Secure()
		{
			CheckReady();
			if (_tls != null)
				throw new InvalidOperationException("The connection is already secured.");
			Execute("STARTTLS", 2);
			Negotiate();
			Hello();
		}

		public void Login(string userName, string password)
		{
			Login(userName, password, SmtpAuthentication.Auto);
		}

		/// <summary>Logs in with AUTH PLAIN or AUTH LOGIN (Auto: the first of those that the server offers).</summary>
		public void Login(string userName, string password, SmtpAuthentication method)
		{
			if (userName == null)
				throw new ArgumentNullException("userName");
			if (password == null)
				throw new ArgumentNullException("password");
			CheckReady();

			if (method == SmtpAuthentication.Auto)
			{
				string offered = " " + string.Join(" ", Array.FindAll(GetExtensions(), e => e.StartsWith("AUTH", StringComparison.OrdinalIgnoreCase))).ToUpperInvariant() + " ";
				if (offered.Contains(" PLAIN "))
					method = SmtpAuthentication.Plain;
				else if (offered.Contains(" LOGIN "))
					method = SmtpAuthentication.Login;
				else
					throw new SmtpException(SmtpMessages.NoAuthenticationMethodAccepted, SmtpExceptionStatus.OperationFailure);
			}

			switch (method)
			{
				case SmtpAuthentication.Plain:
					Execute("AUTH PLAIN " + Convert.ToBase64String(Encoding.UTF8.GetBytes("\0" + userName + "\0" + password)), 2);
					break;
				case SmtpAuthentication.Login:
					Execute("AUTH LOGIN", 3);
					Execute(Convert.ToBase64String(Encoding.UTF8.GetBytes(userName)), 3);
					Execute(Convert.ToBase64String(Encoding.UTF8.GetBytes(password)), 2);
					break;
				default:
					throw new SmtpException(string.Format(SmtpMessages.AuthenticationMethodNotSupported, method), SmtpExceptionStatus.OperationFailure);
			}
			UserName = userName;
		}

		public void Send(MailMessage mail)
		{
			if (mail == null)
				throw new ArgumentNullException("mail");
			Send(mail.ToMimeMessage());
		}

		public void Send(MailMessage mail, string sender, string recipients)
		{
			if (mail == null)
				throw new ArgumentNullException("mail");
			Send(mail.ToMimeMessage(), sender, recipients);
		}

		/// <summary>Sends a message to its To, CC and Bcc addresses, from its Sender (else its first From).</summary>
		public void Send(MimeMessage mail)
		{
			Send(mail, null, null);
		}

		/// <summary>Sends a message; a null sender or recipients are taken from the message's headers.</summary>
		public void Send(MimeMessage mail, string sender, string recipients)
		{
			if (mail == null)
				throw new ArgumentNullException("mail");

			if (sender == null)
			{
				if (mail.Sender != null)
					sender = mail.Sender.Address;
				else if (mail.From.Count > 0)
					sender = mail.From[0].Address;
				else
					sender = "";
			}

			ArrayList to = new ArrayList();
			if (recipients != null)
			{
				foreach (MailAddress address in new MailAddressCollection(recipients))
					to.Add(address.Address);
			}
			else
			{
				foreach (MailAddressCollection list in new[] { mail.To, mail.CC, mail.Bcc })
					foreach (MailAddress address in list)
						to.Add(address.Address);
			}

			// Bcc addresses get the message, but not the header that names them
			MimeMessage copy = mail;
			if (mail.Bcc.Count > 0)
			{
				copy = (MimeMessage)mail.Clone();
				copy.Headers.Remove("Bcc");
			}
			MemoryStream data = new MemoryStream();
			copy.Save(data);
			data.Position = 0;
			Send(data, sender, (string[])to.ToArray(typeof(string)));
		}

		/// <summary>Sends a plain text message.</summary>
		public void Send(string from, string to, string subject, string body)
		{
			MailMessage mail = new MailMessage();
			mail.From = new MailAddressCollection(from);
			mail.To = new MailAddressCollection(to);
			mail.Subject = subject;
			mail.BodyText = body;
			Send(mail);
		}

		/// <summary>Sends a message held as MIME in a stream; sender and recipients are given.</summary>
		public void Send(Stream input, string sender, string recipients)
		{
			if (input == null)
				throw new ArgumentNullException("input");
			if (recipients == null)
				throw new ArgumentNullException("recipients");
			ArrayList to = new ArrayList();
			foreach (MailAddress address in new MailAddressCollection(recipients))
				to.Add(address.Address);
			Send(input, sender ?? "", (string[])to.ToArray(typeof(string)));
		}

		private void Send(Stream data, string sender, string[] recipients)
		{
			CheckReady();
			if (recipients.Length == 0)
				throw new ArgumentException("No recipients.", "recipients");

			Execute("MAIL FROM:<" + sender + ">", 2);

			// Each recipient is tried; those that the server refuses are listed, and the message is not sent if any is.
			SmtpRejectedRecipientList rejected = new SmtpRejectedRecipientList();
			foreach (string recipient in recipients)
			{
				SmtpResponse response = Command("RCPT TO:<" + recipient + ">");
				if (response.Group != 2)
					rejected.Add(recipient, new SmtpException(response));
			}
			if (rejected.Rejected.Length > 0)
			{
				Command("RSET");
				throw new SmtpException(SmtpMessages.RecipientsRejected, SmtpExceptionStatus.ProtocolError, rejected.Rejected);
			}

			Execute("DATA", 3);
			_state = SmtpState.Sending;
			DotStuffingReader reader = new DotStuffingReader(data, true);
			byte[] chunk = new byte[8192];
			int n;
			while ((n = reader.Read(chunk, 0, chunk.Length)) > 0)
				Write(chunk, n);
			Write(Encoding.ASCII.GetBytes((reader.NeedsLineTerminator ? "\r\n" : "") + ".\r\n"), -1);
			_state = SmtpState.Ready;
			SmtpResponse accepted = ReadResponse();
			if (accepted.Group != 2)
				throw new SmtpException(accepted);
		}

		/// <summary>Sends QUIT and closes the connection; gives the server's goodbye.</summary>
		public string Disconnect()
		{
			if (_state == SmtpState.Disconnected || _state == SmtpState.Disposed)
				throw new InvalidOperationException(SmtpMessages.NotConnected);
			try
			{
				return Command("QUIT").Description;
			}
			finally
			{
				Close();
			}
		}

		public void Dispose()
		{
			Close();
			_state = SmtpState.Disposed;
		}

		private void Hello()
		{
			string host = System.Net.Dns.GetHostName();
			SmtpResponse response = Command("EHLO " + host);
			if (response.Group == 2)
			{
				string[] lines = response.Lines;
				_extensions = new string[Math.Max(0, lines.Length - 1)];
				Array.Copy(lines, 1, _extensions, 0, _extensions.Length);
				return;
			}
			Execute("HELO " + host, 2);
			_extensions = new string[0];
		}

		private void Negotiate()
		{
			TlsSocket tls = new TlsSocket(_socket);
			tls.Parameters = TlsParameters != null ? (TlsParameters)TlsParameters.Clone() : new TlsParameters();
			if (string.IsNullOrEmpty(tls.Parameters.CommonName))
				tls.Parameters.CommonName = ServerName;
			tls.Timeout = Timeout;
			tls.Negotiate();
			_tls = tls;
			_bufferLength = 0;
		}

		private void CheckReady()
		{
			if (_state == SmtpState.Disposed)
				throw new ObjectDisposedException("Smtp", SmtpMessages.ObjectDisposed);
			if (_state != SmtpState.Ready)
				throw new InvalidOperationException(SmtpMessages.NotConnected);
		}

		// sends a command and checks that its reply is of the expected group (2: done, 3: go on)
		private SmtpResponse Execute(string command, int group)
		{
			SmtpResponse response = Command(command);
			if (response.Group != group)
				throw new SmtpException(response);
			return response;
		}

		private SmtpResponse Command(string command)
		{
			Write(Encoding.UTF8.GetBytes(command + "\r\n"), -1);
			return ReadResponse();
		}

		private void Write(byte[] data, int count)
		{
			if (count < 0)
				count = data.Length;
			int offset = 0;
			try
			{
				while (offset < count)
					offset += (_tls != null ? (ISocket)_tls : _socket).Send(data, offset, count - offset, SocketFlags.None);
			}
			catch (SocketException e)
			{
				Close();
				throw new SmtpException(SmtpMessages.SendError, e, SmtpExceptionStatus.SendFailure);
			}
		}

		// reads a reply: lines "250-..." up to the last "250 ..."
		private SmtpResponse ReadResponse()
		{
			ArrayList lines = new ArrayList();
			int code = 0;
			while (true)
			{
				string line = ReadLine();
				if (line.Length < 3 || !int.TryParse(line.Substring(0, 3), out int lineCode) || (line.Length > 3 && line[3] != ' ' && line[3] != '-'))
					throw new SmtpException(SmtpMessages.InvalidResponse, SmtpExceptionStatus.ServerProtocolViolation);
				code = lineCode;
				lines.Add(line.Length > 4 ? line.Substring(4) : "");
				if (line.Length == 3 || line[3] == ' ')
					return new SmtpResponse(code, (string[])lines.ToArray(typeof(string)));
			}
		}

		private string ReadLine()
		{
			ISocket socket = _tls != null ? (ISocket)_tls : _socket;
			while (true)
			{
				for (int i = 1; i < _bufferLength; i++)
				{
					if (_buffer[i] == '\n' && _buffer[i - 1] == '\r')
					{
						string line = Encoding.UTF8.GetString(_buffer, 0, i - 1);
						_bufferLength -= i + 1;
						Array.Copy(_buffer, i + 1, _buffer, 0, _bufferLength);
						return line;
					}
				}
				if (_bufferLength == _buffer.Length)
					throw new SmtpException(SmtpMessages.ResponseTooLong, SmtpExceptionStatus.ServerProtocolViolation);

				int n;
				try
				{
					if (!socket.Poll(Timeout * 1000, SocketSelectMode.SelectRead))
						throw new SmtpException(SmtpMessages.TimeoutExceeded, SmtpExceptionStatus.Timeout);
					n = socket.Receive(_buffer, _bufferLength, _buffer.Length - _bufferLength, SocketFlags.None);
				}
				catch (SocketException e)
				{
					Close();
					throw new SmtpException(SmtpMessages.ReceiveError, e, SmtpExceptionStatus.ReceiveFailure);
				}
				if (n == 0)
				{
					Close();
					throw new SmtpException(SmtpMessages.ConnectionClosed, SmtpExceptionStatus.ConnectionClosed);
				}
				_bufferLength += n;
			}
		}

		private void Close()
		{
			if (_tls != null)
				_tls.Close();
			else if (_socket != null)
				_socket.Close();
			_tls = null;
			_socket = null;
			if (_state != SmtpState.Disposed)
				_state = SmtpState.Disconnected;
		}
	}
}
