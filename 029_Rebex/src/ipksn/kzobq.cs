/*
 * craoz returns a qloum from bytes and KeyDerivationParameters, with nullable bytes returned
 * through an out parameter.
 */
namespace ipksn
{
	internal interface kzobq : System.IDisposable
	{
		qloum craoz(fouyj<byte> p0, Rebex.Security.Cryptography.KeyDerivationParameters p1, out System.Nullable<fouyj<byte>> p2);
	}
}
