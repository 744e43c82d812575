using System;
using Rebex;
using System.Text;
using string_format = Rebex.StringUtil;

namespace Rebex.Net
{
  /// <summary>
  /// A class representing a syslog message.
  /// </summary>
  public class SyslogMessage
  {
    //--------------------------------------------------------
    //   Private Constants
    //--------------------------------------------------------
    private const int ProtocolVersion = 1;
    private const string NilValue = "-";
    /// <summary>
    /// The UTC format ends in a literal 'Z'; the local format uses K, which writes the zone offset.
    /// </summary>
    private const string UtcTimestampFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.ffffffZ";
    private const string LocalTimestampFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss.ffffffK";
    //--------------------------------------------------------
    //   Private Static Members
    //--------------------------------------------------------
    private readonly static string[] MonthNames =
    {
      "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec"
    };
    //--------------------------------------------------------
    //   Private Fields
    //--------------------------------------------------------
    private SyslogFacility facility; //---facility
    private SyslogSeverity severity; //---severity
    private DateTime? timestamp; //---timestamp
    private DateTimeOffset? timestampOffset; //---timestamp_with_tz
    //--------------------------------------------------------
    //   Internal Properties
    //--------------------------------------------------------
    private SyslogMessageFormat format; //---format
    internal SyslogMessageFormat Format { get { return format; } set { format = value; } }

    internal SyslogMessage(SyslogFacility initialFacility, SyslogSeverity initialSeverity)
    {
      facility = initialFacility;
      severity = initialSeverity;
    }

    /// <summary>
    /// Initializes a new instance of the <b>SyslogMessage</b> class.
    /// </summary>
    public SyslogMessage()
        : this(SyslogFacility.User, SyslogSeverity.Informational)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <b>SyslogMessage</b> class with the specified message text.
    /// </summary>
    /// <param name="text">The text message to send.</param>
    public SyslogMessage(string text)
        : this()
    {
      this.Text = text;
    }

    /// <summary>
    /// Gets or sets the facility of the message source.
    /// </summary>
    public SyslogFacility Facility
    {
      get
      {
        return facility;
      }
      set
      {
        // Rejects numeric values outside the defined enum members, then rejects Undefined, which
        // is only allowed on the server side.
        if (value is SyslogFacility valid
          && !Enum.IsDefined(valid))
        {
          throw ExceptionUtils.CreateArgumentOutOfRangeException(nameof(value)
            , value
            , "Argument is out of range of valid values.");
        }
        if (value == SyslogFacility.Undefined)
        {
          throw new ArgumentException("The 'Undefined' value is valid only for SyslogServer.", "value");
        }
        facility = value;
      }
    }

    /// <summary>
    /// Skips validation so the server can store values such as Undefined when parsing.
    /// </summary>
    internal void SetFacility(SyslogFacility value) => facility = value;
    /// <summary>
    /// Gets or sets the severity of the message. The severities are defined in order of importance.
    /// </summary>
    public SyslogSeverity Severity
    {
      get
      {
        return severity;
      }
      set
      {
        // Same two-stage check as Facility.
        if (value is SyslogSeverity valid
          && !Enum.IsDefined(valid))
        {
          throw ExceptionUtils.CreateArgumentOutOfRangeException(nameof(value)
            , value
            , "Argument is out of range of valid values.");
        }
        if (value == SyslogSeverity.Undefined)
        {
          throw new ArgumentException("The 'Undefined' value is valid only for SyslogServer.", "value");
        }
        severity = value;
      }
    }

