/*
 * Maps an algorithm name to a key factory backed by fczen or omqad, storing the curve name that
 * xznih.pyqjj takes from the full name and two delegates chosen by the name's prefix. New keys
 * come from keyGenerator, given the ECCurve that exxga.jhbef builds from the curve name. Imported
 * keys go through exxga.mjjma and then to keyFactory.
 */
using System;
using System.Numerics;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace uvsbr
{
	// creates new instances of ECCurves/ECParameters-based ECDsas and
	// ECDiffieHellmans on platforms which support it.
	internal class ilqzb
		: adwie
	{
		readonly string curveName;
		readonly Func<ECCurve, swwnd> keyGenerator;
		readonly Func<ECParameters, swwnd> keyFactory;

		const string EcdsaPrefix = "ecdsa-sha2-";
		const string EcdhPrefix = "ecdh-sha2-";

		ilqzb (string curve, Func<ECCurve, swwnd> generateKey, Func<ECParameters, swwnd> createFromParameters)
		{
			curveName = curve;
			keyGenerator = generateKey;
			keyFactory = createFromParameters;
		}

		public static bool fatss (string p0)
		{
			return (ilqzb.wnpro (p0) != null);
		}

		public static adwie wnpro (string p0)
		{
			// A null name, a false jswwx.rhruv or a true jswwx.vjoxw gives null. So does an
			// unknown prefix, or a curve the chosen class rejects. fatss only tests whether this
			// returns a non-null result.
			if (p0 == null || !jswwx.rhruv || jswwx.vjoxw)
			{
				return null;
			}

			var curve = xznih.pyqjj (p0);
			if (p0.StartsWith (ay.bs (14071), StringComparison.Ordinal))
			{
				if (fczen.ckkgz (curve))
				{
					return new ilqzb (curve, fczen.orgtk, fczen.yildg);
				}

				return null;
			}

			if (p0.StartsWith (ay.bs (57545), StringComparison.Ordinal))
			{
				if (omqad.ynyjc (curve))
				{
					return new ilqzb (curve, omqad.fdlfg, omqad.oigua);
				}
			}

			return null;
		}

		swwnd adwie.dfyxs ()
		{
			var curve = exxga.jhbef (curveName);

			return keyGenerator (curve);
		}

		swwnd adwie.rolqb (sdwxc p0)
		{
			var parameters = exxga.mjjma (p0.jdklp ());
			return keyFactory (parameters);
		}

		swwnd adwie.iidvl (mfwnw p0)
		{
			var parameters = exxga.mjjma (p0.hgzwd ());
			return keyFactory (parameters);
		}
	}
}
