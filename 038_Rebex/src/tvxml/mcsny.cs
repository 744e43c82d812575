/*
 * Cipher-shaped contract: two settable byte arrays, a settable int, allowed KeySizes, two void
 * methods, and four methods returning ICryptoTransform, two of which take a pair of byte arrays.
 */
namespace tvxml
{
	using System.Security.Cryptography;
	
	internal interface mcsny
	{
		byte[] tmkeb { get; set; }
		byte[] fmval { get; set; }
		int sfipt { get; set; }
		KeySizes[] rosxo { get; }
		ICryptoTransform grmww();
		ICryptoTransform mgbca(byte[] first, byte[] second);
		ICryptoTransform uvrgg();
		ICryptoTransform khxdp(byte[] first, byte[] second);
		void rmkur();
		void tyxbs();
	}
}
