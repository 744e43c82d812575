// Written from their callers (LicenseController, CustomizationController, Validators/rnvax.cs UpdateLicenseModelValidator): the licence that
// the admin reports and updates, which no file declares. A licence is the data folder's license.key
// (mhtpo.AppPaths.LicensePath), valid only when signed with the licence keys (LicenseKeys.PublicKey), which are
// resources that no file of the program holds, as 002's LicenseChecker says: so no licence parses, the product is
// reported unlicensed, and an update is refused with the reason. No key is made here.
using System;
using System.IO;
using System.Threading.Tasks;
using AppPaths = mhtpo.AppPaths;

namespace Rebex.SftpServer.Licensing
{
	public static class LicenseKeys
	{
		/// <summary>
		/// The key that signs licences: a resource that no file holds.
		/// </summary>
		public static byte[] PublicKey => null;
	}

	public class AvailableFeatures
	{
	}

	public abstract class LicenseData
	{
		public string Product { get; protected set; }

		public Version Version { get; protected set; }

		public abstract string Validate(LicensingContext context);

		public abstract AvailableFeatures Features();

		public abstract string FullDescription();

		/// <summary>
		/// Reads a licence signed with <paramref name="publicKey"/>; throws when it cannot be verified.
		/// </summary>
		public static LicenseData Parse(string license, byte[] publicKey)
		{
			if (string.IsNullOrWhiteSpace(license))
				throw new FormatException("The license is empty.");
			if (publicKey == null)
				throw new InvalidOperationException($"The license cannot be verified for version {LicensingContext.Default.ApplicationVersion}: the license keys are not available.");
			throw new NotSupportedException("The license format is not known.");
		}
	}

	public abstract class ProLicense : LicenseData
	{
		public string DisplayName { get; protected set; }

		public DateTime EndOfSupport { get; protected set; }
	}

	public abstract class TrialLicense : LicenseData
	{
		public DateTime ValidUntil { get; protected set; }
	}

	public abstract class FreeLicense : LicenseData
	{
		public string DisplayName { get; protected set; }
	}
}

namespace Rebex.SftpServer.AdminWeb.Utils.Providers
{
	using Rebex.SftpServer.Licensing;

	public interface ILicenseProvider
	{
		/// <summary>
		/// The current licence, or null when there is no valid one.
		/// </summary>
		LicenseData LicenseData { get; }

		/// <summary>
		/// The current licence when it is valid for this version, else null.
		/// </summary>
		LicenseData ValidLicense { get; }
	}

	public interface ILicenseUpdater
	{
		Task UpdateLicenseAsync(string license);
	}

	public class ServerLicense : ILicenseProvider, ILicenseUpdater
	{
		public LicenseData LicenseData
		{
			get
			{
				if (!File.Exists(AppPaths.LicensePath))
					return null;
				try
				{
					return LicenseData.Parse(File.ReadAllText(AppPaths.LicensePath), LicenseKeys.PublicKey);
				}
				catch (Exception ex)
				{
					Serilog.Log.Error("The license in '{Path}' is not valid: {Message}", AppPaths.LicensePath, ex.Message);
					return null;
				}
			}
		}

		public LicenseData ValidLicense => LicenseData is { } license && license.Validate(LicensingContext.Default) == null ? license : null;

		/// <summary>
		/// Writes the licence file once the licence is read and valid.
		/// </summary>
		public Task UpdateLicenseAsync(string license)
		{
			string error = LicenseData.Parse(license, LicenseKeys.PublicKey).Validate(LicensingContext.Default);
			if (error != null)
				throw new InvalidOperationException(error);
			return File.WriteAllTextAsync(AppPaths.LicensePath, license);
		}
	}
}
