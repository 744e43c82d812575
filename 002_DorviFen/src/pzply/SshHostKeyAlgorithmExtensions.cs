/*
 * Checks whether a host key's izdgq algorithm falls under an algorithm chosen on the command line.
 */
namespace pzply;

public static class SshHostKeyAlgorithmExtensions
{
    /// <summary>
    /// Maps the command-line value to one or more Rebex host key algorithms and compares izdgq
    /// against them; Dsa and Dss both map to DSS.
    /// </summary>
    public static bool Matches(this zvkho hostKey, Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm algorithm)
    {
        // Plain Ecdsa accepts all three curve sizes, so an ECDsa384 key matches Ecdsa and Ecdsa384
        // but not Ecdsa256; an unlisted value throws ArgumentException rather than returning
        // false.
        return algorithm switch
        {
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Rsa => Rebex.Net.SshHostKeyAlgorithm.RSA == hostKey.izdgq,
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Dsa or Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Dss => Rebex.Net.SshHostKeyAlgorithm.DSS == hostKey.izdgq,
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ed25519 => Rebex.Net.SshHostKeyAlgorithm.Ed25519 == hostKey.izdgq,
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa => hostKey.izdgq is Rebex.Net.SshHostKeyAlgorithm.ECDsa256 or Rebex.Net.SshHostKeyAlgorithm.ECDsa384 or Rebex.Net.SshHostKeyAlgorithm.ECDsa521,
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa256 => Rebex.Net.SshHostKeyAlgorithm.ECDsa256 == hostKey.izdgq,
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa384 => Rebex.Net.SshHostKeyAlgorithm.ECDsa384 == hostKey.izdgq,
            Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa521 => Rebex.Net.SshHostKeyAlgorithm.ECDsa521 == hostKey.izdgq,
            _ => throw new System.ArgumentException(),
        };
    }
}
