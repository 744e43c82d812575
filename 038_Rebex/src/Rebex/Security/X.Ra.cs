/*
 * Picks an elliptic-curve key implementation from an SSH algorithm name. An "ecdsa-sha2-" name
 * gives an ECDSA factory and an "ecdh-sha2-" name gives an ECDH factory, each bound to the curve
 * resolved from that name and to two delegates of the matching wrapper class. CreateKey then
 * generates a new key on that curve, or rebuilds a key from the EC parameters held in private or
 * public key info.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace Rebex.Security
{
	internal class EcSshAlgorithmFactory : ICsbFactory
	{
		private readonly string _curve;
		private readonly Func<ECCurve, ICsb> _fromCurve;
		private readonly Func<ECParameters, ICsb> _fromParameters;

		private const string EcdsaPrefix = "ecdsa-sha2-";
		private const string EcdhPrefix = "ecdh-sha2-";

		private EcSshAlgorithmFactory(string curve, Func<ECCurve, ICsb> algorithmFromCurve, Func<ECParameters, ICsb> algorithmFromParameters)
		{
			_curve = curve;
			_fromCurve = algorithmFromCurve;
			_fromParameters = algorithmFromParameters;
		}

		/// <summary>
		/// Determines whether the specified SSH algorithm name is supported by the current system and CLR.
		/// </summary>
		public static bool ValidAlgorithmNameSsh(string sshAlgorithmName)
		{
			return AlgorithmFromSshName(sshAlgorithmName) != null;
		}

		/// <summary>
		/// Gets the algorithm factory for the specified SSH algorithm name or null if the specified SSH algorithm name is not supported.
		/// </summary>
		public static ICsbFactory AlgorithmFromSshName(string sshAlgorithmName)
		{
			// No factory is returned for a null name, for runtimes other than .NET Core, or on
			// Mono.
			if (sshAlgorithmName == null || !PlatformInfo.IsNetCore || PlatformInfo.IsMono)
				return null;
			// The curve is looked up from the full name before the prefix is checked. A name with
			// neither prefix, or with a curve that the wrapper rejects, gives null.
			var curve = KeyTools.GetCurveOid(sshAlgorithmName);
			if (sshAlgorithmName.StartsWith(EcdsaPrefix, StringComparison.Ordinal))
			{
				if (EcdsaCsb.IsSupportedCurve(curve))
					return new EcSshAlgorithmFactory(curve, EcdsaCsb.ECDsaFromCurve, EcdsaCsb.ECDsaFromParameters);
			}
			else if (sshAlgorithmName.StartsWith(EcdhPrefix, StringComparison.Ordinal))
			{
				if (EcdhCsb.IsSupportedCurve(curve))
					return new EcSshAlgorithmFactory(curve, EcdhCsb.ECDiffieHellmanFromCurve, EcdhCsb.ECDiffieHellmanFromParameters);
			}
			return null;
		}

		/// <summary>
		/// Generates a new key on the curve that was fixed when the factory was created.
		/// </summary>
		ICsb ICsbFactory.CreateKey()
		{
			var curve = EcTools.GetCurve(_curve);
			return _fromCurve(curve);
		}

		ICsb ICsbFactory.CreateKey(PrivateKeyInfo privateKeyInfo)
		{
			var parameters = EcTools.ToParameters(privateKeyInfo.GetEcParametersInfo());
			return _fromParameters(parameters);
		}

		ICsb ICsbFactory.CreateKey(PublicKeyInfo publicKeyInfo)
		{
			var parameters = EcTools.ToParameters(publicKeyInfo.GetEcParametersInfo());
			return _fromParameters(parameters);
		}
	}
}
