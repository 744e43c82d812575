/*
 * Base for elliptic-curve key wrappers: subclasses export their key as ECParameters through
 * KeyParams, and the base turns those into public or private key info and reads the curve name
 * once, at construction.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security
{
	internal abstract class EcCsb : WrappedAlgorithmCsb
	{
		private readonly string _curve;

		protected EcCsb(AsymmetricAlgorithm algorithm, bool isTemporary)
			: base(algorithm, isTemporary)
		{
			// The base constructor already calls the subclass KeyParams here, so KeyParams must
			// work before the subclass constructor body runs.
			_curve = EcTools.ToParametersInfo(KeyParams(false)).Curve;
		}

		public abstract ECParameters KeyParams(bool includePrivateParams);

		protected string Curve => _curve;

		public override PublicKeyInfo GetPublicKeyInfo()
		{
			return new PublicKeyInfo(EcTools.ToParametersInfo(KeyParams(false)));
		}

		public override PrivateKeyInfo GetPrivateKeyInfo(bool compat)
		{
			return new PrivateKeyInfo(EcTools.ToParametersInfo(KeyParams(true)), AlgorithmId);
		}
	}
}
