/*
 * Syslog-specific exception with an optional status and the raw bytes involved. The internal
 * constructors take a plain message, a format string with arguments, or an inner exception with or
 * without a status.
 */
using System;
using string_format = Rebex.StringUtil;

namespace Rebex.Net
{
  public class SyslogException : Exception
  {
    private SyslogExceptionStatus status;
    public SyslogExceptionStatus Status { get { return status; } private set { status = value; } }
    /// <summary>
    /// Returns the stored array itself, not a copy, so callers share it with whatever RawData
    /// holds.
    /// </summary>
    public byte[] GetRawData() => RawData;
    private byte[] rawData; //---raw_data
    internal byte[] RawData { get { return rawData; } set { rawData = value; } }
    internal SyslogException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// The message text is produced by StringUtil.Format from the format and arguments.
    /// </summary>
    internal SyslogException(string format, params object[] args)
      : base(string_format.Format(format, args))
    {
    }

    internal SyslogException(string message, Exception innerException)
      : base(message, innerException)
    {
    }

    /// <summary>
    /// Delegates with a null inner exception.
    /// </summary>
    internal SyslogException(string message, SyslogExceptionStatus exceptionStatus)
      : this(message, exceptionStatus, null)
    {
    }

    internal SyslogException(string message, SyslogExceptionStatus exceptionStatus, Exception innerException)
      : base(message, innerException)
    {
      Status = exceptionStatus;
    }
  }
}
