/*
 * Holds the FTP server state and checks each transition under a lock. Closed is final, Closing may
 * move only to Closed, and Starting is accepted only from Initializing.
 */
using Rebex.Net.Servers.Ftp;
namespace Rebex.FileServer.Internal;

internal class ServerStateHolder
{
    private readonly object syncRoot = new();
    private FtpState state = FtpState.Initializing;

    public FtpState State => state;

    public bool IsClosed => (int)state >= 100;

    public bool TrySetState(FtpState newState)
    {
        lock (syncRoot)
        {
            if (state == FtpState.Closed) return false;
            if (state == FtpState.Closing)
                if (newState != FtpState.Closed)
                    return false;
            if (newState == FtpState.Starting && state != FtpState.Initializing)
                return false;
            state = newState;
        }
        return true;
    }
}
