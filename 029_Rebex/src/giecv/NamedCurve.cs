/*
 * Elliptic curve identifiers using the TLS named-group numbers 23 through 29.
 */
namespace giecv
{
internal enum NamedCurve
{
   Secp256r1 = 23 ,
   Secp384r1 = 24 ,
   Secp521r1 = 25 ,
   BrainpoolP256r1 = 26 ,
   BrainpoolP384r1 = 27 ,
   BrainpoolP512r1 = 28 ,
   X25519 = 29 ,
}
}
