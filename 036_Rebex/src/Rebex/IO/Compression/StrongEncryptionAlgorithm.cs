/*
 * Each algorithm has an explicit numeric code, so member values do not depend on their order.
 */
namespace Rebex.IO.Compression
{
	internal enum StrongEncryptionAlgorithm
	{
		Des = 0x6601,
		Rc2v10 = 0x6602,
		TripleDes168 = 0x6603,
		TripleDes112 = 0x6609,
		Aes128 = 0x660e,
		Aes192 = 0x660f,
		Aes256 = 0x6610,
		Rc2v52 = 0x6702,
		BlowFish = 0x6720,
		TwoFish = 0x6721,
		Rc4 = 0x6801
	}
}
