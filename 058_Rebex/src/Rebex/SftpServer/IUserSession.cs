/*
 * A user's session, which hands out that user's file system.
 */
namespace Rebex.SftpServer
{
    public interface IUserSession
    {
        UserFileSystem GetFileSystem();
    }
}
