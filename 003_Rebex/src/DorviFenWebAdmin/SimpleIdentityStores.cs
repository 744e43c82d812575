/*
 * Adapts a users configuration to the ASP.NET Core Identity user and role store contracts, so that
 * sign-in and role checks can read users without ever writing them. Lookups by id and by name both
 * go through the configuration cast to IUserRepository, because a user's id and name are the same
 * Username value. Role membership comes from each user's own Roles collection. The role store
 * answers id and name queries with null, while user writes, normalized-name access and listing
 * users by role throw NotSupportedException. The store holds only the configuration reference, so
 * Dispose has nothing to release.
 */
using Microsoft.AspNetCore.Identity;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;


namespace DorviFenWebAdmin
{
	public sealed class SimpleUserStore : IUserRoleStore<WebUser>
	{
        private readonly UsersConfiguration usersConfiguration;

        /// <summary>
        /// The configuration is required, so a null argument fails at construction rather than at
        /// the first lookup.
        /// </summary>
        public SimpleUserStore(UsersConfiguration usersConfiguration) => this.usersConfiguration = usersConfiguration ?? throw new ArgumentNullException(v.ak(6619));


        public void Dispose() { }

        /// <summary>
        /// The id and the user name are the same value, so FindByIdAsync and FindByNameAsync
        /// resolve users through the same repository lookup.
        /// </summary>
        public Task<string> GetUserIdAsync(WebUser user, CancellationToken cancellationToken)
        {
            return Task.FromResult(user.Username);
        }

        public Task<string> GetUserNameAsync(WebUser user, CancellationToken cancellationToken)
        {
            return Task.FromResult(user.Username);
        }

        public Task SetUserNameAsync(WebUser user, string userName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<string> GetNormalizedUserNameAsync(WebUser user, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task SetNormalizedUserNameAsync(WebUser user, string normalizedName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> CreateAsync(WebUser user, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> UpdateAsync(WebUser user, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> DeleteAsync(WebUser user, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The boolean result of TryGetUser is ignored, and the task carries whatever the
        /// repository wrote to user. The cast requires the configuration object to implement
        /// IUserRepository, or an InvalidCastException is thrown.
        /// </summary>
        public Task<WebUser> FindByIdAsync(string userId, CancellationToken cancellationToken)
        {
            ((IUserRepository)usersConfiguration).TryGetUser(userId, out WebUser user);
            return Task.FromResult(user);
        }

        /// <summary>
        /// The normalized name goes to TryGetUser unchanged, so whether it matches depends on how
        /// the repository compares it with Username.
        /// </summary>
        public Task<WebUser> FindByNameAsync(string normalizedUserName, CancellationToken cancellationToken)
        {
            ((IUserRepository)usersConfiguration).TryGetUser(normalizedUserName, out WebUser user);
            return Task.FromResult(user);
        }

        public Task AddToRoleAsync(WebUser user, string roleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task RemoveFromRoleAsync(WebUser user, string roleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IList<string>> GetRolesAsync(WebUser user, CancellationToken cancellationToken)
        {
            // ToList builds a new list, so a caller that edits the returned IList does not change
            // user.Roles.
            return Task.FromResult((IList<string>)user.Roles.ToList());
        }

        public Task<bool> IsInRoleAsync(WebUser user, string roleName, CancellationToken cancellationToken)
        {
            // Matching uses the Roles collection's own Contains comparison against the exact
            // roleName passed in.
            return Task.FromResult(user.Roles.Contains(roleName));
        }

        public Task<IList<WebUser>> GetUsersInRoleAsync(string roleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }
    }

	/// <summary>
	/// Holds a role's id and name. Both are required members, so every object initializer must set
	/// them.
	/// </summary>
	public class SimpleRole
	{
        private string id;
        private string name;


        public required string Id { get => id; set => id = value; }
        public required string Name { get => name; set => name = value; }
    }

    public class SimpleRoleStore : IRoleStore<SimpleRole>
    {
        public void Dispose() { }

        public Task<IdentityResult> CreateAsync(SimpleRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> UpdateAsync(SimpleRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<IdentityResult> DeleteAsync(SimpleRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }      

        /// <summary>
        /// Returns null for every role, so this store exposes no role identity. Membership
        /// questions are answered by SimpleUserStore from the user's Roles.
        /// </summary>
        public Task<string> GetRoleIdAsync(SimpleRole role, CancellationToken cancellationToken)
        {
            return Task.FromResult((string)null);
        }

        public Task<string> GetRoleNameAsync(SimpleRole role, CancellationToken cancellationToken)
        {
            return Task.FromResult((string)null);
        }

        public Task SetRoleNameAsync(SimpleRole role, string roleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<string> GetNormalizedRoleNameAsync(SimpleRole role, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task SetNormalizedRoleNameAsync(SimpleRole role, string normalizedName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<SimpleRole> FindByIdAsync(string roleId, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }

        public Task<SimpleRole> FindByNameAsync(string normalizedRoleName, CancellationToken cancellationToken)
        {
            throw new NotSupportedException();
        }
    }
}
