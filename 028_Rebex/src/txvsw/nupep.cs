/*
 * Holds one FtpState behind a lock and applies changes through TryUpdate. A Closed state accepts
 * no further change, Closing may move only to Closed, and Starting may be entered only from
 * Initializing. IsOpened compares the state's numeric value with 100.
 */
using Rebex.Net.Servers.Ftp;

namespace txvsw
{
    internal class nupep
    {
        private readonly object lockObj;
        private FtpState state;

        public FtpState mewwu
        {
            get
            {
                return state;
            }
        }

        public bool IsOpened
        {
            get { return (int)state >= 100; }
        }

        public nupep()
        {
            lockObj = new object();
            state = FtpState.Initializing;
        }

        public bool TryUpdate(FtpState newState)
        {
            lock (lockObj)
            {
                // && binds tighter than ||, so Closed rejects every update while Closing rejects
                // all but Closed.
                if (state == FtpState.Closed || state == FtpState.Closing && newState != FtpState.Closed)
                {
                    return false;
                }
                if (newState == FtpState.Starting && state != FtpState.Initializing)
                {
                    return false;
                }
                state = newState;
                return true;
            }
        }
    }
}
