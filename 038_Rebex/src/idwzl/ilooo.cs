/*
 * ilooo exposes a string property txigc, an AsymmetricKeyAlgorithmId and a KeySize.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace idwzl {
internal interface ilooo {
	string txigc { get; }

	AsymmetricKeyAlgorithmId hmcxg { get; }

	int KeySize { get; }
}
}
