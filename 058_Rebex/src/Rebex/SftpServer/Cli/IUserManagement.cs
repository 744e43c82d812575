/*
 * Read-only lookup, listing and counting of user accounts; TryGetValue and ContainsKey accept a
 * null name, and a true TryGetValue result guarantees a non-null user.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Cli;

/// <summary>
/// Provides read access to user accounts.
/// </summary>
public interface IUserManagement
{
	UserAccount this[string username] { get; }

	IReadOnlyCollection<UserAccount> Items();

	int Count();

	bool TryGetValue(string? username, [NotNullWhen(true)] out UserAccount? user);

	bool ContainsKey(string? username);
}
