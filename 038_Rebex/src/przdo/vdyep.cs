using System;
using System.IO;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using tvybg = Rebex.LicenseType;

namespace przdo
{
	/// <summary>
	/// Validates Rebex products licenses.
	/// </summary>
	/// <exclude />
	internal static class vdyep
	{
		private const byte BinaryLicenseType = 65;
		private const int BinaryLicenseSize = 32;
		private const string TrialTooOldMessage = "Your trial version is too old. Please contact support@product-vendor.example to get a suitable trial key.";

		private static Dictionary<string, byte[]> productLicenses = new Dictionary<string, byte[]>();
		private static List<byte[]> licenses = new List<byte[]>();

		/// <summary>
		/// Adds a license to the set of available licenses.
		/// </summary>
		/// <param name="productName">Name of the licensed product.</param>
		/// <param name="license">License string in form &lt;encryption char&gt;&lt;base64 encoded license&gt;</param>
		internal static syofb nsdiq(string productName, string license)
		{
			// productLicenses also serves as the lock for the licenses list, so both are always
			// changed together.
			lock (productLicenses)
			{
				syofb exception = null;

				byte[] magic;
				exception = ParseLicense(license, out magic);
				if (exception != null) return exception;

				var oldKey = productName;
				byte[] oldMagic;
				// When the product already has a license, the new bytes replace the old entry in
				// both collections, so the list keeps one entry per product.
				if (productLicenses.TryGetValue(oldKey, out oldMagic))
				{
					productLicenses[productName] = magic;
					licenses.Remove(oldMagic);
				}
				else
					productLicenses.Add(productName, magic);
				// The list keeps the order in which products are added or replaced, and onwkl
				// checks licenses in that order.
				licenses.Add(magic);

				return null;
			}
		}

		/// <summary>
		/// Removes the license of the specified product from the set of available licenses.
		/// </summary>
		/// <param name="productName">Name of the licensed product.</param>
		internal static void tnzpe(string productName)
		{
			lock (productLicenses)
			{
				byte[] magic;
				if (productLicenses.TryGetValue(productName, out magic))
				{
					productLicenses.Remove(productName);
					licenses.Remove(magic);
				}
			}
		}

		/// <summary>
		/// Return full path to the assembly or <c>null</c> if file name can't be determined.
		/// </summary>
		private static string GetAssemblyPath(Assembly assembly)
		{
			if (assembly == null)
			{
				return null;
			}
			return System.IO.Path.Combine(
				AppContext.BaseDirectory, assembly.GetName().Name + bg.ck(18386));
		}

