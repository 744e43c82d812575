/*
 * Tracks a channel's lifecycle with five ldnbr flags, two send and receive permission booleans,
 * and two kxyew completions, one for dispose and one for shutdown. TryStart, TryClose,
 * TryRequestShutdown and TryRequestDispose return the bool results of their flags' afeou calls.
 * Start turns send and receive on; close, shutdown and DisableSend turn them off. The Ensure and
 * ThrowIfDisposed helpers let callers check the state before sending or receiving. A send failure
 * passed to DisableSend is kept in ChannelException and marks the send side broken.
 */
using System;
using System.Threading.Tasks;
using xaaom;

namespace xaaom;

internal abstract class ChannelStateBase
{
    public const string SendChannelInvalidMessage =
        "Could not send data. (Send) channel is invalid/disposed.";

    public const string ReceiveChannelInvalidMessage =
        "Could not receive data. (Receive) channel is invalid/disposed.";

    public const string NotStartedMessage =
        "The channel is not started. Call method Start first.";

    protected readonly ldnbr startCalledFlag = new ldnbr();
    protected readonly ldnbr startedFlag = new ldnbr();
    protected readonly ldnbr disposeRequestedFlag = new ldnbr();
    protected readonly ldnbr closeFlag = new ldnbr();
    protected readonly ldnbr shutdownRequestedFlag = new ldnbr();
    protected readonly kxyew<object> disposeCompletion = new kxyew<object>();
    private bool receiveAllowed;
    private bool sendAllowed;
    private bool sendChannelBroken;
    private kxyew<int> shutdownCompletion = new kxyew<int>();

    private dqdmk<Exception> channelException;

    protected ChannelStateBase()
    {
        // Both permissions start off; in this class only TryStart sets them true.
        ReceiveAllowed = (SendAllowed = false);
        // DisableSend stores an exception here only while ChannelException.tqkfh is true.
        ChannelException = dqdmk<Exception>.mkuhc;
    }

    public bool ReceiveAllowed
    {
        get { return receiveAllowed; }
        set { receiveAllowed = value; }
    }

    public bool SendAllowed
    {
        get { return sendAllowed; }
        set { sendAllowed = value; }
    }

    public bool IsSendChannelBroken
    {
        get { return sendChannelBroken; }
        private set { sendChannelBroken = value; }
    }

    public System.Threading.Tasks.Task DisposeTask
    {
        get { return disposeCompletion.ulvvh; }
    }

    public bool WasStartCalled
    {
        get { return startCalledFlag.kbyyr; }
    }

    public System.Threading.Tasks.Task ShutdownTask
    {
        get { return ShutdownCompletion.ulvvh; }
    }

    public kxyew<int> ShutdownCompletion
    {
        get { return shutdownCompletion; }
        private set { shutdownCompletion = value; }
    }

    public dqdmk<Exception> ChannelException
    {
        get { return channelException; }
        set { channelException = value; }
    }

    public bool IsShutdownRequested
    {
        get { return shutdownRequestedFlag.kbyyr; }
    }

    public bool TryStart()
    {
        bool flag;
        // Both flags must report success. Because && short-circuits, startedFlag.afeou is not
        // called when startCalledFlag.afeou returns false.
        if (flag = (startCalledFlag.afeou() && startedFlag.afeou()))
        {
            ReceiveAllowed = (SendAllowed = true);
        }
        return flag;
    }

    public void DisableSend(Exception exception = null)
    {
        // A null exception only clears SendAllowed. With an exception the send side is also marked
        // broken, and the exception replaces ChannelException only if tqkfh is true.
        if (exception != null)
        {
            if (ChannelException.tqkfh)
            {
                ChannelException = exception;
            }
            IsSendChannelBroken = true;
        }
        SendAllowed = false;
    }

    public void DisableReceive()
    {
        ReceiveAllowed = false;
    }

    public bool TryClose()
    {
        bool flag;
        // Both permissions are cleared only when closeFlag.afeou succeeds.
        if (flag = closeFlag.afeou())
        {
            SendAllowed = (ReceiveAllowed = false);
        }

        return flag;
    }

    public bool TryRequestShutdown()
    {
        return shutdownRequestedFlag.afeou();
    }

    /// <summary>
    /// Passes null, so IsSendChannelBroken and ChannelException stay unchanged.
    /// </summary>
    public void DisableSendAndReceive()
    {
        DisableSend(null);
        DisableReceive();
    }

    public bool TryRequestDispose()
    {
        return disposeRequestedFlag.afeou();
    }

    public void ThrowIfDisposed<TObject>()
    {
        // Reads the dispose completion's task, not disposeRequestedFlag, so TryRequestDispose
        // alone does not make this throw; CompleteDispose is what feeds that completion.
        if (disposeCompletion.ulvvh.IsCompleted) throw new ObjectDisposedException(typeof(TObject).FullName);
    }

    public void ThrowIfDisposed<TObject>(string message)
    {
        if (disposeCompletion.ulvvh.IsCompleted) throw new ObjectDisposedException(typeof(TObject).FullName, message);
    }

    public void EnsureSendAllowed(Func<Exception, Exception> wrapException)
    {
        // The InvalidOperationException is handed to wrapException and whatever it returns is
        // thrown, so the caller chooses the exception type.
        if (!SendAllowed) throw wrapException(new InvalidOperationException(SendChannelInvalidMessage));
    }

    public void EnsureReceiveAllowed(Func<Exception, Exception> wrapException)
    {
        if (!ReceiveAllowed) throw wrapException(new InvalidOperationException(ReceiveChannelInvalidMessage));
    }

    public void EnsureStarted(Func<Exception, Exception> wrapException)
    {
        // Reads startedFlag, the second flag TryStart touches, not startCalledFlag, which
        // WasStartCalled reports.
        if (!startedFlag.kbyyr) throw wrapException(new InvalidOperationException(NotStartedMessage));
    }

    public void CompleteDispose()
    {
        disposeCompletion.fyndn(null);
    }

    public void CompleteShutdown()
    {
        // Send is switched off before the shutdown completion receives 0, without marking the send
        // side broken.
        DisableSend(null);
        ShutdownCompletion.fyndn(0);
    }

    /// <summary>
    /// Formats nine status values for diagnostics; the argument order must match the placeholders
    /// {0} to {8}.
    /// </summary>
    public override string ToString()
    {
        return qugru.eifgz("WasStartCalled: {0}, ReceiveAllowed: {1}, SendAllowed: {2}, IsSendChannelBroken: {3}, ChannelException: {4}, DisposeTask completed: {5}, IsDispose requested: {6}, ShutdownTask completed: {7}, IsShutdownRequested: {8}", WasStartCalled, ReceiveAllowed, SendAllowed, IsSendChannelBroken, ChannelException, DisposeTask.IsCompleted, disposeRequestedFlag.kbyyr, ShutdownTask.IsCompleted, IsShutdownRequested);
    }
}
