/*
 * A certificate handler that also lists the issuer names a server accepts.
 */
using System;

namespace njybm {
	internal interface IServerCertificateHandler : ICertificateHandler, IDisposable {
		uvyyl<Rebex.Security.Certificates.DistinguishedName> GetAcceptableIssuers(zppsa context);
	}
}
