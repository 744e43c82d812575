/*
 * Derives a dnidy key from a secret, returning any salt through the out parameter.
 */
namespace swhhl {
internal interface IKeyDeriver : System.IDisposable {
	dnidy DeriveKey(urpyx<byte> secret, Rebex.Security.Cryptography.KeyDerivationParameters parameters, out System.Nullable<urpyx<byte>> salt);
}
}
