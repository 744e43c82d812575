namespace grcdc
{
	/// <summary>
	/// CreateSignature takes input bytes and returns output bytes.
	/// </summary>
	internal interface hgwnv
	{
		byte[] GetPublicKey();

		byte[] CreateSignature(byte[] data);
	}
}
