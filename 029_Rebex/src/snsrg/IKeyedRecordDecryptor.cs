/*
 * Record decryptor that also accepts ifgho key material through SetKeyMaterial.
 */
namespace snsrg
{
using System;

internal interface IKeyedRecordDecryptor : IRecordDecryptor, IRecordProtection, IDisposable
{
void SetKeyMaterial(ifgho keyMaterial);
}
}
