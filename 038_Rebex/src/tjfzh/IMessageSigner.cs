// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Signs and verifies whole messages; IsSupported tests a given ngseq parameter set.
	/// </summary>
	internal interface IMessageSigner
	{
		bool IsSupported(ngseq parameters);

		byte[] SignMessage(byte[] data, ngseq parameters);

		bool VerifyMessage(byte[] data, byte[] signature, ngseq parameters);
	}
}
