/*
 * Holds a TLS cipher suite with its bjgjw and rmduc objects and three boolean settings, all set
 * once in the constructor since every setter is private.
 */
using Rebex.Net;

namespace zalbenor
{
internal class CipherSuiteDescriptor
{
public CipherSuiteDescriptor(TlsCipherSuite suite, bjgjw keyExchange, rmduc cipher, bool flag1, bool flag2, bool flag3)
    {
        this.Suite = suite;
        this.KeyExchange = keyExchange;
        this.Cipher = cipher;
        this.Flag1 = flag1;
        this.Flag2 = flag2;
        this.Flag3 = flag3;
    }
    
    public Rebex.Net.TlsCipherSuite Suite { get; private set; }
    public rmduc Cipher { get; private set; }
    public bjgjw KeyExchange { get; private set; }
    /// <summary>
    /// Declaration order differs from the constructor's, but each flag comes from its matching
    /// parameter.
    /// </summary>
    public bool Flag2 { get; private set; }
    public bool Flag1 { get; private set; }
    public bool Flag3 { get; private set; }
}
}
