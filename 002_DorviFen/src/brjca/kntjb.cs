using System;
using System.Security.Principal;
using Microsoft.Win32.SafeHandles;

namespace brjca
{
    /// <summary>
    /// User context that optionally provides impersonation capabilities
    /// </summary>
    public class kntjb : dxhdd, IDisposable
    {
        /// <summary>Mount point of the User</summary>
        public const string yorws = "/mount";
        /// <summary>File system of the User</summary>
        private readonly rygji fileSystem;
        /// <summary>Impersonation data</summary>
        private readonly qcsko impersonation;
        /// <summary>If disposed</summary>
        private int disposed;

        private kntjb(sfxsc user, rygji fs, qcsko impersonationData) : base(user.zolmc)
        {
            huzwd = user;
            vpqqc(fs.svewr, g.w(20246));

            // When impersonation data is present, file operations for this user are run under that
            // user's access token.
            fileSystem = fs; impersonation = impersonationData; if (impersonation != null) { bkrjr.wqrsu(this, g.w(20241), asttf(impersonation.hiala)); }
        }

        /// <summary>Factory that creates an instance</summary>
        public static kntjb xofej(sfxsc p0, qcsko p1) { var fs = new rygji(p0.oefpk); var user = new kntjb(p0, fs, p1); return user; }
        /// <summary>Accessor for current Impersonation, if Impersonation is active</summary>
        public qcsko axdwg => this.impersonation;
        /// <summary>Accessor for looking up the underlying User profile</summary>
        public sfxsc huzwd { get; }
        /// <summary>
        /// Interlocked exchange makes disposal happen once even if Dispose is called again or from
        /// several threads.
        /// </summary>
        public void Dispose() { var exi = 1; if (System.Threading.Interlocked.Exchange(ref disposed, exi) == 0) { fileSystem?.Dispose(); impersonation?.Dispose(); } }
        /// <summary>
        /// Returns a wrapper that runs each given function under the captured token and hands back
        /// its result.
        /// </summary>
        internal static Func<Func<object>, object> asttf(SafeAccessTokenHandle p0) { var accessTokenHandle = p0; return func => WindowsIdentity.RunImpersonated(accessTokenHandle, func); }
    }
}
