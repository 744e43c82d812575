/*
 * Wraps a SocketListener configured from an AcceptContext and forwards each accepted socket to a
 * single subscribed observer. Start, Stop and Close all run through a StateGuard that passes the
 * current state and a setter to the matching Core method, which decides the transition. Start from
 * Stopped begins listening, and from Listening it only returns the endpoint. Stop does nothing
 * unless the listener is listening. Close stops the listener if needed, disposes it, and completes
 * and drops the observer. Sockets accepted while no observer is subscribed are shut down and
 * closed.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

#nullable disable
namespace Rebex.Networking
{
  /// <summary>Starts and stops listening and passes accepted sockets to its observer.</summary>
  internal class ListenerStarter : IListenerCallback, IObservable<Socket>, IDisposable
  {
    private readonly SocketListener listener;
    private IObserver<Socket> observer;
    /// <summary>
    /// Starts as Stopped. Closed is final, because StartCore throws ObjectDisposedException in that
    /// state.
    /// </summary>
    private readonly StateGuard<ListenerStarter.State> state = new StateGuard<ListenerStarter.State>(ListenerStarter.State.Stopped);

    public ListenerStarter(AcceptContext context)
    {
      this.listener = new SocketListener(context.LocalEndpoint, null, (IListenerCallback) this)
      {
        ReceiveBufferSize = context.ReceiveBufferSize,
        SendBufferSize = context.SendBufferSize,
        NoDelay = context.NoDelay
      };
    }

    /// <summary>
    ///   Releases all resources used by the <see cref="T:Rebex.Networking.ListenerStarter" />.
    /// </summary>
    public void Dispose() => this.Close().Wait();

    /// <summary>
    /// Close may be called more than once: a second call sees Closed and does not dispose the
    /// listener again.
    /// </summary>
    public Task Close()
    {
      return this.state.Run(new Func<ListenerStarter.State, StateGuard<ListenerStarter.State>.Setter, Task>(this.CloseCore));
    }

    public Task<EndPoint> Start()
    {
      return this.state.Run<EndPoint>(new Func<ListenerStarter.State, StateGuard<ListenerStarter.State>.Setter, Task<EndPoint>>(this.StartCore));
    }

    public Task Stop()
    {
      return this.state.Run(new Func<ListenerStarter.State, StateGuard<ListenerStarter.State>.Setter, Task>(this.StopCore));
    }

    public IDisposable Subscribe(IObserver<Socket> observer)
    {
      // CompareExchange sets the observer only when none is present, so a second subscriber gets
      // InvalidOperationException. The returned disposable clears the field.
      if (Interlocked.CompareExchange<IObserver<Socket>>(ref this.observer, observer, (IObserver<Socket>) null) != null)
        throw new InvalidOperationException("An observer is already subscribed.");
      return (IDisposable) new ActionDisposable(new Action(this.Unsubscribe));
    }

    private ObjectDisposedException CreateDisposedException()
    {
      return new ObjectDisposedException(nameof (ListenerStarter));
    }

    void IListenerCallback.OnError(LogLevel level, string message, Exception error)
    {
      // CompareExchange with null as both the value and the comparand acts as an atomic read of
      // the current observer.
      IObserver<Socket> observer = Interlocked.CompareExchange<IObserver<Socket>>(ref this.observer, (IObserver<Socket>) null, (IObserver<Socket>) null);
      if (observer == null)
        return;
      observer.OnError(error);
    }

    void IListenerCallback.OnAccept(Socket socket)
    {
      IObserver<Socket> observer = Interlocked.CompareExchange<IObserver<Socket>>(ref this.observer, (IObserver<Socket>) null, (IObserver<Socket>) null);
      if (observer == null)
      {
        // With nobody to take the socket, it is shut down and closed here, and any failure during
        // that is ignored.
        try
        {
          socket.Shutdown(SocketShutdown.Both);
          socket.Close();
        }
        catch
        {
        }
      }
      else
        observer.OnNext(socket);
    }

    private Task CloseCore(ListenerStarter.State current, StateGuard<ListenerStarter.State>.Setter setState)
    {
      // The listener is stopped only when the guarded state and the listener itself both report
      // listening.
      if (current == ListenerStarter.State.Listening && this.listener.IsListening)
        this.listener.Stop();
      if (current != ListenerStarter.State.Closed)
        this.listener.Dispose();
      setState.Invoke(ListenerStarter.State.Closed);
      // Exchange takes and clears the observer in one step, so OnCompleted is raised at most once.
      IObserver<Socket> observer = Interlocked.Exchange<IObserver<Socket>>(ref this.observer, (IObserver<Socket>) null);
      if (observer != null)
        observer.OnCompleted();
      return TaskHelper.Completed;
    }

    private Task<EndPoint> StartCore(ListenerStarter.State current, StateGuard<ListenerStarter.State>.Setter setState)
    {
      switch (current)
      {
        case ListenerStarter.State.Stopped:
          this.listener.Start();
          setState.Invoke(ListenerStarter.State.Listening);
          return TaskHelper.FromResult<EndPoint>(this.listener.LocalEndPoint);
        case ListenerStarter.State.Listening:
          // Starting again while listening does not restart the listener and only reports its
          // local endpoint.
          return TaskHelper.FromResult<EndPoint>(this.listener.LocalEndPoint);
        case ListenerStarter.State.Closed:
          throw this.CreateDisposedException();
        default:
          throw new NotSupportedException();
      }
    }

    private Task StopCore(ListenerStarter.State current, StateGuard<ListenerStarter.State>.Setter setState)
    {
      switch (current)
      {
        case ListenerStarter.State.Stopped:
        // Stopping while already stopped or closed does nothing.
        case ListenerStarter.State.Closed:
          return TaskHelper.Completed;
        case ListenerStarter.State.Listening:
          this.listener.Stop();
          setState.Invoke(ListenerStarter.State.Stopped);
          return TaskHelper.Completed;
        default:
          throw new NotSupportedException();
      }
    }

    private void Unsubscribe() => this.observer = (IObserver<Socket>) null;

    private enum State
    {
      Stopped,
      Listening,
      Closed,
    }
  }
}
