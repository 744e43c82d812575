/*
 * Implements the ASP.NET Core Identity role store for AdminRole as a store with no roles. Dispose
 * does nothing, and the two getters for role id and role name return completed tasks holding null.
 * Every other member throws NotSupportedException, so creating, changing or looking up roles
 * through this store fails.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;

namespace Rebex.SftpServer.AdminWeb.Services
{
    public class EmptyRoleStore : IRoleStore<AdminRole>
    {
        public void Dispose()
        {
        }

        public Task<IdentityResult> CreateAsync(AdminRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> UpdateAsync(AdminRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> DeleteAsync(AdminRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// This returns null instead of throwing, so code that only reads a role's id or name gets
        /// null rather than an exception.
        /// </summary>
        public Task<string> GetRoleIdAsync(AdminRole role, CancellationToken cancellationToken)
        {
            return Task.FromResult((string)null);
        }

        public Task<string> GetRoleNameAsync(AdminRole role, CancellationToken cancellationToken)
        {
            return Task.FromResult((string)null);
        }

        public Task SetRoleNameAsync(AdminRole role, string roleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike GetRoleNameAsync, the normalized-name getter throws.
        /// </summary>
        public Task<string> GetNormalizedRoleNameAsync(AdminRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task SetNormalizedRoleNameAsync(AdminRole role, string normalizedName,
            CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Lookups by id or name throw rather than returning null for "not found".
        /// </summary>
        public Task<AdminRole> FindByIdAsync(string roleId, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<AdminRole> FindByNameAsync(string normalizedRoleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }
    }
}
