/*
 * Holds an FtpState behind a lock and accepts only some transitions.
 */
namespace hpetd
{
    internal class ryigc
    {
        private readonly object syncRoot;

        private Rebex.Net.Servers.Ftp.FtpState state;

        public Rebex.Net.Servers.Ftp.FtpState Value => state;

        /// <summary>
        /// Counts every state whose numeric value is 100 or more as opened.
        /// </summary>
        public bool IsOpened => (int)state >= 100;

        public ryigc()
        {
            this.syncRoot = new object();
            this.state = Rebex.Net.Servers.Ftp.FtpState.Initializing;
        }

        /// <summary>
        /// Closed accepts no change, Closing may only become Closed, and Starting can only follow
        /// Initializing; every other move succeeds.
        /// </summary>
        public bool TryUpdate(Rebex.Net.Servers.Ftp.FtpState newState)
        {
            lock (this.syncRoot)
            {
                if (this.state == Rebex.Net.Servers.Ftp.FtpState.Closed)
                {
                    return false;
                }
                if (this.state == Rebex.Net.Servers.Ftp.FtpState.Closing && newState != Rebex.Net.Servers.Ftp.FtpState.Closed)
                {
                    return false;
                }
                if (newState == Rebex.Net.Servers.Ftp.FtpState.Starting && this.state != Rebex.Net.Servers.Ftp.FtpState.Initializing)
                {
                    return false;
                }
                this.state = newState;
            }
            return true;
        }
    }
}
