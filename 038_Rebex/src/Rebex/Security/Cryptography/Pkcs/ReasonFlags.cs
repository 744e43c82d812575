/*
 * Revocation reason bits that combine with OR; for example KeyCompromise | Superseded is 0x48, and
 * AACompromise alone sits in the second byte.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Rebex.Security.Cryptography.Pkcs
{
	[Flags]
	internal enum ReasonFlags
	{
		Unused = 0x80,
		KeyCompromise = 0x40,
		CACompromise = 0x20,
		AffiliationChanged = 0x10,
		Superseded = 0x8,
		CessationOfOperation = 0x4,
		CertificateHold = 0x2,
		PrivilegeWithdrawn = 0x1,
		AACompromise = 0x8000,
	}
}