		/// <summary>
		/// Reads the license from the given binary file.
		/// Returns null if not found.
		/// </summary>
		private static byte[] ReadBinaryLicense(string fileName)
		{
			try
			{
				using (FileStream stream = gcjxi.zuajw(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					// The array is one byte longer than the license so that index 0 can hold the
					// 'A' type marker. The result then looks the same as a parsed license from the
					// cache.
					byte[] data = new byte[BinaryLicenseSize + 1];
					data[0] = BinaryLicenseType;

					// the license at the end of the file is 32 bytes - read it in one piece
					// (don't forget the space needed for the type byte)
					stream.Seek(-BinaryLicenseSize, SeekOrigin.End);
					// A file shorter than 32 bytes makes Seek throw an IOException, which is
					// caught below and returns null. A short read also returns null.
					if (stream.Read(data, 1, BinaryLicenseSize) != BinaryLicenseSize)
						return null;

					return data;
				}
			}
			catch (ArgumentException)
			{
				return null;
			}
			catch (IOException)
			{
				return null;
			}
			catch (UnauthorizedAccessException)
			{
				return null;
			}
		}
		/// <summary>
		/// Reads the license from a binary file and validates it.
		/// </summary>
		private static syofb ValidateBinaryLicenseFile(string fileName, string productName, int productId)
		{
			if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
			{
				byte[] data = ReadBinaryLicense(fileName);
				if (data != null)
					return ValidateBinaryLicense(data, productName, productId);
			}
			return syofb.fcmdz(productName);
		}

		/// <summary>
		/// Parses a license from string value for the license cache.
		/// </summary>
		private static syofb ParseLicense(string license, out byte[] magic)
		{
			byte[] evaluation = new byte[] { 35 };

			if (string.IsNullOrEmpty(license))
			{
				magic = null;
				return new syofb(bg.ck(18391));
			}

			// normalize license
			license = license
				.Trim('=')
				.Trim()
				.Replace(bg.ck(20709), "");

			// An input made only of trimmed characters counts as an evaluation license, not as an
			// error.
			if (license.Length == 0)
			{
				magic = evaluation;
				return null;
			}

			// Clamping keeps chars above 255 from wrapping into the 'A'..'Z' range when cast to
			// byte.
			var licenseType = (byte)Math.Max(0, Math.Min(255, (int)license[0]));
			if (licenseType < (byte)'A' || licenseType > (byte)'Z')
			{
				magic = null;
				return new syofb(bg.ck(18377));
			}

			if (licenseType == (byte)'P')
			{
				magic = evaluation;
				return null;  // treated as an evaluation license
			}

			// decode

			license = license.Substring(1);

			// Rounds the length up to a multiple of 4. For example, 10 chars become 12, with two
			// '=' added.
			int paddedLength = (license.Length + 3) / 4 * 4;
			license = license.PadRight(paddedLength, '=');

			byte[] decoded;
			try
			{
				decoded = Convert.FromBase64String(license);
			}
			catch (FormatException)
			{
				magic = null;
				return new syofb(bg.ck(18401));
			}

			// concatenate
			magic = new byte[decoded.Length + 1];
			magic[0] = licenseType;
			decoded.CopyTo(magic, 1);

			return null;
		}

		/// <summary>
		/// Decrypts an RSA-based binary license. Returns null if it can't be decrypted.
		/// </summary>
		private static byte[] DecryptBinaryLicense(byte[] license)
		{
			// decrypt
			var rsaPublicParams = new RSAParameters();
			byte[] modulus = new byte[32]; // 32-byte public key modulus
			byte[] exponent = new byte[] { 1, 0, 1 };

			rsaPublicParams.Modulus = modulus;
			rsaPublicParams.Exponent = exponent;
			var rsa = new hvcsl(true);
			rsa.ImportParameters(rsaPublicParams);

			// Drops the leading type byte, so only the encrypted payload reaches the RSA call. The
			// license must hold at least one byte, or the array length is negative.
			byte[] data = new byte[license.Length - 1];
			Array.Copy(license, 1, data, 0, data.Length);

			byte[] decryptedMagic;
			try
			{
				decryptedMagic = rsa.obaks(data);
				// Any CryptographicException from the decryption or the unpadding step turns into
				// a null result, which the caller reports as an undecryptable license.
				decryptedMagic = hvcsl.kdcgt(decryptedMagic, 7, true);
			}
			catch (CryptographicException)
			{
				decryptedMagic = null;
			}

			return decryptedMagic;
		}

		/// <summary>
		/// Extracts specific values from the binary license.
		/// </summary>
		private static void ExtractLicenseValues(byte[] binLicense, out DateTime validFrom, out DateTime validTo, out int productLimit, out int flags)
		{
			const int EpochYear = 2010;

			var epoch = new DateTime(EpochYear, 12, 31);
			// The first two bytes form a big-endian day count from the epoch. For example,
			// 0x02,0x0A is 2*256+10 = 522 days.
			int baseDays = binLicense[0] * 0x100 +
				binLicense[1];

			// Bytes 2 and 3 form a big-endian product limit. The value 65535 switches the product
			// check off in ValidateBinaryLicense.
			int limit = binLicense[2] * 0x100 +
				binLicense[3];
			productLimit = limit;
			flags = binLicense[4];

			validTo = epoch.AddDays(baseDays);

			// The validity window is the 64 days ending at the expiry date. For example, bytes
			// 0x01,0x00 give 256 days, so validTo is 256 days after 2010-12-31 and validFrom is 64
			// days before that.
			validFrom = validTo.AddDays(-64);
		}

		/// <summary>
		/// Validates the given binary license. Returns null if valid, exception if not.
		/// </summary>
		private static syofb ValidateBinaryLicense(byte[] license, string productName, int productId)
		{
			var decrypted = DecryptBinaryLicense(license);

			if (decrypted == null)
			{
				return new syofb(bg.ck(18304));
			}

			ExtractLicenseValues(decrypted, out var validFrom, out var validTo, out var productLimit, out var flags);

			if ((flags & 1) != 0)
			{
				return syofb.fcmdz(productName);
			}

			// A limit of 65535 applies to every product, and a productId of 0 or less is never
			// checked. Otherwise a productId below the limit is rejected.
			if (productLimit < 65535 && productId > 0 && productId < productLimit)
			{
				return new syofb(bg.ck(18357));
			}

			var now = DateTime.Now;
			if (now < validFrom)
			{
				return new syofb(bg.ck(17430));
			}
			if(now > validTo)
			{
				return syofb.laumo(productName);
			}

			return null;
		}

		/// <summary>
		/// Validates the given full license.
		/// </summary>
		private static syofb ValidateFullLicense(byte[] license, uotis productTarget, string productName, int productId)
		{
			// The license needs 1 type byte and 40 signature bytes, with at least 4 bytes of
			// content left for the license type read from it.
			if (license.Length < 45)
			{
				return new syofb(bg.ck(17619));
			}

			byte[] signature = new byte[40];
			Array.Copy(license, 1, signature, 0, 40);

			// unpack content

			var content = new byte[license.Length - 41];
			for (int i = 0; i < content.Length; i++)
			{
				// Each content byte is XORed with the signature byte at the same position modulo
				// 40, so content byte 0 uses license[1], byte 40 uses license[1] again and byte 41
				// uses license[2].
				content[i] = (byte)(license[i + 41] ^ license[i % 40 + 1]);
			}
			var currentDate = DateTime.UtcNow;

			// test authenticity

			string keyName = bg.ck(17609);
			var keySource = new ltojo();
			byte[] keyBytes = qhzro.evpra.GetBytes(keyName);
			keySource.srngu(keyBytes, keyBytes.Length);

			IDisposable disposable = null;
			ydybv verifier = null;
			// Uses an externally supplied verifier if a factory exists. Otherwise it falls back to
			// the built-in DSA implementation with the same key.
			itggd factory = AlgorithmFactory.TryCreateAlgorithm(bg.ck(17253));
			if (factory != null)
			{
				ehhym instance = factory.fgemb(keySource);
				verifier = instance as ydybv;
				disposable = instance as IDisposable;
			}

			try
			{
				if (verifier == null)
				{
					var dsa = new kuzbd(true);
					DSAParameters parameters = keySource.pgvxu();
					dsa.ImportParameters(parameters);
					verifier = dsa;
				}

				byte[] hash = kudfu.avtsp(HashingAlgorithmId.SHA1, content);
				if (!verifier.fhldt(hash, signature, rsjjs.vgygu(SignatureHashAlgorithm.SHA1, AsymmetricKeyAlgorithmId.DSA)))
				{
					return new syofb(bg.ck(17261));
				}
			}
			finally
			{
				// Only an instance that came from the factory is disposed. The fallback DSA
				// verifier is not disposed here.
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}

			// test content

			uint[] obsoleteLicenseTypes = new uint[] { 33628u, 33768u, 34040u, 34676u };

			var reader = new snwfy(content);
			uint licenseType = reader.daeky();
			// Listed license types are rejected before any feature is checked, even when the
			// signature is valid.
			if (Array.IndexOf<uint>(obsoleteLicenseTypes, licenseType) >= 0)
			{
				return new syofb(bg.ck(17163) + productName + bg.ck(17208));
			}

			bool versionTooHigh = false;
			bool expired = false;

			while (reader.lmsgk < reader.graen)
			{
				int featureProduct = reader.ickvd();
				int featureStatus = reader.douit();
				int featureValue = reader.xhwzi();

				// A feature matches only when its product mask contains every bit of
				// productTarget. A productTarget of 0 never matches, so the result is always an
				// error.
				if (productTarget != 0 &&
					(udqth.muixb((vdvda)featureProduct) & productTarget) == productTarget)
				{
					// right product
					switch (featureStatus)
					{
						case 1:
							// The first matching feature that succeeds returns at once. A failed
							// match only sets a flag, so later features can still grant the
							// license.
							if (productId <= featureValue)
							{
								return null;
							}
							versionTooHigh = true;
							break;
						case 2:
							// turn days into a date
							var exp = new DateTime(2010, 12, 31, 0, 0, 0, DateTimeKind.Utc).AddDays(featureValue);
							if (currentDate <= exp)
							{
								return null;
							}

							expired = true;
							break;
						default:
							break;
					}
				}
			}

			// When several failures happen, a version error takes priority over expiry, and expiry
			// over "no matching product".
			if (versionTooHigh)
			{
				return new syofb(bg.ck(17163) + productName + bg.ck(17407));
			}
			if (expired)
			{
				return new syofb(bg.ck(17163) + productName + bg.ck(16471));
			}
			return new syofb(bg.ck(17163) + productName + bg.ck(16390));
		}

		/// <summary>
		/// Validates the product license, based on the (product name, product target, assembly).
		/// </summary>
		internal static tvybg onwkl(yanmq key)
		{
			var productTarget = key.gcdzl;
			var productName = key.zrssw;
			int productId = key.hazdk;
			// The default key kind returns success before any license is inspected.
			if (key.flyik == default(gmpnf))
			{
				return tvybg.Full;
			}
			lock (productLicenses)
			{
				syofb fullLicenseError = null;
				syofb licenseError = null;

				// Licenses are tried in the order they were added. A '#' evaluation entry only
				// records an error if none has been recorded yet, so any later specific error
				// replaces it.
				foreach (var license in licenses)
				{
					switch ((char)license[0])
					{
						case '#':
							if (licenseError == null)
								licenseError = syofb.fcmdz(productName);
							break;
						case 'A':
						case 'T':
							licenseError = ValidateBinaryLicense(license, productName, productId);
							if (licenseError == null)
								return tvybg.Trial;
							break;
						case 'F':
							fullLicenseError = ValidateFullLicense(license, productTarget, productName, productId);
							if (fullLicenseError == null)
								return tvybg.Full;
							break;
					}
				}

				// The embedded file is consulted only when no cached license succeeded, and only
				// for an assembly whose simple name equals the product name.
				if (key.flyik != gmpnf.gvwia && !xrpcj.cqzbk)
				{
					// try binary license in base directory
					var assembly = key.yhuvr;
					if (assembly != null)
					{
						var assemblyName = assembly.GetName();
						if (assemblyName != null && assemblyName.Name == productName)
						{
							var fileError = ValidateBinaryLicenseFile(GetAssemblyPath(assembly), productName, productId);
							if (fileError == null)
								return tvybg.Trial;
							licenseError = licenseError ?? fileError;
						}
					}
				}

				// A failed full license reports its error before any binary or evaluation error,
				// and with no errors at all it falls back to the generic product error.
				var error =
					fullLicenseError ??
					licenseError ??
					syofb.fcmdz(productName);

				// A failing check throws, so a caller only ever receives a successful result.
				throw error;
			}
		}
	}
}
