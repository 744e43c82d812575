/*
 * Lets implementers expose an umjay instance through the read-only Owner property.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace nfynz;

internal interface IOwnerProvider
{
	umjay Owner { get; }
}
