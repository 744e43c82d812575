/*
 * A PRF cipher that also accepts an exporter master secret as a bvsjs.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace ccwsx
{
	using Rebex.Net.Tls13;
	using System;

	internal interface ITls13Encryptor : IPrfCipher, ICipherState, IDisposable
	{
		void SetExporterMasterSecret(bvsjs exporterMasterSecretIn);
	}
}
