using Rebex.IO;

namespace ollck;

/// <summary>
/// A record decryptor that can be given a new key from a cxqit secret.
/// </summary>
internal interface IRecordDecryptor : pozmi, gltoh, System.IDisposable
{
	void Rekey(cxqit secret);
}
