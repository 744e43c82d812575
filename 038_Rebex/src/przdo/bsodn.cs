/*
 * Reads a two-element structure into an ltojo key and a pkoif value, exposes the key as
 * RSAParameters and the value as a string, and writes both back in the same order.
 */
using Rebex.Security.Cryptography;



namespace przdo
{
	class bsodn : xhzls
	{
		ltojo key;
		pkoif identifier;

		internal bsodn()
		{
		}

		public string kklxs { get { return identifier.ToString(); } }

		public System.Security.Cryptography.RSAParameters elbpa()
		{
			return key.obmsl();
		}

		public ltojo cqunu { get { return key; } }

		void xhzls.egoam(ydwri tag, bool constructed, int size)
		{
			fcgca.jkthr(ydwri.ghauf, tag, constructed);
		}

		xhzls xhzls.rledk(ydwri tag, bool constructed, int index)
		{
			switch (index)
			{
				case 0: key = new ltojo(); return key;
				case 1: identifier = new pkoif(); return identifier;
			}
			return null;
		}


		void xhzls.vszwr(byte[] buffer, int offset, int count)
		{
		}

		/// <summary>
		/// Completion check: rledk must have created both children, otherwise the structure is
		/// rejected with a CryptographicException.
		/// </summary>
		void xhzls.qqtyr()
		{
			if (key == null) throw new System.Security.Cryptography.CryptographicException("No modulus specified.");
			if (identifier == null) throw new System.Security.Cryptography.CryptographicException("No exponent specified.");
		}

		void xhzls.xshbp(qiytt writer)
		{
			writer.upmga(key, identifier);
		}
	}
}
