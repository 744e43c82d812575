// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IAuthenticatedDecryptor : ICipherTransform
	{
		/// <summary>
		/// Checks the tag found in buffer[offset..offset+count].
		/// </summary>
		void VerifyTag(byte[] buffer, int offset, int count);
	}
}
