namespace grcdc
{
	/// <summary>
	/// werhe takes input bytes and returns output bytes.
	/// </summary>
	internal interface hgwnv
	{
		byte[] fzwre();

		byte[] werhe(byte[] data);
	}
}
