using System;
using System.IO;
using System.Text;
using Rebex.DorviFen.Shared;
using Rebex.Security.Cryptography;
using Rebex.SftpServer.ConsoleApp.Cli;
using Rebex.SftpServer.Licensing;

namespace Rebex.SftpServer
{
	/// <summary>
	/// Creates a signed license file.
	/// </summary>
	public static class IssueLicenseCommand
	{
		/// <summary>
		/// Signs the license on request.
		/// </summary>
		/// <param name="options">The command line options.</param>
		public static void Run(IssueLicenseCliOptions options)
		{
			// Without an explicit version, the licence takes the version of the running release.
			var version = options.Version ?? ReleaseInfo.versionNumber.ToVersion();

			LicenseData license;
			switch (options)
			{
				case IssueFreeCliOptions free:
					license = FreeLicense.Create(version, free.Company, free.Email, free.FirstName, free.LastName);
					break;

				case IssueProCliOptions pro:
					license = ProLicense.Create(
						version,
						pro.Company,
						pro.Email,
						options.FirstName,
						options.LastName,
						pro.Machines,
						pro.EndOfSupport ?? DateTime.Now.AddYears(1));
					break;

				case IssueTrialCliOptions trial:
					// Without an explicit end date, a trial runs from today until today plus the
					// one-year limit.
					license = TrialLicense.Create(version, trial.ValidUntil ?? DateTime.Today.Add(CommandLimits.oneYearLimit));
					if (trial.BypassOneYearLimit)
						((TrialLicense)license).BypassOneYearLimit = true;
					break;
				default:
					throw new NotSupportedException();
			}

			license.Issued = options.Issued ?? DateTime.Now;

			// One key source is required; when both are given, the master key file wins and the
			// raw key is ignored.
			if (options.RawKey == null && options.MasterKeyFile == null)
				throw new ArgumentException();

			var privateKeyBlob = options.MasterKeyFile != null
				? File.ReadAllBytes(options.MasterKeyFile)
				: Encoding.ASCII.GetBytes(options.RawKey ?? throw new InvalidOperationException());
			
			var signer = new LicensedServerSigner(privateKeyBlob, signature, null);
			// The licence's full description is passed along to the signer with the licence.
			string license1 = signer.Sign(license, new[] { license.FullDescription() });

			// The signed text is printed even when the output file cannot be written.
			Console.WriteLine(license1);

			// An existing file is never overwritten; the command reports the problem and stops
			// without writing.
			if (File.Exists(options.Output))
			{
				Console.Error.WriteLine("Unable to write license to " + options.Output + " - file already exists.");
				return;
			}
			File.WriteAllText(options.Output, license1);
			Console.WriteLine("License written to " + options.Output + ".");
		}

		/// <summary>
		/// Used licensed signing configuration.
		/// </summary>
		public static LicenseSignature signature = 
			new LicenseSignature()
			{
				hashingAlgorithm = HashingAlgorithmId.SHA1,
				paddingScheme = SignaturePaddingScheme.Pss
			};
	}
}
