/*
 * Chooses an ML-KEM implementation for one of three OIDs, trying MLKemNative first and falling
 * back to a managed provider found through khsmu.xgsoj by a short algorithm name. Unknown OIDs, or
 * known ones for which neither backend is available, end in NotSupportedException.
 */
using System;
using System.Security.Cryptography;

namespace tzguv
{
	internal class MLKemFactory
	{
		public static MLKemBase Create(string oid)
		{
			if (oid == null)
			{
				throw new ArgumentNullException("oid");
			}
			string managedName;

			switch (oid)
			{
				case "2.16.840.1.101.3.4.4.1":
					managedName = "mlkem512";
					break;
				case "2.16.840.1.101.3.4.4.2":
					managedName = "mlkem768";
					break;
				case "2.16.840.1.101.3.4.4.3":
					managedName = "mlkem1024";
					break;
				default:
					managedName = null;
					break;
			}
			// The native path is tried even for unknown OIDs; a null result means it is
			// unavailable, not an error.
			MLKemNative native = MLKemNative.Generate(oid);
			if (native != null)
			{
				return native;
			}
			if (managedName != null)
			{
				mggqs provider = khsmu.xgsoj(managedName);
				if (provider != null)
				{
					return new MLKemManaged(provider.batnf());
				}
			}
			throw new NotSupportedException("Algorithm '" + oid + "' is not supported.");
		}

		public static MLKemBase ImportEncapsulationKey(string oid, byte[] source)
		{
			if (oid == null)
			{
				throw new ArgumentNullException("oid");
			}
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			string managedName;

			switch (oid)
			{
				case "2.16.840.1.101.3.4.4.1":
					managedName = "mlkem512";
					break;
				case "2.16.840.1.101.3.4.4.2":
					managedName = "mlkem768";
					break;
				case "2.16.840.1.101.3.4.4.3":
					managedName = "mlkem1024";
					break;
				default:
					managedName = null;
					break;
			}
			// MLKemNative.ImportEncapsulationKey checks the key length first, so the managed
			// fallback below only sees keys of the expected size; for an unknown OID the expected
			// size is 0, so a non-empty key throws CryptographicException instead of
			// NotSupportedException.
			MLKemBase native = MLKemNative.ImportEncapsulationKey(oid, source);
			if (native != null)
			{
				return native;
			}
			if (managedName != null)
			{
				mggqs provider = khsmu.xgsoj(managedName);
				if (provider != null)
				{
					// The raw key bytes are wrapped in an atias together with the qnbce.mjyov
					// value for the managed name.
					atias publicKey = new atias(qnbce.mjyov(managedName), source);
					return new MLKemManaged(provider.aclrv(publicKey));
				}
			}
			throw new NotSupportedException("Algorithm '" + oid + "' is not supported.");
		}

		public static bool IsSupported(string oid)
		{
			if (oid != "2.16.840.1.101.3.4.4.1" && oid != "2.16.840.1.101.3.4.4.2" && oid != "2.16.840.1.101.3.4.4.3")
			{
				return false;
			}
			// When lqrap.wcgyi returns true, each of the three known OIDs counts as supported
			// without asking the native backend.
			if (lqrap.wcgyi())
			{
				return true;
			}
			return MLKemNative.IsSupported(oid);
		}

		/// <summary>
		/// Returns 0 for an unrecognised or null OID; callers compare key lengths against this,
		/// e.g. 2.16.840.1.101.3.4.4.2 expects 1184 bytes.
		/// </summary>
		public static int GetEncapsulationKeySize(string oid)
		{
			int result;

			switch (oid)
			{
				case "2.16.840.1.101.3.4.4.1":
					result = 800;
					break;
				case "2.16.840.1.101.3.4.4.2":
					result = 1184;
					break;
				case "2.16.840.1.101.3.4.4.3":
					result = 1568;
					break;
				default:
					result = 0;
					break;
			}
			return result;
		}
	}
}
