/*
 * Creates a CustomFileSystemSshPrivateKeyCollection, which loads the keys of each file or
 * directory path while it is constructed, and returns it as its base type.
 */
using Rebex.SftpServer.KeyManagement;
using Serilog;

namespace Rebex.SftpServer.Context.X509
{
    using ILogger = Serilog.ILogger;
    public class CustomFileSystemSshPrivateKeyCollectionProvider : FileSystemSshPrivateKeyCollectionProvider
    {
        public RootedFileSystemSshPrivateKeyCollection GetKeys(ILogger logger, params string[] paths)
        {
            var collection = new CustomFileSystemSshPrivateKeyCollection(logger, paths);

            return collection;
        }

        public CustomFileSystemSshPrivateKeyCollectionProvider() { }
    }
}
