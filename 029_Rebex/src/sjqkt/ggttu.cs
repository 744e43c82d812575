/*
 * Exposes SslSettings and a bool flag, and takes SslCertificateValidationEventArgs through pvhex.
 */
using Rebex.Net;

namespace sjqkt;

internal interface ggttu
{
	bool phkud { get; }

	void pvhex(SslCertificateValidationEventArgs p0);

	SslSettings olpgd { get; }
}
