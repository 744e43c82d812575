namespace ollck;

/// <summary>
/// A record encryptor that can be given a new key from a ycail secret.
/// </summary>
internal interface IRecordEncryptor : amome, gltoh, System.IDisposable
{
	void Rekey(ycail secret);
}
