// Written from its callers (SyslogMessage.Encode, SyslogMessageParser.Create).
namespace Rebex.Net
{
	/// <summary>
	/// The form ("wrapper") of a syslog message on the wire.
	/// </summary>
	public enum SyslogMessageFormat
	{
		/// <summary>
		/// Told from the message itself; valid only for the server (a parsed message starts in it).
		/// </summary>
		AutoDetect = 0,

		/// <summary>
		/// RFC 5424: priority, version, timestamp, host name, application name, process id, message id,
		/// structured data, text.
		/// </summary>
		Modern = 1,

		/// <summary>
		/// BSD (RFC 3164): priority, timestamp, host name, tag, text.
		/// </summary>
		Bsd = 2,

		/// <summary>
		/// Priority and text.
		/// </summary>
		Legacy = 3,

		/// <summary>
		/// Text only.
		/// </summary>
		Plain = 4,
	}

	/// <summary>
	/// The time zone of an RFC 5424 message's timestamp.
	/// </summary>
	public enum SyslogTimestampMode
	{
		/// <summary>
		/// Universal time, ending in 'Z'.
		/// </summary>
		UTC = 0,

		/// <summary>
		/// Local time with its zone offset.
		/// </summary>
		Local = 1,
	}
}