    /// <summary>
    /// Gets the timestamp of the message.
    /// </summary>
    public DateTime? Timestamp
    {
      get
      {
        return timestamp;
      }
      internal set
      {
        timestamp = value;
      }
    }
    public DateTimeOffset? GetDateTimeOffset() => timestampOffset;
    internal void SetDateTimeOffset(DateTimeOffset? value) => timestampOffset = value;
    private string hostname; //---host_name
    /// <summary>
    /// Gets or sets the hostname of the machine that generated the message.
    /// </summary>
    public string Hostname { get { return hostname; } set { hostname = ValidateToken(value); } }
    private string applicationName; //---app_name
    /// <summary>
    /// Gets or sets the application name which generated the message.
    /// </summary>
    public string ApplicationName { get { return applicationName; } set { applicationName = ValidateToken(value); } }
    private string processId; //---process_id
    /// <summary>
    /// Gets or sets the process ID of the message source. Typically, this is the process name of the process that generated the message.
    /// </summary>
    public string ProcessId { get { return processId; } set { processId = ValidateToken(value); } }
    private string messageId; //---message_id
    /// <summary>
    /// Gets or sets the message identifier.
    /// </summary>
    public string MessageId { get { return messageId; } set { messageId = ValidateToken(value); } }
    private string text; //---text
    /// <summary>
    /// Gets or sets the text message.
    /// </summary>
    public string Text { get { return text; } set { text = value; } }
    /// <summary>
    /// Encodes the syslog message into a format that would be written to the wire.
    /// </summary>
    /// <param name="format">The syslog message format ("wrapper") to use.</param>
    /// <param name="encoding">The text encoding for the message text.</param>
    /// <returns>Byte array representing the encoded message.</returns>
    public byte[] Encode(SyslogMessageFormat format = SyslogMessageFormat.Modern, Encoding encoding = null) => EncodeCore(format, SyslogTimestampMode.UTC, encoding, null).ToArray();
    /// <summary>
    /// Encodes the syslog message into a format that would be written to the wire.
    /// </summary>
    /// <param name="format">The syslog message format ("wrapper") to use.</param>
    /// <param name="mode">The timestamp mode.</param>
    /// <param name="encoding">The text encoding for the message text.</param>
    /// <returns>Byte array representing the encoded message.</returns>
    public byte[] Encode(SyslogMessageFormat format, SyslogTimestampMode mode, Encoding encoding = null) => EncodeCore(format, mode, encoding, null).ToArray();
    /// <summary>
    /// Constant for UTF-8 optional UTF-8 BOM sequence.
    /// </summary>
    internal static readonly byte[] Utf8Bom =
    {
      0xEF, 0xBB, 0xBF
    };
    /// <summary>
    /// Message text defaults to ISO-8859-1 when no encoding is given; header and structured data
    /// are always ASCII.
    /// </summary>
    internal static readonly Encoding DefaultEncoding = EncodingTools.GetEncoding("iso-8859-1");
    /// <summary>
    /// includeBom null means a BOM is written only for Modern format. The BOM is added only when
    /// the text encoding is UTF-8 and the text is not empty.
    /// </summary>
    internal BufferSlice<byte> EncodeCore(SyslogMessageFormat messageFormat, SyslogTimestampMode mode, Encoding encoding, bool? includeBom)
    {

      if (!Enum.IsDefined(messageFormat))
      {
        throw ExceptionUtils.CreateArgumentOutOfRangeException("format", messageFormat, "Argument is out of range of valid values.");
      }
      if (!Enum.IsDefined(mode))
      {
        throw ExceptionUtils.CreateArgumentOutOfRangeException("mode", mode, "Argument is out of range of valid values.");
      }
      if (messageFormat == SyslogMessageFormat.AutoDetect)
      {
        throw new ArgumentException("The 'AutoDetect' value is valid only for SyslogServer.", "format");
      }
      BufferSlice<byte> buffer = new BufferSlice<byte>();
      // The header is built at encode time, so the timestamp is the moment of encoding, not the
      // Timestamp property.
      string header = GetHeader(messageFormat, mode);
      AppendText(ref buffer, header, Encoding.ASCII);
      string structuredData = GetStructuredData(messageFormat);
      AppendText(ref buffer, structuredData, Encoding.ASCII);
      AppendMessageText(ref buffer, messageFormat, encoding ?? DefaultEncoding, includeBom);
      return buffer;
    }

    private void AppendText(ref BufferSlice<byte> buffer
      , string value
      , Encoding encoding)
    {
      buffer = buffer.Append(encoding.GetBytes(value));
    }

