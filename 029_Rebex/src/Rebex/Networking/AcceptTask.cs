/*
 * Listens on the context's local endpoint and runs one client session for each accepted socket.
 * The constructor builds a ListenerStarter from the context and subscribes itself as its observer,
 * so accepted sockets arrive through OnNext and listener failures arrive through OnError. Each
 * session stays in a lock-guarded list until its Run task completes; the session is then logged,
 * disposed and removed. Stop closes every tracked session, and Dispose stops and then disposes the
 * listener once.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

#nullable disable
namespace Rebex.Networking
{
  /// <summary>Accepts client connections and runs a session for each of them.</summary>
  internal class AcceptTask : IDisposable, IObserver<Socket>
  {
    /// <summary>
    /// Shared by all instances and incremented atomically, so each task gets a distinct index for
    /// log prefixes such as [A1] and [A2].
    /// </summary>
    private static int nextIndex;
    private ListenerStarter listener;
    private readonly Log log;
    private int index;
    private AcceptContext context;

    public AcceptTask(IPEndPoint localEndpoint)
      : this(new AcceptContext(localEndpoint))
    {
    }

    private readonly List<ClientSession> sessions = new List<ClientSession>();
    private readonly object lockRapidOperation = new object();

    public AcceptTask(AcceptContext context)
    {
      if (context == null)
        throw new ArgumentNullException(nameof (context));
      this.Context = context;
      this.Index = Interlocked.Increment(ref AcceptTask.nextIndex);
      this.log = context.logWriter.ForSubComponent(typeof (AcceptTask), new int?(this.Index));
      this.listener = new ListenerStarter(context);
      this.listener.Subscribe((IObserver<Socket>) this);
      LogHelper.Write(this.log, LogLevel.Debug, nameof (AcceptTask), "[A{0}] Accept task created.", (object) this.Index);
    }

    internal int Index
    {
      get => this.index;
      private set => this.index = value;
    }

    public AcceptContext Context
    {
      get => this.context;
      private set => this.context = value;
    }

    public void Dispose()
    {
      this.Stop();
      // Exchange makes the listener dispose happen once even if Dispose runs twice or
      // concurrently, because later calls see null and return.
      ListenerStarter listener = Interlocked.Exchange<ListenerStarter>(ref this.listener, (ListenerStarter) null);
      if (listener == null)
        return;
      listener.Dispose();
    }

    public void Start()
    {
      this.listener.Start();
      LogHelper.Write(this.log, LogLevel.Debug, nameof (AcceptTask), "[A{0}] Listening on '{1}'.", (object) this.Index, (object) this.Context.LocalEndpoint);
    }

    public void Stop()
    {
      // Null-conditional because Dispose clears the field, so a Stop after Dispose only closes the
      // sessions.
      this.listener?.Stop();
      LogHelper.Write(this.log, LogLevel.Debug, nameof (AcceptTask), "[A{0}] Stopped listening.", (object) this.Index);
      lock (this.lockRapidOperation)
      {
        // The loop runs over a copy, so removals that OnSessionCompleted makes to the list under
        // this same lock cannot disturb it.
        ClientSession[] sessions = this.sessions.ToArray();
        for (int i = 0; i < sessions.Length; i++)
          sessions[i].Close();
        this.sessions.Clear();
      }
    }

    /// <summary>
    ///   Supplies the observer with the new data.
    /// </summary>
    /// <param name="value">Client socket</param>
    void IObserver<Socket>.OnNext(Socket value)
    {
      LogHelper.Write(this.log, LogLevel.Debug, nameof (AcceptTask), "[A{0}] New client connection, accepted '{1}'.", (object) this.Index, (object) value.RemoteEndPoint);
      ClientSession session = new ClientSession(value, this);
      lock (this.lockRapidOperation)
        this.sessions.Add(session);
      // The session is added before Run starts, so its completion handler always finds it in the
      // list. The continuation runs whether the task succeeds, faults or is canceled.
      session.Run().ContinueWith(new Action<Task>(task => this.OnSessionCompleted(task, session)));
    }

    private void OnSessionCompleted(Task task, ClientSession session)
    {
      if (task.IsFaulted)
      {
        Exception exception = (Exception) task.Exception;
        // Unwraps up to two levels: task.Exception is an AggregateException, and its first inner
        // exception may itself be one, e.g. Aggregate(Aggregate(IOException)) yields the
        // IOException.
        Exception error = exception is AggregateException ? exception.InnerException : exception;
        error = error is AggregateException ? error.InnerException : error;
        if (error is ConnectionClosedException)
        {
          LogHelper.Write(this.log, LogLevel.Warn, nameof (AcceptTask), "[C{0}] Session closed: {1}", (object) session.Id, (object) error.Message);
        }
        else
        {
          bool handled = false;
          OnException handler = this.Context.OnException;
          // A handler that returns true suppresses the default warning log.
          if (handler != null)
            handled = handler(this.log, session.Id, error);
          if (!handled)
            LogHelper.Write(this.log, LogLevel.Warn, nameof (AcceptTask), "[C{0}] Session failed: {1}", (object) session.Id, (object) exception);
        }
        // An ObjectDisposedException is logged above but is not forwarded to the OnError callback.
        if (!(error is ObjectDisposedException))
          this.RaiseError(error);
      }
      // Runs for every completed session, faulted or not.
      lock (this.lockRapidOperation)
      {
        session.Dispose();
        this.sessions.Remove(session);
      }
    }

    private void RaiseError(Exception exception)
    {
      Action<Exception> onError = this.Context.OnError;
      if (onError == null)
        return;
      onError(exception);
    }

    /// <summary>Notifies the observer that the provider has experienced an error condition.</summary>
    void IObserver<Socket>.OnError(Exception exception)
    {
      LogHelper.Write(this.log, LogLevel.Warn, nameof (AcceptTask), "[A{0}] Exception occurred: {1}", (object) this.Index, (object) exception);
      this.RaiseError(exception);
    }

    /// <summary>Notifies the observer that the provider has finished sending push-based notifications.</summary>
    void IObserver<Socket>.OnCompleted()
    {
    }
  }
}
