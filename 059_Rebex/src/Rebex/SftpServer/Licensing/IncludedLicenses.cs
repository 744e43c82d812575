/*
 * Loads two license public keys embedded in the assembly once and exposes them singly and as an
 * array.
 */
using System;
using System.IO;
using System.Reflection;

namespace Rebex.SftpServer.Licensing;

public class IncludedLicenses {
	public static IncludedLicenses Instance { get; }

	public LicensePublicKey License01 { get; }

	public LicensePublicKey License2 { get; }

	public LicensePublicKey[] AllLicenses { get; }

	/// <summary>
	/// Runs once before first use of the type. A missing resource throws here, so the type then
	/// fails to initialize.
	/// </summary>
	static IncludedLicenses() {
		LicensePublicKey p = new LicenseKeyReader(ReadEmbeddedResource("Rebex.SftpServer.Licensing.Keys.licensekey-0.1.key.pub")).ReadPublicKey();
		LicensePublicKey p2 = new LicenseKeyReader(ReadEmbeddedResource("Rebex.SftpServer.Licensing.Keys.licensekey-2.0-trialonly.key.pub")).ReadPublicKey();
		Instance = new IncludedLicenses(p, p2);
	}

	public IncludedLicenses(LicensePublicKey license01, LicensePublicKey license2) {
		License01 = license01 ?? throw new ArgumentNullException("license_0_1");
		License2 = license2 ?? throw new ArgumentNullException("license_2");
		// The array order is fixed: License01 first, then License2.
		AllLicenses = new LicensePublicKey[2] { License01, License2 };
	}

	private static byte[] ReadEmbeddedResource(string resourceName) {
		using Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
		if (stream == null) {
			throw new ArgumentException("Missing embedded resource " + resourceName);
		}
		// The buffer is sized from the stream length, so the resource stream must report its
		// Length.
		byte[] array = new byte[stream.Length];
		stream.Read(array, 0, array.Length);
		return array;
	}
}
