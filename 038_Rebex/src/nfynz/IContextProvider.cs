/*
 * Lets implementers expose a kqgrb instance through the read-only Context property.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace nfynz;

internal interface IContextProvider
{
	kqgrb Context { get; }
}
