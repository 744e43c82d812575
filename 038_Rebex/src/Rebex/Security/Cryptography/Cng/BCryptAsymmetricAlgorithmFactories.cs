/*
 * Static factory functions, one per algorithm family, that descriptors store and call from
 * CreateAlgorithm to wrap themselves in the matching concrete BCrypt algorithm object.
 */
namespace Rebex.Security.Cryptography.Cng
{
	/// <summary>
	/// Each method builds a new instance per call and keeps no state.
	/// </summary>
	internal static class BCryptAsymmetricAlgorithmFactories
	{
		public static BCryptAsymmetricAlgorithmBase CreateECDH(BCryptAsymmetricAlgorithmDescriptor algDescriptor)
		{
			return new EcdhBCryptAlgorithm(algDescriptor);
		}

		public static BCryptAsymmetricAlgorithmBase CreateECDSA(BCryptAsymmetricAlgorithmDescriptor algDescriptor)
		{
			return new EcdsaBCryptAlgorithm(algDescriptor);
		}

		public static BCryptAsymmetricAlgorithmBase CreateDSA(BCryptAsymmetricAlgorithmDescriptor algDescriptor)
		{
			return new DsaBCryptAlgorithm(algDescriptor);
		}

		public static BCryptAsymmetricAlgorithmBase CreateRSA(BCryptAsymmetricAlgorithmDescriptor algDescriptor)
		{
			return new RsaBCryptAlgorithm(algDescriptor);
		}

		public static BCryptAsymmetricAlgorithmBase CreateDiffieHellman(BCryptAsymmetricAlgorithmDescriptor algDescriptor)
		{
			return new DhBCryptAlgorithm(algDescriptor);
		}
	}
}
