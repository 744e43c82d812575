using System;
using System.Net;

namespace Rebex.Net
{
  /// <summary>
  /// Event arguments of the <see cref="T:Rebex.Net.SyslogServer.MessageReceived" />  and <see cref="T:Rebex.Net.SyslogClient.MessageReceived" />  events.
  /// </summary>
  public class SyslogMessageReceivedEventArgs : EventArgs
  {
    private SyslogBinding binding;
    /// <summary>
    /// The binding on which the message was received.
    /// </summary>
    public SyslogBinding Binding { get { return binding; } private set { binding = value; } }
    private SyslogMessage message;
    /// <summary>
    /// The received syslog message.
    /// </summary>
    public SyslogMessage Message { get { return message; } private set { message = value; } }
    private IPEndPoint remoteEndPoint;
    /// <summary>
    /// The source endpoint from which the message was received.
    /// </summary>
    public IPEndPoint RemoteEndPoint { get { return remoteEndPoint; } internal set { remoteEndPoint = value; } }
    private DateTime receivedTime;
    /// <summary>
    /// The time when the message was received.
    /// </summary>
    public DateTime ReceivedTime { get { return receivedTime; } internal set { receivedTime = value; } }
    internal SyslogMessageReceivedEventArgs(SyslogBinding bindingValue
      , SyslogMessage messageValue
      , IPEndPoint endPoint
      , DateTime time)
    {
      Binding = bindingValue;
      Message = messageValue;
      RemoteEndPoint = endPoint;
      ReceivedTime = time;
    }
  }
}
