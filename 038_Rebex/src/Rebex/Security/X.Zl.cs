/*
 * Wraps a .NET ECDiffieHellman key, which is reached only through reflection. The static
 * constructor looks up the type, its factory methods, parameter export and PublicKey property, and
 * it sets _ecdhType only when all of these are found, which makes IsAvailable true. Instances are
 * built from a curve or from parameters through FromAlgorithm, which also selects the
 * secret-derivation method for the running runtime version. RawSecretAgreement builds a temporary
 * key from the peer's encoded public point on this key's curve and invokes that method with the
 * peer's PublicKey object.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.Security
{
	internal class EcdhCsb : EcCsb, IRawSecretAgreement
	{
		private static readonly Type _ecdhType;
		private static readonly Type _publicKeyType;
		private static readonly MethodInfo _createFromCurve;
		private static readonly MethodInfo _createFromParameters;
		private static readonly MethodInfo _exportParameters;
		private static readonly PropertyInfo _publicKeyProperty;
		/// <summary>
		/// The secret-derivation method found on the concrete key type. It differs by runtime, so
		/// it is stored per instance.
		/// </summary>
		private readonly MethodInfo _deriveMethod;

		private static bool _curveTested;
		private static bool _curveSupported;

		private static bool IsAvailable => _ecdhType != null;

		/// <summary>
		/// Each failed lookup returns early and leaves _ecdhType null, and the empty catch swallows
		/// any reflection exception with the same effect.
		/// </summary>
		static EcdhCsb()
		{
			try
			{
				if (!PlatformInfo.IsNetCore)
				{
					return;
				}

				// get type
				var type = typeof(ECDsa).Assembly.GetType("System.Security.Cryptography.ECDiffieHellman", false); // exception = false
				if (type == null)
					return;

				// Create(ECCurve)
				_createFromCurve = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ECCurve) }, null);
				if (_createFromCurve == null || _createFromCurve.ReturnType != type)
					return;

				// Create(ECParameters)
				_createFromParameters = type.GetMethod("Create", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(ECParameters) }, null);
				if (_createFromParameters == null || _createFromParameters.ReturnType != type)
					return;

				// .ExportParameters(bool includePrivateParameters) -> ECParameters
				_exportParameters = type.GetMethod("ExportParameters", BindingFlags.Instance | BindingFlags.Public, null, new[] { typeof(bool) }, null);
				if (_exportParameters == null || _exportParameters.ReturnType != typeof(ECParameters))
					return;

				// ECDiffieHellmanPublicKey
				_publicKeyType = typeof(ECDsa).Assembly.GetType("System.Security.Cryptography.ECDiffieHellmanPublicKey", false);
				if (_publicKeyType == null)
					return;

				// PublicKey
				_publicKeyProperty = type.GetProperty("PublicKey", BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, _publicKeyType, new Type[0], null);
				if (_publicKeyProperty == null)
					return;

				// accept
				_ecdhType = type;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The three NIST curve OIDs are accepted without a test, and any unlisted OID is rejected.
		/// The Brainpool curves are refused in FIPS-only mode and otherwise depend on a single
		/// probe key, whose result is cached in static fields.
		/// </summary>
		public static bool IsSupportedCurve(string curve)
		{
			if (!IsAvailable)
				return false;

			switch (curve)
			{
				// NIST curves
				case "1.2.840.10045.3.1.7":
				case "1.3.132.0.34":
				case "1.3.132.0.35":
					return true;

				// Brainpool curves
				case "1.3.36.3.3.2.8.1.1.7":
				case "1.3.36.3.3.2.8.1.1.11":
				case "1.3.36.3.3.2.8.1.1.13":
					// do not use in FIPS-only mode
					if (CryptoHelper.UseFipsAlgorithmsOnly)
						return false;
					break;

				default:
					// unsupported curve
					return false;
			}

			// already tried?
			if (_curveTested)
				return _curveSupported;

			// try to create a key
			var parameters = EcTools.GetProbeParameters();
			// The probe key is created only to see whether creation throws, and it is disposed
			// right away. A failure leaves _curveSupported false while the finally block marks the
			// probe as done, so later calls also return false.
			try
			{
				((AsymmetricAlgorithm)_createFromParameters.Invoke(null, new object[] { parameters })).Dispose();
				_curveSupported = true;
				return true;
			}
			catch
			{
				return false;
			}
			finally { _curveTested = true; }
		}

		/// <summary>
		/// Passes throwOnError false, so a key that is not ECDH gives null instead of an exception.
		/// </summary>
		public static EcdhCsb CreateFromKey(AsymmetricAlgorithm key, bool isTemporary)
		{
			return FromAlgorithm(key, false, false);
		}

		/// <summary>
		/// Returns an EcdhCsb object for the specified ECDiffieHellman algorithm instance or null if the object is not an ECDH key.
		/// If throwOnError parameter is true, an exception will be thrown if the object is not a supported ECDH key.
		/// </summary>
		private static EcdhCsb FromAlgorithm(object key, bool throwOnError, bool isTemporary)
		{
			if (_ecdhType == null)
				return null;

			var algorithm = key as AsymmetricAlgorithm;
			if (algorithm == null || !_ecdhType.IsInstanceOfType(algorithm))
			{
				if (throwOnError)
					throw new CryptographicException("ECDiffieHellman algorithm expected.");
				return null;
			}

			// unwrap the wrapped implementation
			if (Environment.Version.Major == 7)
			{
				var fi = algorithm.GetType().GetField("_wrapped", BindingFlags.NonPublic | BindingFlags.Instance);
				if (fi != null)
				{
					var other = fi.GetValue(algorithm) as AsymmetricAlgorithm;
					if (_ecdhType.IsInstanceOfType(other))
						algorithm = other;
				}
			}

			MethodInfo m;
			// From version 8 the public DeriveRawSecretAgreement(ECDiffieHellmanPublicKey) is
			// used. Earlier runtimes use the non-public DeriveSecretAgreement, which also takes an
			// IncrementalHash.
			if (Environment.Version.Major >= 8)
			{
				m = algorithm.GetType()
					.GetMethod("DeriveRawSecretAgreement", BindingFlags.Public | BindingFlags.Instance, null, new[] { _publicKeyType }, null);
			}
			else
			{
				m = algorithm.GetType()
					.GetMethod("DeriveSecretAgreement", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { _publicKeyType, typeof(IncrementalHash) }, null);
			}
			// RawSecretAgreement casts the result to byte[], so any other return type is rejected
			// here.
			if (m == null || m.ReturnType != typeof(byte[]))
			{
				if (throwOnError)
					throw new CryptographicException("Unsupported instance of ECDiffieHellman algorithm.");

				return null;
			}
			return new EcdhCsb(algorithm, m, isTemporary);
		}

		/// <summary>
		/// Returns an EcdhCsb object for the specified curve.
		/// </summary>
		public static EcdhCsb ECDiffieHellmanFromCurve(ECCurve parameters)
		{
			object key;
			try
			{
				key = _createFromCurve.Invoke(null, new object[] { parameters });
			}
			catch (TargetInvocationException e)
			{
				throw new CryptographicException("Unable to generate key.", e.InnerException);
			}
			return FromAlgorithm(key, true, true);
		}

		/// <summary>
		/// Returns an EcdhCsb object for the specified ECParameters.
		/// </summary>
		public static EcdhCsb ECDiffieHellmanFromParameters(ECParameters parameters)
		{
			object key;
			try
			{
				key = _createFromParameters.Invoke(null, new object[] { parameters });
			}
			catch (TargetInvocationException e)
			{
				throw new CryptographicException("Unable initialize from parameters.", e.InnerException);
			}
			return FromAlgorithm(key, true, true);
		}

		/// <summary>
		/// Decodes the peer's encoded point and puts it on the given curve, so the temporary key
		/// matches this key's curve.
		/// </summary>
		private static EcdhCsb FromPublicKey(string curve, byte[] publicKey)
		{
			var parameters = EcTools.DecodePublicKey(publicKey);
			parameters.Curve = curve;
			return ECDiffieHellmanFromParameters(EcTools.ToParameters(parameters));
		}

		private EcdhCsb(AsymmetricAlgorithm key, MethodInfo ecdhDeriveMethod, bool isTemporary)
			: base(key, isTemporary)
		{
			_deriveMethod = ecdhDeriveMethod;
		}

		public override AsymmetricKeyAlgorithmId AlgorithmId
		{
			get { return AsymmetricKeyAlgorithmId.ECDH; }
		}

		/// <summary>
		/// For example, curve C gives "ecdh-sha2-" followed by the SSH name that
		/// ecdsa.GetSshCurveName returns for C.
		/// </summary>
		public override string Value => "ecdh-sha2-" + ecdsa.GetSshCurveName(Curve);

		/// <summary>
		/// Calculates the shared secret for the specified public key.
		/// </summary>
		public byte[] RawSecretAgreement(byte[] otherPublic)
		{
			if (_deriveMethod == null)
				return null;

			using (var other = FromPublicKey(Curve, otherPublic))
			{
				object result;
				try
				{
					var pub = _publicKeyProperty.GetValue(other.InnerAlgorithm);
					if (pub == null)
						return null;

					if (Environment.Version.Major >= 8)
					{
						result = _deriveMethod.Invoke(InnerAlgorithm, new[] { pub });
					}
					else
					{
						// On runtimes before 8 the IncrementalHash argument is passed as null.
						result = _deriveMethod.Invoke(InnerAlgorithm, new[] { pub, null });
					}
				}
				catch (TargetInvocationException)
				{
					return null;
				}
				return (byte[])result;
			}
		}

		/// <summary>
		/// Also runs from the EcCsb constructor to read the curve, and relies only on static
		/// reflection data and the inner algorithm.
		/// </summary>
		public override ECParameters KeyParams(bool includePrivateParameters)
		{
			try
			{
				return (ECParameters)_exportParameters.Invoke(InnerAlgorithm, new object[] { includePrivateParameters });
			}
			catch (TargetInvocationException e)
			{
				throw new CryptographicException("Unable to export parameters.", e.InnerException);
			}
		}
	}
}
