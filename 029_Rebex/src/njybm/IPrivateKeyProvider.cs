/*
 * Names a source of an SshPrivateKey and supplies that key and a password.
 */
namespace njybm {
    internal interface IPrivateKeyProvider {
        string Name {
            get;
        }
        string GetPassword();
        Rebex.Net.SshPrivateKey LoadKey();
    }
}
