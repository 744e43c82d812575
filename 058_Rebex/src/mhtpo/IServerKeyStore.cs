/*
 * Declares a store of SSH private keys, each paired with its location, that loads keys from a
 * path.
 */
namespace mhtpo {
    public interface IServerKeyStore {
        System.Collections.Generic.ICollection<Rebex.SftpServer.KeyManagement.SshPrivateKeyWithLocation> Keys { get; }
        void Load(string path);
    }
}
