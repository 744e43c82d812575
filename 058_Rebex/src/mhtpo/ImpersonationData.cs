using System;
namespace mhtpo
{
    /// <summary>
    /// Holds the impersonation data used for file access and for running processes.
    /// </summary>
    public class ImpersonationData : IDisposable
    {
        /// <summary>
        /// Gets an instance of <see cref="ImpersonationData" /> that carries no impersonation data.
        /// </summary>
        public static readonly ImpersonationData Anonymous = new ImpersonationData();

        private Microsoft.Win32.SafeHandles.SafeAccessTokenHandle fileAccessToken;
        private Microsoft.Win32.SafeHandles.SafeAccessTokenHandle processToken;
        private readonly gfogw processUser;
        private readonly string processPassword;

        private ImpersonationData() { }

        public ImpersonationData(Microsoft.Win32.SafeHandles.SafeAccessTokenHandle fileAccessImpersonationToken, Microsoft.Win32.SafeHandles.SafeAccessTokenHandle processImpersonationToken)
        {
            this.fileAccessToken = fileAccessImpersonationToken;
            // Any non-null process token makes this constructor throw, so the stored process token
            // is always null here.
            if (processImpersonationToken != null) throw jvcha.mpqtt;
            this.processToken = processImpersonationToken;
        }

        public ImpersonationData(
            Microsoft.Win32.SafeHandles.SafeAccessTokenHandle fileAccessImpersonationToken,
            gfogw processImpersonationUser,
            string processImpersonationPassword)
        {
            this.fileAccessToken = fileAccessImpersonationToken;
            // Construction throws if either the process user or the process password is given.
            if (processImpersonationUser != null || processImpersonationPassword != null) throw jvcha.mpqtt;
            this.processUser = processImpersonationUser;
            this.processPassword = processImpersonationPassword;
        }

        /// <summary>
        /// The token that file access to the file system will use.
        /// </summary>
        public Microsoft.Win32.SafeHandles.SafeAccessTokenHandle FileAccessImpersonationToken => fileAccessToken;

        /// <summary>
        /// The token that processes will use.
        /// </summary>
        public Microsoft.Win32.SafeHandles.SafeAccessTokenHandle ProcessImpersonationToken => processToken;
        public gfogw ProcessImpersonationUser => processUser;
        public string ProcessImpersonationPassword => processPassword;

        /// <summary>
        /// Closes both impersonation tokens.
        /// </summary>
        public void Dispose()
        {
            // Exchange takes each token out before disposing it, so repeated or concurrent Dispose
            // calls close each handle at most once.
            Microsoft.Win32.SafeHandles.SafeAccessTokenHandle t;
            t = System.Threading.Interlocked.Exchange(ref this.fileAccessToken, null);
            if (t != null) t.Dispose();
            t = System.Threading.Interlocked.Exchange(ref this.processToken, null);
            if (t != null) t.Dispose();
        }
    }
}
