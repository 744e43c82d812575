/*
 * Checks a password for a user, returning true when it is accepted.
 */
namespace Rebex.SftpServer
{
    public delegate bool PasswordValidator(SftpUser user, string password);
}
