using Rebex.Security.Cryptography;

namespace velmetor
{
	/// <summary>
	/// Algorithm id 7, cast from an integer, adds a value to the SymmetricKeyAlgorithmId enum.
	/// </summary>
	internal static class SymmetricAlgorithmIds
	{
		public const SymmetricKeyAlgorithmId Additional = (SymmetricKeyAlgorithmId)7;
	}
}
