// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IAuthenticatedEncryptor : ICipherTransform
	{
		/// <summary>
		/// Writes the authentication tag at offset and returns an int.
		/// </summary>
		int WriteTag(byte[] output, int offset);
	}
}
