/*
 * Holds one user's session state. It builds a kaojt from the user's path mappings and passes its
 * qvumd to uptlv. When the impersonation data holds a token, it also registers a runner that
 * executes callbacks under that Windows token. Dispose releases the file system and the
 * impersonation data once.
 */
using System;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using Rebex.SftpServer.Users;

namespace bravanix
{
    public class UserSession : kvxqd, IDisposable
    {
        public const string MountPath = "/mount";
        private readonly kaojt fileSystem;
        private readonly uzolr impersonationData;
        private int disposed;
        private readonly User user;

        private UserSession(User user, kaojt fs, uzolr impersonationData)
            : base(user.Username, (string)null)
        {
            // The base constructor has already run by this point, so a null user fails there,
            // before this check.
            if (impersonationData == null)
                throw new ArgumentNullException(nameof(impersonationData));

            this.user = user;
            this.uptlv(fs.qvumd, string.Empty);
            this.fileSystem = fs;
            this.impersonationData = impersonationData;

            if (this.impersonationData.uxkvb != null)
            {
                ocskc.ledmf(this, "事件JLKF", (object)CreateImpersonationRunner(this.impersonationData.uxkvb));
            }
        }

        public static UserSession Create(User user, uzolr impersonationData)
        {
            return new UserSession(user, new kaojt(user.PathMappings), impersonationData);
        }

        public uzolr ImpersonationData => this.impersonationData;

        public User UserAccount => this.user;

        public void Dispose()
        {
            // Interlocked.Exchange lets only the first of any repeated or concurrent calls dispose
            // the resources.
            if (Interlocked.Exchange(ref this.disposed, 1) == 0)
            {
                this.fileSystem?.Dispose();
                this.impersonationData?.Dispose();
            }
        }

        internal static Func<Func<object>, object> CreateImpersonationRunner(SafeAccessTokenHandle token)
        {
            // Each action given to the runner runs under the token through
            // WindowsIdentity.RunImpersonated, and its result is returned.
            return (Func<object> action) => WindowsIdentity.RunImpersonated<object>(token, action);
        }
    }
}
