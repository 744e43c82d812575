/*
 * Maps an elliptic curve name to a kerml curve value. The name is matched without regard to case.
 * A null, empty or unrecognized name yields krgyz<kerml>.snfsr instead of throwing.
 */
#nullable disable
using System;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Dns;
using Rebex.Licensing;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.ExceptionServices;

namespace przdo;

internal static class nskcv
{
	public static krgyz<kerml> lnusa(string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return krgyz<kerml>.snfsr;
		}
		// Lower-casing lets "SECP256R1" and "secp256r1" reach the same case.
		switch (name.ToLowerInvariant())
		{
		// The prime192/prime256 aliases map v1 to the Secp curve, v2 to the Brainpool curve and v3
		// to the Rfc7027 Brainpool variant.
		case "prime192v1":
			return kerml.Secp192R1;
		case "prime192v2":
			return kerml.Brainpool192R1;
		case "prime192v3":
			return kerml.Rfc7027Brainpool192R1;
		case "prime256v1":
			return kerml.Secp256R1;
		case "prime256v2":
			return kerml.Brainpool256R1;
		case "prime256v3":
			return kerml.Rfc7027Brainpool256R1;
		case "secp192r1":
			return kerml.Secp192R1;
		case "secp256r1":
			return kerml.Secp256R1;
		case "secp384r1":
			return kerml.Secp384R1;
		case "secp521r1":
			return kerml.Secp521R1;
		case "brainpoolp192r1":
			return kerml.Brainpool192R1;
		case "brainpoolp256r1":
			return kerml.Brainpool256R1;
		case "brainpoolp384r1":
			return kerml.Brainpool384R1;
		case "brainpoolp512r1":
			return kerml.Brainpool512R1;
		// Any other name, such as "secp224r1", falls through to snfsr.
		default:
			return krgyz<kerml>.snfsr;
		}
	}
}
