/*
 * Sends messages to one remote server over a socket that is created and connected in the
 * constructor. Construction checks the platform and arguments, resolves the host, then opens a UDP
 * or TCP socket of the resolved address family. Send encodes each message; over TCP it prefixes
 * the byte count in the same framing that MessageParser reads. Close releases the socket and can
 * be called more than once.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// Syslog client for sending messages to specified remote host.
	/// </summary>
	/// <example><code>
	/// Syslog syslog = new Syslog(TransportProtocol.Udp, &quot;hostname&quot;, Syslog.DefaultPort);
	/// syslog.Send(new SyslogMessage(&quot;message_content&quot;));
	/// </code></example>
	public class Syslog: IDisposable
	{
		/// <summary>
		/// Default UDP and Tcp port used by the Syslog protocol.
		/// </summary>
		public const int DefaultPort = 514;

		/// <summary>
		/// Created once in the constructor and set to null by Dispose.
		/// </summary>
		Socket socket;
		TransportProtocol protocol;

		/// <summary>
		/// Initializes a new instance of the Syslog class for client use with default port.
		/// </summary>
		/// <param name="protocol">Communication protocol.</param>
		/// <param name="hostname">Host name or IP address.</param>
		/// <remarks>
		/// Port number <see cref="Syslog.DefaultPort"/> is used to connect to remote server.
		/// </remarks>
		public Syslog(TransportProtocol protocol, string hostname) : this(protocol, hostname, DefaultPort) { }

		/// <summary>
		/// Initializes a new instance of the Syslog class for client use.
		/// </summary>
		/// <param name="protocol">Communication protocol.</param>
		/// <param name="hostname">Host name or IP address.</param>
		/// <param name="port">Port number.</param>
		/// <exception cref="ArgumentNullException">hostname is not specified - it is <c>null</c>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">protocol is not valid.</exception>
		/// <exception cref="ArgumentException">hostname is empty or port is out of valid range.</exception>
		public Syslog(TransportProtocol protocol, string hostname, int port)
		{
			ArgumentValidation.ValidatePlatform();
			// Validation must precede resolving, since GetIPEndPoint assumes a non-null hostname.
			ArgumentValidation.ValidateProtocol(protocol, hostname, port);
			this.protocol = protocol;

			// Literal addresses skip DNS; names may resolve to IPv4 or IPv6.
			IPEndPoint endPoint = ArgumentValidation.GetIPEndPoint(hostname, port);//resolve IPAddress

			switch (this.protocol)
			{
				case TransportProtocol.Udp:
					
					// The socket family follows the resolved endpoint, so IPv6 hosts get an IPv6
					// socket.
					socket = new Socket(endPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
					break;
				case TransportProtocol.Tcp:
					socket = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					break;
			}
			// For UDP, Connect sets the default destination, so Send needs no address.
			socket.Connect(endPoint);
		}

		/// <summary>
		/// Sends syslog message to syslog server.
		/// </summary>
		/// <param name="message">Message to send.</param>
		/// <exception cref="SyslogException">message is not valid.</exception>
		/// <exception cref="IOException">Error while sending packet (e.g. network is down)</exception>
		public void Send(SyslogMessage message)
		{

			switch (protocol)
			{
				case TransportProtocol.Udp:
					// Each message goes out as one datagram with no length prefix.
					int sent = socket.Send(message.Encode());
					break;
				// A 42-byte encoded message is sent as the ASCII text "42 " followed by the 42
				// bytes.
				case TransportProtocol.Tcp:
					//on tcp use octet counting (length prefix)
					byte[] data = message.Encode();

					//send header
					int header = socket.Send(Encoding.ASCII.GetBytes(string.Format("{0} ", data.Length)));

					//send content
					int content = socket.Send(data);

					break;
				default:
					break;
			}
		}

		#region Dispose

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="Syslog"/> and, optionally, releases the managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			// The null check makes repeated Close calls do nothing after the first.
			if (!disposing || socket == null)
			{
				return;
			}

			try
			{
				// Any error while closing is swallowed, so Close does not throw for socket
				// failures.
				socket.Close();
			}
			catch
			{
				//ignore any exception during dispose
			}
			finally
			{
				// Runs whether or not Close threw, so the instance always ends up disposed.
				socket = null;
			}
		}

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="Syslog"/> and closes this instance.
		/// </summary>
		public void Close()
		{
			Dispose(true);
			// Dispose(false) does nothing, so there is no finalizer work left to run.
			GC.SuppressFinalize(this);
		}

		void IDisposable.Dispose()
		{
			Close();
		}

		#endregion Dispose
	}
}
