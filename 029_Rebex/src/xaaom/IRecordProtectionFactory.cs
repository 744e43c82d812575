/*
 * Builds ziqpi encryptors and wvhqe decryptors for a cipher suite from an hwywj key, with or
 * without a dcftt IV.
 */
using System;

using Rebex.Net.Tls13;

using xaaom;

namespace xaaom
{
	internal interface IRecordProtectionFactory : bssjb, IDisposable
	{
		ziqpi CreateEncryptor(StandardCipherSuite cipherSuite, hwywj key, dcftt iv);

		ziqpi CreateEncryptor(StandardCipherSuite cipherSuite, hwywj key);

		wvhqe CreateDecryptor(StandardCipherSuite cipherSuite, hwywj key, dcftt iv);

		wvhqe CreateDecryptor(StandardCipherSuite cipherSuite, hwywj key);
	}
}
