// Written from its implementers (hezfb, mnbid, tuppp, vobbu, tmphu): a writer of a key family's public CNG key blob.
namespace przdo
{
	/// <summary>
	/// Writes a public key as the key family's CNG public key blob.
	/// </summary>
	internal interface agcex
	{
		byte[] ppuhj(ltojo key);
	}
}