    private void AppendMessageText(ref BufferSlice<byte> buffer
        , SyslogMessageFormat messageFormat
        , Encoding encoding
        , bool? includeBom)
    {
      string messageText = this.Text;
      if (!string.IsNullOrEmpty(messageText))
      {
        // An explicit includeBom value overrides the format-based default.
        if ((includeBom ?? messageFormat == SyslogMessageFormat.Modern)
          && encoding.WebName.Equals("utf-8", StringComparison.OrdinalIgnoreCase))
        {
          buffer = buffer.Append(Utf8Bom);
        }
        AppendText(ref buffer, messageText, encoding);
      }
    }

        private string GetHeader(SyslogMessageFormat messageFormat
      , SyslogTimestampMode mode)
    {
      // Priority is facility times 8 plus severity; for example, facility 1 with severity 6 gives
      // 14.
      int priority = (((int)this.Facility) << 3) | ((int)this.Severity);
      switch (messageFormat)
      {
        case SyslogMessageFormat.Modern:
          // The Modern header is PRI, version, timestamp, host, app, proc id and msg id, with a
          // trailing space before the structured data.
          return string_format.Format("<{0}>{1} {2} {3} {4} {5} {6} ",
              priority,
              ProtocolVersion,
              mode == SyslogTimestampMode.Local
                  ? DateTime.Now.ToString(LocalTimestampFormat)
                  : DateTime.UtcNow.ToString(UtcTimestampFormat),
              OrNil(this.Hostname),
              OrNil(this.ApplicationName),
              OrNil(this.ProcessId),
              OrNil(this.MessageId));
        case SyslogMessageFormat.Bsd:
          // The BSD form always uses local time, whatever mode is. The tag already includes its
          // own ": " separator, or is empty.
          return string_format.Format("<{0}>{1} {2} {3}", priority, FormatBsdTimestamp(DateTime.Now), OrNil(this.Hostname), FormatBsdTag(this.ApplicationName, this.ProcessId));
        case SyslogMessageFormat.Legacy:
          return string_format.Format("<{0}>", priority);
        case SyslogMessageFormat.Plain:
          return string.Empty;
        default:
          throw new InvalidOperationException("Invalid syslog message format.");
      }
    }

    private static string OrNil(string value)
    {
      if (!string.IsNullOrEmpty(value))
      {
        return value;
      }
      return NilValue;
    }

    private static string FormatBsdTimestamp(DateTime time)
    {
      // The day is padded with a space, not a zero, so the 5th is written as " 5". Month names are
      // fixed English, whatever the current culture.
      return string_format.Format("{0} {1} {2:HH':'mm':'ss}",
          MonthNames[time.Month - 1],
          time.Day.ToString().PadLeft(2),
          time);
    }

    private static string FormatBsdTag(string appName
      , string procId)
    {
      bool noAppName = string.IsNullOrEmpty(appName);
      bool noProcessId = string.IsNullOrEmpty(procId);
      if (noAppName)
      {
        if (noProcessId)
        {
          return string.Empty;
        }
        // The tag falls back to "[pid]: " or "app: " when one part is missing.
        return string_format.Format("[{0}]: ", procId);
      }
      if (noProcessId)
      {
        return string_format.Format("{0}: ", appName);
      }
      return string_format.Format("{0}[{1}]: ", appName, procId);
    }

    private string GetStructuredData(SyslogMessageFormat messageFormat)
    {
      switch (messageFormat)
      {
        case SyslogMessageFormat.Modern:
          // Modern format always writes the nil structured data "-" followed by a space; the other
          // formats have none.
          return "- ";
        case SyslogMessageFormat.Bsd:
        case SyslogMessageFormat.Legacy:
        case SyslogMessageFormat.Plain:
          return string.Empty;
        default:
          throw new InvalidOperationException("Invalid syslog message format.");
      }
    }

    private string ValidateToken(string value)
    {
      if (value == null)
      {
        return null;
      }
      if (value.IndexOf(' ') >= 0)
      {
        throw new ArgumentException("Value cannot contain spaces.", "value");
      }
      return value;
    }
  }
}
