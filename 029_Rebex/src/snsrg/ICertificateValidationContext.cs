/*
 * Exposes SslSettings, a HasValidator flag and a Validate call that takes certificate validation
 * event args.
 */
namespace snsrg
{
using Rebex.Net;

internal interface ICertificateValidationContext
{
bool HasValidator { get; }

void Validate(SslCertificateValidationEventArgs e);

SslSettings Settings { get; }
}
}
