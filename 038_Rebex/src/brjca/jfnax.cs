/*
 * Identifies a certificate by hash algorithm, issuer name hash, issuer key hash and serial number,
 * built either from the four values or by parsing. lviev fills the fields by child index 0 to 3,
 * and wpcdq requires all four. bdboc writes them in that same order.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace brjca
{
	public class jfnax : ykcyj {
		private oewvo hashAlgorithm;

		private eqxqc nameHash;

		private eqxqc keyHash;

		private fmdbt serial;

		/// <summary>
		/// These properties read through the fields, so they need either the four-value constructor
		/// or a completed parse.
		/// </summary>
		public HashingAlgorithmId tzrag => hashAlgorithm.qylfq(false);

		public byte[] qkwbn => nameHash.xpbpg;

		public byte[] igmyd => keyHash.xpbpg;

		public byte[] ldpci => serial.xpbpg;

		public jfnax()
		{
		}

		public jfnax(byte[] serialNumber, byte[] issuerNameHash, byte[] issuerKeyHash, HashingAlgorithmId hashAlg)
		{
			hashAlgorithm = oewvo.indjt(hashAlg);
			nameHash = new eqxqc(issuerNameHash);
			keyHash = new eqxqc(issuerKeyHash);
			serial = new fmdbt(serialNumber, false);
		}

		void ykcyj.vvbxy(igzvh type, bool constructed, int tag)
		{
			gsqzx.ichua(igzvh.ihglb, type, constructed);
		}

		ykcyj ykcyj.lviev(igzvh type, bool constructed, int tag)
		{
			// Each index both sets its field and returns it as the child handler.
			return tag switch
			{
				0 => hashAlgorithm = new oewvo(), 
				1 => nameHash = new eqxqc(), 
				2 => keyHash = new eqxqc(), 
				3 => serial = new fmdbt(), 
				_ => null, 
			};
		}

		void ykcyj.wpcdq()
		{
			if (hashAlgorithm == null)
			{
				throw new CryptographicException(ay.bs(4092));
			}
			if (nameHash == null)
			{
				throw new CryptographicException(ay.bs(4040));
			}
			if (keyHash == null)
			{
				throw new CryptographicException(ay.bs(3866));
			}
			if (serial == null)
			{
				throw new CryptographicException(ay.bs(3941));
			}
		}

		void ykcyj.rseth(byte[] data, int offset, int count)
		{
		}

		void ykcyj.bdboc(jneay writer)
		{
			writer.onezx(hashAlgorithm, nameHash, keyHash, serial);
		}
	}
}
