using System;
using System.Net;
using LogTarget = global::Rebex.SftpServer.LogTarget;

#nullable disable
namespace Rebex.Networking
{
  /// <summary>Accept task context.</summary>
  internal class AcceptContext
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="T:Rebex.Networking.AcceptContext" /> class.
    /// </summary>
    /// <param name="localEndpoint">Local endpoint.</param>
    public AcceptContext(IPEndPoint localEndpoint)
    {
      if (localEndpoint == null)
        throw new ArgumentNullException(nameof (localEndpoint));
      this.LocalEndpoint = localEndpoint;
      this.logWriter = new LogWriter(typeof (AcceptTask), new int?(), (LogTarget) null);
      // The receive timeout defaults to 60 seconds.
      this.ClientSessionReceiveTimeout = TimeSpan.FromSeconds(60.0);
    }

    /// <summary>
    ///   The apply address reuse.
    /// </summary>
    public bool ReuseAddress { get; set; }

    /// <summary>
    ///   The local endpoint.
    /// </summary>
    public IPEndPoint LocalEndpoint { get; private set; }

    /// <summary>
    ///   The acceptance observer.
    /// </summary>
    public TransferSink TransferSink { get; set; }

    /// <summary>
    ///   The connection observer.
    /// </summary>
    public ClientSessionSink ClientSessionSink { get; set; }

    /// <summary>
    ///   The handler of client session exceptions.
    /// </summary>
    public OnException OnException { get; set; }

    /// <summary>
    ///   The error callback.
    /// </summary>
    public Action<Exception> OnError { get; set; }

    /// <summary>
    /// Created in the constructor with no target. Setting Log attaches the target afterwards.
    /// </summary>
    internal LogWriter logWriter { get; private set; }

    /// <summary>
    ///   The log target.
    /// </summary>
    public LogTarget Log
    {
      get => this.logWriter.Target;
      set => this.logWriter.Target = value;
    }

    /// <summary>
    ///   The listener endpoint settings.
    /// </summary>
    public TcpListenerEndpoint TcpListenerEndpoint { get; set; }

    /// <summary>
    ///   The client session receive timeout.
    /// </summary>
    public TimeSpan ClientSessionReceiveTimeout { get; set; }

    /// <summary>
    /// Null leaves the socket default in place. These values are copied to the listener only when
    /// it is constructed.
    /// </summary>
    public int? ReceiveBufferSize { get; set; }

    public int? SendBufferSize { get; set; }

    public bool? NoDelay { get; set; }
  }
}
