/*
 * Holds a session's FtpState and guards every change with a lock. TryUpdate refuses any change
 * once the state is Closed, allows only Closed after Closing, and allows Starting only from
 * Initializing. Every other change succeeds, including setting the same state again. Value is read
 * without the lock, and IsOpened is true for states whose numeric value is 100 or higher.
 */
#pragma warning disable CS1591, CS0419
using System.Threading;
using Rebex;
using Rebex.Net.Servers.Ftp;
namespace ityul
{
    internal class tfywj
    {
        private readonly object syncRoot;
        private Rebex.Net.Servers.Ftp.FtpState state;
        public Rebex.Net.Servers.Ftp.FtpState Value
        {
            get
            {
                return this.state;
            }
        }

        public bool IsOpened
        {
            get
            {
                return (int)this.state >= 100;
            }
        }

        public tfywj()
        {
            this.syncRoot = new object();
            this.state = Rebex.Net.Servers.Ftp.FtpState.Initializing;
        }

        public bool TryUpdate(Rebex.Net.Servers.Ftp.FtpState newState)
        {
            object lockObject = this.syncRoot;
            System.Threading.Monitor.Enter(lockObject);
            try
            {
                if (this.state == Rebex.Net.Servers.Ftp.FtpState.Closed)
                {
                    return false;
                }

                // A second request for Closing also returns false, so only one caller succeeds in
                // moving the state into Closing.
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
            finally
            {
                System.Threading.Monitor.Exit(lockObject);
            }

            return true;
        }
    }
}
#pragma warning restore
