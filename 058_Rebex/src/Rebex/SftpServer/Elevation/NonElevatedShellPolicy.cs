using System;

namespace Rebex.SftpServer.Elevation
{
    /// <summary>
    /// Allows shells to run only under the account of the host process.
    /// </summary>
    public class NonElevatedShellPolicy : IShellPolicy
    {
        private readonly bool _allowSystemAccount;
        private readonly UserAccount _hostProcessUser;

        /// <summary>
        /// Initializes a new instance of <see cref="NonElevatedShellPolicy"/>.
        /// </summary>
        public NonElevatedShellPolicy(bool allowSystemAccount, UserAccount hostProcessUser)
        {
            _allowSystemAccount = allowSystemAccount;
            _hostProcessUser = hostProcessUser ?? throw new ArgumentNullException(nameof(hostProcessUser));
        }

        /// <summary>
        /// Indicates whether shells can run at all, which is not the case under LocalSystem unless allowed.
        /// </summary>
        public bool IsAvailable
        {
            get
            {
                Platform.AssertWindows();
                // A host under LocalSystem offers shells only when the system account is
                // explicitly allowed.
                return _allowSystemAccount || _hostProcessUser.Sid != UserAccount.LocalSystem.Sid;
            }
        }

        /// <summary>
        /// Determines whether a shell can run under <paramref name="user"/>, which must be the host process user.
        /// </summary>
        public bool CanRun(ShellExec runAs, UserAccount? user)
        {
            Platform.AssertWindows();

            // No user means the shell runs as the host account itself, so only the LocalSystem
            // rule applies.
            if (user == null)
                return _allowSystemAccount || _hostProcessUser.Sid != UserAccount.LocalSystem.Sid;

            // Any account other than the host's is refused, because this policy never elevates.
            if (user.Sid != _hostProcessUser.Sid)
                return false;

            return IsAvailable;
        }
    }
}
