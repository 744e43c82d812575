// Written from its callers (ltfaq, vdyep) and implementers (hvcsl, kuzbd, zummr, uftva, elpqy): a key that signs and verifies hashes.
namespace przdo
{
	/// <summary>
	/// Signs a hash (lmrji) and verifies a hash's signature (fhldt) by a resolved signature scheme;
	/// czgvy tells whether the key takes that scheme.
	/// </summary>
	internal interface ydybv
	{
		bool czgvy(rsjjs parameters);

		byte[] lmrji(byte[] hash, rsjjs parameters);

		bool fhldt(byte[] hash, byte[] signature, rsjjs parameters);
	}
}
