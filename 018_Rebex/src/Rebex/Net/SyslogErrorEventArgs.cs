/*
 * Carries the exception, remote endpoint and binding of a syslog error to event handlers. The
 * internal constructor sets all three once, and callers can only read them.
 */
using System;
using System.Net;

namespace Rebex.Net
{
  public class SyslogErrorEventArgs : EventArgs
  {
    private Exception error;
    public Exception Error { get { return error; } private set { error = value; } }
    private IPEndPoint remoteEndPoint;
    public IPEndPoint RemoteEndPoint { get { return remoteEndPoint; } private set { remoteEndPoint = value; } }
    private SyslogBinding binding;
    public SyslogBinding Binding { get { return binding; } private set { binding = value; } }
    /// <summary>
    /// Arguments are stored as given, with no null checks.
    /// </summary>
    internal SyslogErrorEventArgs(Exception errorValue, IPEndPoint endPoint, SyslogBinding bindingValue)
    {
      Error = errorValue;
      RemoteEndPoint = endPoint;
      Binding = bindingValue;
    }
  }
}
