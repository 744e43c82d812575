/*
 * Satisfies the ASP.NET Core Identity role store contract without any backing storage. Every
 * create, update, delete, name-setting, normalized-name and lookup call throws
 * NotSupportedException, while the getters for role id and role name return a completed null.
 * Dispose holds nothing to release.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;

namespace Rebex.SftpServer.AdminWeb.Services
{
    /// <summary>
    /// An <see cref="IRoleStore{TRole}"/> that supports no role operations.
    /// </summary>
    public class NoReadRoleStore : IRoleStore<IdentityRole>
    {
        /// <inheritdoc />
        public void Dispose()
        {
        }

        /// <inheritdoc />
        public Task<IdentityResult> CreateAsync(IdentityRole role, CancellationToken cancellationToken)
        {
            // Any caller that tries to persist a role fails at once with NotSupportedException,
            // not with a failed IdentityResult.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task<IdentityResult> UpdateAsync(IdentityRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task<IdentityResult> DeleteAsync(IdentityRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task<string?> GetRoleIdAsync(IdentityRole role, CancellationToken cancellationToken)
        {
            // Returns a completed task holding null, so awaiting callers get no id rather than an
            // exception.
            return Task.FromResult<string?>(null); // it is still called so return something trivial
        }

        /// <inheritdoc />
        public Task<string?> GetRoleNameAsync(IdentityRole role, CancellationToken cancellationToken)
        {
            return Task.FromResult<string?>(null); // it is still called so return something trivial
        }

        /// <inheritdoc />
        public Task SetRoleNameAsync(IdentityRole role, string? roleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task<string> GetNormalizedRoleNameAsync(IdentityRole role, CancellationToken cancellationToken)
        {
            // Unlike the id and name getters, this throws, so any path that needs a normalized
            // role name fails.
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task SetNormalizedRoleNameAsync(IdentityRole role, string normalizedName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task<IdentityRole?> FindByIdAsync(string roleId, CancellationToken cancellationToken)
        {
            // Lookups by id or by name throw rather than returning null, so a caller cannot treat
            // them as "role not found".
            throw new NotSupportedException();
        }

        /// <inheritdoc />
        public Task<IdentityRole?> FindByNameAsync(string? normalizedRoleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }
    }
}
