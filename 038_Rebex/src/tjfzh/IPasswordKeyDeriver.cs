// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal interface IPasswordKeyDeriver
	{
		/// <summary>
		/// Builds a key material deriver from the raw password bytes.
		/// </summary>
		Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] password);
	}
}
