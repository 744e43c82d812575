/*
 * Holds a connection state and moves it under a lock, rejecting moves out of Aborted, moves out of
 * Closing to any state but Closed, and entry to Starting from any state except Initializing.
 */
namespace qjcun
{
    internal class xbaiy
    {
        // Synchronizes access to FTP state.
        private readonly object syncRoot;

        private Rebex.Net.Servers.Ftp.FtpState state;

        public Rebex.Net.Servers.Ftp.FtpState bupkg => state;

        /// <summary>
        /// True for Closed and every enum value ordered after it.
        /// </summary>
        public bool isxqu => state >= Rebex.Net.Servers.Ftp.FtpState.Closed;

        public xbaiy()
        {
            syncRoot = new object();
            state = Rebex.Net.Servers.Ftp.FtpState.Initializing;
        }

        public bool qpxea(Rebex.Net.Servers.Ftp.FtpState newState)
        {
            lock (syncRoot)
            {
                // Aborted is terminal, and Closing may only move on to Closed.
                if (state == Rebex.Net.Servers.Ftp.FtpState.Aborted ||
                    (state == Rebex.Net.Servers.Ftp.FtpState.Closing && newState != Rebex.Net.Servers.Ftp.FtpState.Closed))
                {
                    return false;
                }

                if (newState == Rebex.Net.Servers.Ftp.FtpState.Starting && state != Rebex.Net.Servers.Ftp.FtpState.Initializing)
                {
                    return false;
                }

                state = newState;
                return true;
            }
        }
    }
}
