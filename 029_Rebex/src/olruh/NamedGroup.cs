/*
 * Elliptic-curve groups, each keyed by its TLS supported-groups wire code.
 */
namespace olruh { internal enum NamedGroup { Secp256r1=23,
Secp384r1=24,
Secp521r1=25,
BrainpoolP256r1=26,
BrainpoolP384r1=27,
BrainpoolP512r1=28,
X25519=29 } }
