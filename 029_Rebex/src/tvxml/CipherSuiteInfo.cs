/*
 * Bundles a TLS cipher suite with its key exchange, cipher and export, ephemeral and AEAD flags;
 * the constructor sets every value once, and private setters keep them fixed afterwards.
 */
namespace tvxml;

internal class CipherSuiteInfo {
    /// <summary>
    /// Arguments are stored as given, with no check that the flags agree with the suite or with
    /// each other.
    /// </summary>
    public CipherSuiteInfo(Rebex.Net.TlsCipherSuite suite, tdlxc keyExchange, oktxg cipher, bool isExportable, bool isEphemeral, bool isAead) {
        Suite = suite;
        KeyExchange = keyExchange;
        Cipher = cipher;
        IsExportable = isExportable;
        IsEphemeral = isEphemeral;
        IsAead = isAead;
    }

    public Rebex.Net.TlsCipherSuite Suite { get; private set; }

    public tdlxc KeyExchange { get; private set; }

    public oktxg Cipher { get; private set; }

    public bool IsExportable { get; private set; }

    public bool IsEphemeral { get; private set; }

    public bool IsAead { get; private set; }
}
