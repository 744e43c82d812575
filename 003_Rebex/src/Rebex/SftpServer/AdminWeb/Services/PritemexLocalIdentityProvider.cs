/*
 * Reports whether a directory exists and, if it does, which effective file access rights a
 * resolved Windows identity has on it. The identity comes from the special expression. A null
 * expression means the service user SID from the injected delegate; otherwise the text must parse
 * as an IdentityDescriptor.
 */
using System;
using System.IO;
using System.Security.Principal;

using Rebex.SftpServer.AdminWeb.Models;

namespace Rebex.SftpServer.AdminWeb.Services
{
    /// <summary>
    /// Provides methods for checking access rights of local identities to file system paths.
    /// </summary>
    public class PritemexLocalIdentityProvider : ILocalIdentityProvider
    {
        private readonly Func<SecurityIdentifier> _pritemexServiceUserSidFunc;

        /// <summary>
        /// Initializes a new instance of the <see cref="PritemexLocalIdentityProvider"/> class.
        /// </summary>
        public PritemexLocalIdentityProvider(Func<SecurityIdentifier> pritemexServiceUserSidFunc)
        {
            // A null delegate is rejected here, so the later call in DiscoverSecurityIdentifier
            // cannot dereference null.
            _pritemexServiceUserSidFunc = pritemexServiceUserSidFunc ?? throw new ArgumentNullException(nameof(pritemexServiceUserSidFunc));
        }

        /// <summary>
        /// Validates file system config item server-side.
        /// </summary>
        public ValidateUserPathResult ValidateFileSystemPath(string specialExpression, string virtualPath)
        {
            // Only directories count; a path that names a file or nothing yields Exists = false.
            if (Directory.Exists(virtualPath))
            {
                var accessRights = GetConfigItemAccessRights(specialExpression, virtualPath);
                return new ValidateUserPathResult { Exists = true, AccessRights = accessRights };
            }

            // Uses the same -1 cast that GetConfigItemAccessRights returns when no identity
            // resolves.
            return new ValidateUserPathResult { Exists = false, AccessRights = (Rebex.SftpServer.FileAccessRights) (-1) };
        }

        private SecurityIdentifier? DiscoverSecurityIdentifier(string? special)
        {
            // The delegate runs on every call, so the SID is not cached here.
            if (special == null) return _pritemexServiceUserSidFunc();

            // not Pritemex special
            if (!IdentityDescriptor.TryParse(special, out var identityDescriptor)) return null;

            return identityDescriptor.SecurityIdentifier;
        }

        private Rebex.SftpServer.FileAccessRights GetConfigItemAccessRights(string specialExpression, string virtualPath)
        {
            var securityIdentifier = DiscoverSecurityIdentifier(specialExpression);
            if (securityIdentifier is null)
                return (Rebex.SftpServer.FileAccessRights) (-1);

            return SystemSecurityDiscovery.GetEffectiveAccessRights(securityIdentifier, virtualPath);
        }

    }
}
