/*
 * AEAD transform whose key is supplied separately through SetKey.
 */
using Rebex.Net;

namespace gnyis;

interface IKeyedAeadTransform : IAeadTransform, dmtes, System.IDisposable
{
	void SetKey(nhkhs key);
}
