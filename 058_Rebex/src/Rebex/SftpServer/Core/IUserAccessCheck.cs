/*
 * Single check of whether a local user is allowed, given an optional access context that may be
 * null.
 */
namespace Rebex.SftpServer.Core;

public interface IUserAccessCheck
{
    bool IsAllowed(LocalUser user, AccessContext? context);
}
