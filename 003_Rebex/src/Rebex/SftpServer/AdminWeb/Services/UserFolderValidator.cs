/*
 * Reports whether a user folder exists and which access rights a Windows account has on it. A
 * missing directory gives Exists false and Unknown rights before any account is resolved. A null
 * account uses the SID from the function given to the constructor; otherwise the name is resolved
 * through WindowsAccount. An account that cannot be resolved gives Unknown rights, and resolved
 * SIDs go to AccessValidator.GetAccessControl.
 */
using System;
using System.IO;
using System.Security.Principal;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Users;
using Microsoft.AspNetCore.Http;

namespace Rebex.SftpServer.AdminWeb.Services
{
    public class UserFolderValidator : IUserPathValidator
    {
        private readonly Func<SecurityIdentifier> pritemexServiceUserSidFunc;

        public UserFolderValidator(Func<SecurityIdentifier> pritemexServiceUserSidFunc)
        {
            // Rejecting a null function here means GetSidFromWinAccount can call it without
            // checking.
            this.pritemexServiceUserSidFunc = pritemexServiceUserSidFunc ?? throw new ArgumentNullException(nameof(pritemexServiceUserSidFunc));
        }

        public ValidateUserPathResult ValidatePath(string account, string path)
        {
            if (!Directory.Exists(path))
            {
                return new ValidateUserPathResult { Exists = false, AccessRights = FileAccessRights.Unknown };
            }

            var rights = GetAccessRights(account, path);
            return new ValidateUserPathResult { Exists = true, AccessRights = rights };
        }

        private SecurityIdentifier GetSidFromWinAccount(string winAccount)
        {
            if (winAccount == null)
            {
                return pritemexServiceUserSidFunc();
            }
            // A name that does not resolve returns null, which GetAccessRights turns into Unknown
            // rights.
            if (!WindowsAccount.TryGetWindowsPrincipalOrDefault(winAccount, out WindowsAccount user))
            {
                return null;
            }

            return user.Sid;
        }

        private FileAccessRights GetAccessRights(string account, string path)
        {
            var sid = GetSidFromWinAccount(account);
            if (sid == null)
            {
                return FileAccessRights.Unknown;
            }

            return AccessValidator.GetAccessControl(sid, path);
        }
    }
}
