/*
 * Read-only bridge from ASP.NET Core Identity to the SFTP server's users. A user's Username serves
 * as both its id and its name. Both lookups call IUserRepository.GetUser on the injected user
 * manager, and role checks read the user's own Roles list. The create, update, delete, rename and
 * role-change methods throw NotSupportedException, as do the normalized-name methods and
 * GetUsersInRoleAsync.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Identity;
using Rebex.SftpServer.Users;
using System;

namespace Rebex.SftpServer.AdminWeb
{
	public sealed class UserStore : IUserStore<User>, IUserRoleStore<User>
	{
		private readonly IUserManager userManager;

		public UserStore(IUserManager userManager)
		{
			this.userManager = userManager ?? throw new ArgumentNullException(nameof(userManager));
		}

		/// <summary>
		/// Nothing is owned, so there is nothing to release.
		/// </summary>
		public void Dispose()
		{ }

		public Task<string> GetUserIdAsync(User user, CancellationToken cancellationToken)
		{
			return Task.FromResult(user.Username);
		}

		public Task<string> GetUserNameAsync(User user, CancellationToken cancellationToken)
		{
			return Task.FromResult(user.Username);
		}

		public Task SetUserNameAsync(User user, string userName, CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		public Task<string> GetNormalizedUserNameAsync(User user, CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		public Task SetNormalizedUserNameAsync(User user, string normalizedName, CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		public Task<IdentityResult> CreateAsync(User user, CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		public Task<IdentityResult> UpdateAsync(User user, CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		public Task<IdentityResult> DeleteAsync(User user, CancellationToken cancellationToken)
		{
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// The cast requires the user manager to implement IUserRepository as well, which the
		/// container registrations satisfy by binding both interfaces to one object; because the id
		/// is the username, this is the same lookup as FindByNameAsync.
		/// </summary>
		public Task<User> FindByIdAsync(string userId, CancellationToken cancellationToken)
		{
			((IUserRepository)userManager).GetUser(userId, out var user);
			return Task.FromResult(user);
		}

		/// <summary>
		/// Whatever name Identity passes in is used unchanged, so matching follows GetUser's own
		/// comparison.
		/// </summary>
		public Task<User> FindByNameAsync(string normalizedUserName, CancellationToken cancellationToken)
		{
			((IUserRepository)userManager).GetUser(normalizedUserName, out var user);
			return Task.FromResult(user);
		}

		public Task AddToRoleAsync(User user, string roleName, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}

		public Task RemoveFromRoleAsync(User user, string roleName, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}

		public Task<IList<string>> GetRolesAsync(User user, CancellationToken cancellationToken)
		{
			return Task.FromResult<IList<string>>(user.Roles);
		}

		/// <summary>
		/// Membership is a Contains check on the user's Roles list.
		/// </summary>
		public Task<bool> IsInRoleAsync(User user, string roleName, CancellationToken cancellationToken)
		{
			return Task.FromResult(user.Roles.Contains(roleName));
		}

		public Task<IList<User>> GetUsersInRoleAsync(string roleName, CancellationToken cancellationToken)
		{
			throw new NotSupportedException();
		}
	}
}
