/*
 * Holds the two public keys used to verify license signatures and pairs each key with SHA-1 and
 * SHA-256 PSS settings, giving four mfdcx verifiers for fkynd. The static constructor loads the
 * default pair from embedded resources, and yjyvt exposes that pair.
 */
using System;
using System.Linq;
using System.Reflection;

using Rebex.Security.Cryptography;

namespace zalbenor;
public class pqwue
{
	public pqwue(vtwse license_0_1, vtwse license_2)
	{
		var algorithms = new[] {
			new vrtbz {
				oajke = HashingAlgorithmId.SHA1,
				wdduo = SignaturePaddingScheme.Pss,
			},
			new vrtbz {
				oajke = HashingAlgorithmId.SHA256,
				wdduo = SignaturePaddingScheme.Pss,
			}
		};

		// Null keys throw here, so yrkro and zvndq are never null.
		licenseKeyV1 = license_0_1 ?? throw new ArgumentNullException(nameof(license_0_1));
		licenseKeyV2 = license_2 ?? throw new ArgumentNullException(nameof(license_2));
		var publicKeys = new[] { license_0_1, license_2 };

		// The verifiers are ordered key 1 with SHA-1, key 1 with SHA-256, key 2 with SHA-1, then
		// key 2 with SHA-256.
		verifiers = publicKeys
			.SelectMany(pubkey => algorithms,
						(pubkey, alg) => new mfdcx(pubkey, alg))
			.ToArray();
	}

	public static pqwue yjyvt => defaultKeys;

	public vtwse yrkro => licenseKeyV1;

	public vtwse zvndq => licenseKeyV2;

	public mfdcx[] sbnxg => verifiers;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private static readonly pqwue defaultKeys;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly vtwse licenseKeyV1;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly vtwse licenseKeyV2;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private readonly mfdcx[] verifiers;

	static pqwue()
	{
		var pubkey_v1 = new cqwtc(LoadResource("Rebex.SftpServer.Licensing.Keys.licensekey-0.1.key.pub")).mhmct();
		var pubkey_v2 = new cqwtc(LoadResource("Rebex.SftpServer.Licensing.Keys.licensekey-2.0-trialonly.key.pub")).mhmct();
		defaultKeys = new(pubkey_v1, pubkey_v2);

		byte[] LoadResource(string resourceName)
		{
			using var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
			// A missing resource throws inside the static constructor, which makes every later use
			// of pqwue fail with TypeInitializationException.
			if (resource == null) throw new ArgumentException($"Missing embedded resource {resourceName}");
			var keyData = new byte[resource.Length];
			resource.Read(keyData, 0, keyData.Length);
			return keyData;
		}
	}
}
