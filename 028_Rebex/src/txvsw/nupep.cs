using Rebex.Net.Servers.Ftp;

namespace txvsw
{
    internal class nupep
    {
        private readonly object aqpye;
        private FtpState hhnjs;

        public FtpState mewwu
        {
            get
            {
                return hhnjs;
            }
        }

        /// <summary>
        /// True for any state whose numeric value is 100 or above.
        /// </summary>
        public bool xdjwk
        {
            get { return (int)hhnjs >= 100; }
        }

        public nupep()
        {
            aqpye = new object();
            hhnjs = FtpState.Initializing;
        }

        /// <summary>
        /// Changes state under the lock and returns false when the change is refused. State 101 is
        /// final. Closing may only move to Closed. Starting is accepted only from state 0.
        /// </summary>
        public bool wcvvz(FtpState p0)
        {
            lock (aqpye)
            {
                if ((int)hhnjs == 101 || hhnjs == FtpState.Closing && p0 != FtpState.Closed)
                {
                    return false;
                }
                if (p0 == FtpState.Starting && (int)hhnjs != 0)
                {
                    return false;
                }
                hhnjs = p0;
                return true;
            }
        }
    }
}
