/*
 * Tests a host key's algorithm against a command-line algorithm choice, and declares the
 * interfaces for creating result sources and processing items, plus a delegate that turns a
 * Serilog logger into another type.
 */
namespace uhxpl
{
    public static class HostKeyAlgorithmExtensions
    {
        /// <summary>
        /// Dsa and Dss both match DSS, and Ecdsa matches any of the three NIST curves, so an
        /// ECDsaNistP384 key gives true for Ecdsa and Ecdsa384 but false for Ecdsa256; an algorithm
        /// value with no case here throws ArgumentException instead of returning false.
        /// </summary>
        public static bool Matches (this hsluw key, Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm algorithm)
        {
            var x = key.bpjyc;
            
            return algorithm switch
            {
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Rsa => x == Rebex.Net.SshHostKeyAlgorithm.RSA,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Dsa => x == Rebex.Net.SshHostKeyAlgorithm.DSS,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Dss => x == Rebex.Net.SshHostKeyAlgorithm.DSS,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ed25519 => x == Rebex.Net.SshHostKeyAlgorithm.ED25519,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa => x is Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 or Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 or Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa256 => x == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa384 => x == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384,
                Rebex.SftpServer.ConsoleApp.Cli.SshPublicKeyAlgorithm.Ecdsa521 => x == Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521,
                _ => throw new System.ArgumentException(),
            };
        }
    }

    public interface IResultSource
    {
        uhxpl.nbbnz GetResult();
    }

    public interface IResultSourceFactory
    {
        uhxpl.IResultSource Create (uhxpl.milgj options, uhxpl.zxrrc context);
    }

    public interface IProcessor
    {
        void Register (uhxpl.tgxhd item);
        void Process (uhxpl.qdwjk item, uhxpl.nmwnm context);
    }

    /// <summary>
    /// Takes a Serilog logger and returns an ekdah.
    /// </summary>
    public delegate uhxpl.ekdah LoggerFactory (Serilog.ILogger logger);
}
