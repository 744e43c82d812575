// Written from its callers (MessageFramer, Servers/ConnectionContext, SyslogConnectionInfo, the event arguments and
// SyslogServer): where and how a syslog server receives messages.
using System.Net;
using System.Text;

namespace Rebex.Net
{
	/// <summary>
	/// A local endpoint on which <see cref="SyslogServer"/> receives messages, with its protocol, framing and message form.
	/// </summary>
	public class SyslogBinding
	{
		internal SyslogBinding(SyslogTransportProtocol protocol, IPEndPoint localEndPoint)
		{
			Protocol = protocol;
			LocalEndPoint = localEndPoint;
		}

		public SyslogTransportProtocol Protocol { get; }

		/// <summary>
		/// The local endpoint; once the server has started, the port it is bound to.
		/// </summary>
		public IPEndPoint LocalEndPoint { get; internal set; }

		/// <summary>
		/// How messages are delimited on a TCP connection (told from the first byte by default).
		/// </summary>
		public SyslogFraming Framing { get; set; }

		/// <summary>
		/// The byte that ends a message under non-transparent framing (line feed by default).
		/// </summary>
		public byte[] Trailer { get; set; }

		/// <summary>
		/// The form of the messages received (told from each message by default).
		/// </summary>
		public SyslogMessageFormat Format { get; set; }

		internal SyslogMessageParser Parser => SyslogMessageParser.Create(Format);

		/// <summary>
		/// The text encoding handed to the parser (null: ISO-8859-1, or UTF-8 after a BOM).
		/// </summary>
		internal Encoding ParserOptions { get; set; }
	}

	/// <summary>
	/// How syslog messages are delimited on a stream (RFC 6587).
	/// </summary>
	public enum SyslogFraming
	{
		/// <summary>
		/// Octet counting when the stream starts with a digit, non-transparent framing otherwise.
		/// </summary>
		Automatic = 0,

		/// <summary>
		/// Each message follows its length and a space.
		/// </summary>
		OctetCounting = 1,

		/// <summary>
		/// Each message ends with a trailer byte.
		/// </summary>
		NonTransparent = 2,
	}

	/// <summary>
	/// The transport on which a syslog server receives.
	/// </summary>
	public enum SyslogTransportProtocol
	{
		Udp = 0,
		Tcp = 1,
	}
}
