using Rebex.Net;

namespace jmfbx
{
    /// <summary>
    /// Supplies a name, a string and a Rebex SSH private key.
    /// </summary>
    internal interface xcqom
    {
        string liixp { get; }
        string ljdgh();
        SshPrivateKey bjdwk();
    }
}
