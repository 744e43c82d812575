// Written from its callers (ltfaq) and implementers (hvcsl, zummr, uftva): a key that encrypts and decrypts.
using wlvdq = przdo.RsaEncryptionParameters;

namespace przdo
{
	/// <summary>
	/// Encrypts (svxef) and decrypts (hlykq) with a padding; crzzt tells whether the key takes that padding.
	/// </summary>
	internal interface srfxg
	{
		bool crzzt(wlvdq parameters);

		byte[] hlykq(byte[] data, wlvdq parameters);

		byte[] svxef(byte[] data, wlvdq parameters);
	}
}
