/*
 * Server-side certificate handler that also lists acceptable issuers for a session.
 */
using System;

using Rebex.Security.Certificates;

using xaaom;

namespace xaaom
{
	internal interface IServerCertificateHandler : ICertificateHandler, IDisposable
	{
		pwmph<DistinguishedName> GetAcceptableIssuers(rktys session);
	}
}
