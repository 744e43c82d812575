/*
 * A collection of server private keys, each paired with its location; Add takes a key path.
 */
using System.Collections.Generic;
using Rebex.SftpServer.KeyManagement;

namespace Rebex.SftpServer
{
    public interface IServerKeyStore
    {
        ICollection<SshPrivateKeyWithLocation> Keys { get; }

        void Add(string path);
    }
}
