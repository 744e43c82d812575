/*
 * Delegate that decides whether a password is accepted for a given local user.
 */
namespace Rebex.SftpServer.Core;

public delegate bool PasswordCheck(LocalUser user, string password);
