// Written from its callers (ltfaq) and implementers (hvcsl, zummr, uftva): a key that encrypts and decrypts.

namespace przdo
{
	/// <summary>
	/// Encrypts (svxef) and decrypts (hlykq) with a padding; crzzt tells whether the key takes that padding.
	/// </summary>
	internal interface srfxg
	{
		bool crzzt(RsaEncryptionParameters parameters);

		byte[] hlykq(byte[] data, RsaEncryptionParameters parameters);

		byte[] svxef(byte[] data, RsaEncryptionParameters parameters);
	}
}
