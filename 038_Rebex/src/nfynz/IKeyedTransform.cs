/*
 * Keyed transform contract: set up with an ndrda key, an encrypt flag and a size, fed byte ranges,
 * then finished into an aawwz.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace nfynz;

internal interface IKeyedTransform
{
	void Initialize(ndrda key, bool forEncryption, int size);

	IKeyedTransform CreateInstance(ndrda key, bool forEncryption, int size);

	void Process(byte[] buffer, int offset, int count);

	void Reset();

	void Finish(aawwz output);
}
