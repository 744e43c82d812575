/*
 * Record encryptor that also accepts ifgho key material through SetKeyMaterial.
 */
namespace snsrg
{
using System;

internal interface IKeyedRecordEncryptor : IRecordEncryptor, IRecordProtection, IDisposable
{
void SetKeyMaterial(ifgho keyMaterial);
}
}
