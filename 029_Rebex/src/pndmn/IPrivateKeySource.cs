/*
 * Names a private key and supplies its password and the loaded SshPrivateKey.
 */
namespace pndmn {
    using Rebex.Net;
    internal interface IPrivateKeySource {
        string Name { get;}
        string GetPassword();
        Rebex.Net.SshPrivateKey LoadKey();
    }
}
