/*
 * Delegate that checks a password for a user account and returns a boolean result.
 */
using Rebex.SftpServer.Users;

namespace Rebex.SftpServer.Cli;

public delegate bool PasswordCheck(UserAccount user, string password);
