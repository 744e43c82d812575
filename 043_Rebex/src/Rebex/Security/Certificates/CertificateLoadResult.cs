/*
 * Holds the outcome of a load without throwing: either an error code with an optional exception,
 * or a chain with Error set to None. Load turns a failure into an exception, while TryLoad turns
 * it into a return value.
 */
using System;

namespace Rebex.Security.Certificates
{
	internal struct CertificateLoadResult
	{
		public CertificateError Error;

		public Exception Exception;

		public CertificateChain Certificate;

		public CertificateLoadResult(CertificateError error, Exception exception = null)
			: this(error, exception, null)
		{

		}

		public CertificateLoadResult(CertificateChain certificate)
			: this(CertificateError.None, null, certificate)
		{

		}

		private CertificateLoadResult(CertificateError error, Exception exception = null, CertificateChain certificate = null)
		{
			Error = error;
			Exception = exception;
			Certificate = certificate;
		}
	}
}
