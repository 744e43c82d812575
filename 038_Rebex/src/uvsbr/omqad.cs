/*
 * Wraps an ECDiffieHellman in a jrsrl subclass and uses reflection to find a method that returns
 * the raw shared secret as a byte array. CreateWrapper does this lookup for every factory. When no
 * usable method is found the field stays null, so rvczq returns null and the agreement falls back
 * to the framework's own derivation. ynyjc decides curve support like fczen.ckkgz, with extra
 * jswwx checks.
 */
using System;
using System.Numerics;
using System.Reflection;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace uvsbr
{
	// An ECDiffieHellman-backed ECDH algorithm.
	internal partial class omqad
		: jrsrl, khdbo, uvwue
	{
		/// <summary>
		/// ExecutionAndPublication runs CheckSupport at most once, even when several threads ask at
		/// the same time.
		/// </summary>
		static readonly Lazy<bool> isSupported = new Lazy<bool> (CheckSupport,
			System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

		static bool curveProbed;
		static bool curveProbeResult;

		public static bool vgeve ()
		{
			return isSupported.Value;
		}

		static bool CheckSupport ()
		{
			try
			{
				// Creation failures arrive here as CryptographicException because fdlfg wraps
				// them, and the test key is disposed either way.
				using (var algorithm = omqad.fdlfg (exxga.jhbef (ay.bs (754))))
				{
					return (algorithm.deriveSecretAgreementMethod != null);
				}
			}
			catch (CryptographicException)
			{
				return false;
			}
		}

		public static bool ynyjc (string p0)
		{
			if (!jswwx.rhruv)
			{
				return false;
			}

			if (p0 == ay.bs (589))
			{
				return true;
			}

			if (p0 == ay.bs (609))
			{
				return true;
			}

			if (p0 == ay.bs (620))
			{
				return true;
			}

			if (p0 == ay.bs (639) || p0 == ay.bs (658) || p0 == ay.bs (676))
			{
				if (omqad.curveProbed)
				{
					return omqad.curveProbeResult;
				}

				// On this platform the curves are recorded as unsupported without a probe, and that
				// result is cached for later calls.
				if (jswwx.qvsxl)
				{
					omqad.curveProbeResult = false;
					omqad.curveProbed = true;
					return false;
				}

				// probe once and remember the result
				var parameters = exxga.xigar ();
				try
				{
					ECDiffieHellman.Create (parameters).Dispose ();
					omqad.curveProbeResult = true;
					return true;
				}
				catch
				{
					return false;
				}
				finally
				{
					omqad.curveProbed = true;
				}
			}

			return false;
		}

		public static omqad lqsds (AsymmetricAlgorithm p0, bool p1)
		{
			return omqad.CreateWrapper (p0, false, false);
		}

		static omqad CreateWrapper (object algorithm, bool throwIfInvalid, bool ownsAlgorithm)
		{
			var dh = algorithm as ECDiffieHellman;
			if (dh == null)
			{
				if (throwIfInvalid)
				{
					throw new CryptographicException (ay.bs (57558));
				}

				return null;
			}

			// On runtime major version 7 the created object may hold another ECDiffieHellman in a
			// non-public instance field. When that field is present and set, the inner object is
			// wrapped and searched instead.
			if (Environment.Version.Major == 7)
			{
				var innerField = dh.GetType ().GetField (ay.bs (57594), BindingFlags.NonPublic | BindingFlags.Instance);
				if (innerField != null)
				{
					var inner = innerField.GetValue (dh) as ECDiffieHellman;
					if (inner != null)
					{
						// use the inner algorithm
						dh = inner;
					}
				}
			}

			MethodInfo deriveMethod;
			// The lookup differs by runtime. From version 8 it finds a public method taking only
			// the peer key; before that, a non-public one that also takes an IncrementalHash.
			// rvczq passes one or two arguments to match.
			if (Environment.Version.Major >= 8)
			{
				deriveMethod = dh.GetType ().GetMethod (ay.bs (59137),
					BindingFlags.Instance | BindingFlags.Public, null, new[]
					{
						typeof (ECDiffieHellmanPublicKey)
					}, null);
			}
			else
			{
				deriveMethod = dh.GetType ().GetMethod (ay.bs (59160),
					BindingFlags.Instance | BindingFlags.NonPublic, null, new[]
					{
						typeof (ECDiffieHellmanPublicKey),
						typeof (IncrementalHash)
					}, null);
			}

			// A method with any other return type would break the byte[] cast in rvczq, so it is
			// treated as absent.
			if (deriveMethod != null && deriveMethod.ReturnType != typeof(byte[]))
			{
				deriveMethod = null;
			}

			return new omqad(dh, deriveMethod, ownsAlgorithm);
		}

		public static omqad fdlfg (ECCurve p0)
		{
			object algorithm;
			try
			{
				algorithm = ECDiffieHellman.Create (p0);
			}
			catch (Exception ex)
			{
				throw new CryptographicException (ay.bs (59186), ex);
			}

			return CreateWrapper (algorithm, true, true);
		}

		public static omqad oigua (ECParameters p0)
		{
			object algorithm;
			try
			{
				algorithm = ECDiffieHellman.Create (p0);
			}
			catch (Exception ex)
			{
				throw new CryptographicException (ay.bs (59186), ex);
			}

			return CreateWrapper (algorithm, true, true);
		}

		static omqad FromPublicKey (string curveName, byte[] publicKey)
		{
			// Builds a temporary owned wrapper from the peer's encoded public key, labelled with
			// this key's curve name. Callers dispose it when done.
			var keyParameters = exxga.thirm (publicKey);
			keyParameters.sehbv = curveName;
			return omqad.oigua (exxga.mjjma (keyParameters));
		}

		readonly MethodInfo deriveSecretAgreementMethod;

		omqad (ECDiffieHellman inner, MethodInfo deriveSecretAgreementMethod, bool ownsAlgorithm)
			: base (inner, ownsAlgorithm)
		{
			this.deriveSecretAgreementMethod = deriveSecretAgreementMethod;
		}
	}
}
