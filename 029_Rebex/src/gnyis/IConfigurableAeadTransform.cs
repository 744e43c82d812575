/*
 * AEAD transform that also accepts gremh options through Configure.
 */
using Rebex.Net;

namespace gnyis;

interface IConfigurableAeadTransform : IAeadTransform, dmtes, System.IDisposable
{
	void Configure(gremh options);
}
