/*
 * Turns an issuers list into distinguished names; it is also a flghe and disposable.
 */
using Rebex.Security.Certificates;
using System;
using System.Net.Sockets;

namespace ccwsx
{
	internal interface ICertificateAuthoritiesParser : flghe, IDisposable
	{
		pspdw<DistinguishedName> ParseIssuers(wbbld issuersListData);
	}
}
