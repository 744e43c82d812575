/*
 * Disposable provider that returns the distinguished names of acceptable certificate issuers for a
 * given request.
 */
using System;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace idwzl
{
	internal interface ICertificateIssuerProvider : enyib, IDisposable
	{

		supgy<DistinguishedName> GetAcceptableIssuers(ivycu request);
	}
}
