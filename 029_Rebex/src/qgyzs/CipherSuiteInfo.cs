/*
 * Holds one TLS cipher suite with its key exchange, cipher and three flags on whether it uses
 * ephemeral keys, elliptic curves or AEAD, fixed once built.
 */
namespace qgyzs
{
internal class CipherSuiteInfo
{
private Rebex.Net.TlsCipherSuite suite ;
private zsrfm keyExchange ;
private gmnvo cipher ;
private bool usesEphemeralKeys ;
private bool usesEllipticCurves ;
private bool usesAead ;
/// <summary>
/// Every value is set through the private setters with no checks, so null or mismatched arguments
/// are stored as given.
/// </summary>
public CipherSuiteInfo ( Rebex.Net.TlsCipherSuite suite , zsrfm keyExchange , gmnvo cipher , bool usesEphemeralKeys , bool usesEllipticCurves , bool usesAead ) { Suite = suite ; KeyExchange = keyExchange ; Cipher = cipher ; UsesEphemeralKeys = usesEphemeralKeys ; UsesEllipticCurves = usesEllipticCurves ; UsesAead = usesAead ; }
public Rebex . Net . TlsCipherSuite Suite { get { return suite ; } private set { suite = value ; } }
public zsrfm KeyExchange { get { return keyExchange ; } private set { keyExchange = value ; } }
public gmnvo Cipher { get { return cipher ; } private set { cipher = value ; } }
/// <summary>
/// The three flags are set only here and are not derived from the suite.
/// </summary>
public bool UsesEphemeralKeys { get { return usesEphemeralKeys ; } private set { usesEphemeralKeys = value ; } }
public bool UsesEllipticCurves { get { return usesEllipticCurves ; } private set { usesEllipticCurves = value ; } }
public bool UsesAead { get { return usesAead ; } private set { usesAead = value ; } }
}
}
