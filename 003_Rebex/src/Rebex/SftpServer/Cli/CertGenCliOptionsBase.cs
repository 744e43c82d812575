// Written from its callers (the admin's CertGenCliOptions, garrito.CertGenCliExtensions.GenerateCertificate and 058's
// CertGenCliOptionsHandler), which no file declares: the options of the `certgen` verb, which writes a self-signed
// certificate for the web admin's HTTPS binding (<file>.pfx with its private key, <file>.crt without).
using Rebex.CmdParse;

namespace Rebex.SftpServer.Cli;

[Verb("certgen")]
public abstract class CertGenCliOptionsBase : VerbOptionsBase
{
    /// <summary>
    /// The subject's distinguished name, or a host name (taken as CN=name).
    /// </summary>
    [Option("subject")]
    public string Subject { get; set; } = "localhost";

    /// <summary>
    /// rsa or ecdsa.
    /// </summary>
    [Option("key-algorithm")]
    public string KeyAlgorithm { get; set; } = "rsa";

    /// <summary>
    /// Bits of an RSA key, or of the ECDSA curve (256, 384, 521).
    /// </summary>
    [Option("key-size")]
    public int KeySize { get; set; } = 2048;

    /// <summary>
    /// sha256, sha384 or sha512.
    /// </summary>
    [Option("hash")]
    public string Hash { get; set; } = "sha256";

    [Option("months")]
    public int Months { get; set; } = 12;

    /// <summary>
    /// Other host names or addresses of the certificate, separated by commas.
    /// </summary>
    [Option("alt-hostnames")]
    public string AlternativeHostnames { get; set; }

    /// <summary>
    /// The path of the files without their extensions.
    /// </summary>
    [Option("file")]
    public string FileName { get; set; } = "webadmin";

    [Option("password")]
    public string Password { get; set; }

    [Option("overwrite")]
    public bool Overwrite { get; set; }
}
