/*
 * Carries the user grid rows for the admin web's user list, optionally with the default
 * impersonation account.
 */
using JetBrains.Annotations;

namespace Rebex.SftpServer.AdminWeb.Models
{
    [PublicAPI]
    public class GetUsersModel
    {
        public GetUsersModel(UserGridViewModel[] users)
        {
            Users = users;
        }

        public GetUsersModel([CanBeNull] string defaultImpersonationAccount, UserGridViewModel[] users)
        {
            DefaultImpersonationAccount = defaultImpersonationAccount;
            Users = users;
            // Set only here, so a null account given to this constructor can be told apart from
            // one the first constructor never loaded.
            DefaultImpersonationAccountLoaded = true;
        }

        public bool DefaultImpersonationAccountLoaded { get; }

        [CanBeNull]
        public string DefaultImpersonationAccount { get; }

        public UserGridViewModel[] Users { get; }
    }
}
