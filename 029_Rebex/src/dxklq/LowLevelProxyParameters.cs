/*
 * Holds the settings for a listener: a required listening endpoint, a security flag, three handler
 * objects, an error callback, a settings object, a logger and a timeout. The constructor fixes the
 * endpoint and sets up the logger and a default timeout. Every other member can be set freely
 * afterwards.
 */
using System;
using System.Net;
using Rebex;
namespace dxklq {
  /// <summary>
  /// Contains the parameters which control the listener behavior.
  /// </summary>
  internal class LowLevelProxyParameters {
    public LowLevelProxyParameters(IPEndPoint clientListeningEndPoint) {
      // ListeningEndPoint has a private setter, so this check means it is never null after
      // construction.
      if (null == clientListeningEndPoint)
        throw new ArgumentNullException("clientListeningEndPoint");
      this.ListeningEndPoint = clientListeningEndPoint;

      // The logger is created here so that LogWriter can forward to it without a null check.
      this.Logger = new pgtqq(typeof(gcudc), null, null);
      // Sets a default of 60 seconds, which callers may replace through Timeout.
      this.Timeout = TimeSpan.FromSeconds(60);
    }

    /// <summary>
    /// Listener is secure
    /// </summary>
    public bool IsSecure {
      get { return this.isSecure; }
      set { this.isSecure = value; }
    }
    private bool isSecure;

    /// <summary>
    /// Listening connection endpoint.
    /// </summary>
    public IPEndPoint ListeningEndPoint {
      get { return this.listeningEndPoint; }
      private set { this.listeningEndPoint = value; }
    }
    private IPEndPoint listeningEndPoint;

    public dimdj PrimaryHandler {
      get { return this.primaryHandler; }
      set { this.primaryHandler = value; }
    }
    private dimdj primaryHandler;

    public mmxnw ConnectionHandler {
      get { return this.connectionHandler; }
      set { this.connectionHandler = value; }
    }
    private mmxnw connectionHandler;

    public xhefo SecondaryHandler {
      get { return this.secondaryHandler; }
      set { this.secondaryHandler = value; }
    }
    private xhefo secondaryHandler;

    /// <summary>
    /// The error callback stays null until a caller assigns it.
    /// </summary>
    public Action<Exception> ErrorHandler {
      get { return this.errorHandler; }
      set { this.errorHandler = value; }
    }
    private Action<Exception> errorHandler;

    public ILogWriter LogWriter {
      // LogWriter has no field of its own; both accessors forward to the logger's ihvhu member.
      get { return this.Logger.ihvhu; }
      set { this.Logger.ihvhu = value; }
    }
    internal pgtqq Logger {
      get { return this.logger; }
      private set { this.logger = value; }
    }
    private pgtqq logger;

    public dhzrt Settings {
      get { return this.settings; }
      set { this.settings = value; }
    }
    private dhzrt settings;

    public TimeSpan Timeout {
      get { return this.timeout; }
      set { this.timeout = value; }
    }
    private TimeSpan timeout;
  }
}
