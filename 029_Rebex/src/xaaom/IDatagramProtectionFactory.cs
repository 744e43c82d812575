/*
 * Datagram counterpart of the record protection factory: builds encryptors and decryptors for a
 * cipher suite from an sihoa key, with or without a dcftt IV.
 */
using System;

using Rebex.Net.Tls13;

using xaaom;

namespace xaaom
{
	internal interface IDatagramProtectionFactory : bssjb, IDisposable
	{
		IDatagramRecordProtection CreateEncryptor(StandardCipherSuite cipherSuite, sihoa key, dcftt iv);

		IDatagramRecordProtection CreateEncryptor(StandardCipherSuite cipherSuite, sihoa key);

		wvhqe CreateDecryptor(StandardCipherSuite cipherSuite, sihoa key, dcftt iv);

		wvhqe CreateDecryptor(StandardCipherSuite cipherSuite, sihoa key);
	}
}
