/*
 * Parses signed license text into typed license records and checks them against a gjcib context.
 * pwzhd reads a minimal signed form with the pqwue verifiers, checks that the signing key suits
 * the product, and then rereads the text as a Free, Pro or Trial record with per-type rules. Any
 * failure inside it surfaces as a FormatException. lpxsj wraps pwzhd for a file and returns null
 * instead of throwing. nhelt returns the first ihaok issue for a parsed record, or null; esgvm
 * turns that issue into a message through qvgbb, and wweco throws it as a ValidationException.
 */
using System;
using System.IO;
using Rebex.DorviFen.Shared;
using Rebex.SftpServer.Licensing;
using System.ComponentModel.DataAnnotations;

namespace zalbenor;
public static class klxrj
{
	public static ihaok? nhelt(LicenseData licenseData, gjcib context)
	{
		// Checks run in order and the first failure decides the issue, so a record with a foreign
		// product and no version reports avtln, not cfgwl.
		if (!LicenseData.AllowedProductNames.Contains(licenseData.Product)) return ihaok.avtln;
		if (licenseData.Version == null) return ihaok.cfgwl;
		// The issue date may be up to one day past nsaju; with nsaju at noon on one day, Issued up
		// to noon the next day still passes.
		if (licenseData.Issued > context.nsaju.AddDays(1)) return ihaok.bxxie;

		switch (licenseData)
		{
		case TrialLicense tm_license:
			if (tm_license.ValidUntil < context.thwmr) return ihaok.gdaxt;
			// Once nsaju is a year or more past dbpiv, a trial stays valid only if
			// BypassOneYearLimit is exactly true; both null and false fail.
			if (context.nsaju >= context.dbpiv.AddYears(1) && tm_license.BypassOneYearLimit != true) return ihaok.qrypt;
			break;
		case ProLicense license:
			// pwzhd fills in EndOfSupport for Pro records, so this only triggers for records built
			// some other way.
			if (license.EndOfSupport == default) return ihaok.gmlcr;
			// Version is known to be non-null here because of the earlier check; a major version
			// of 0 yields zhnvv.
			if (license.Version?.Major == 0) return ihaok.zhnvv;
			if (context.dbpiv > license.EndOfSupport) return ihaok.trxrh;
			break;
		case FreeLicense:
			break;
		default:
			// Any LicenseData subtype other than the three handled above is rejected.
			return ihaok.bxxie;
		}

		// Null means no issue was found.
		return null;
	}

	public static string? esgvm(LicenseData licenseData, gjcib context)
	{
		var issue = nhelt(licenseData, context);
		return issue.HasValue ? qvgbb(issue.Value) : null;
	}

	public static void wweco(LicenseData licenseData, gjcib context)
	{
		var message = esgvm(licenseData, context);
		if (message is not null) throw new ValidationException(message);
	}

	public static string qvgbb(ihaok issue) => issue switch
	{
		ihaok.wrhct => spohs,
		ihaok.rxyqz => rvgfx,
		ihaok.avtln => "The license is not applicable for this product.",
		ihaok.cfgwl => "This license does not contain product version.",
		ihaok.gmlcr => $"End of support field is missing",
		ihaok.zhnvv => "Beta users are eligible only for version 1.x",
		ihaok.trxrh => $"The license is not applicable for this application version.",
		ihaok.gdaxt => $"Your trial license has expired. Visit {ExternalLinks.Raw.FreeLicenseInfo} when eligible for a free license. " + $"Otherwise, buy a license at {ExternalLinks.Raw.PritemexWebRoot} to continue using the product.",
		ihaok.qrypt => "This license is valid only up to 1 year after release date.",
		_ => "This license is not valid.",
	};

	public const string spohs = "Cannot read the license key.";
	public const int ngxma = 1;

	/// <summary>
	/// This is static readonly rather than const because it concatenates a value from
	/// ExternalLinks.
	/// </summary>
	public static readonly string rvgfx = "License file was not found - get one at " + ExternalLinks.Raw.PritemexWebRoot;

	/// <summary>
	/// Free and Pro texts must be signed with yrkro, while Trial texts accept yrkro or zvndq; an
	/// unknown product throws, and pwzhd turns that into a FormatException.
	/// </summary>
	private static bool IsSignedWithExpectedKey(pqwue keys, LicenseData licenseData, vtwse signingKey) => licenseData.Product switch
	{
		"Pritemex SFTP Server Free Edition" => signingKey == keys.yrkro,
		"Pritemex SFTP Server Pro Edition" => signingKey == keys.yrkro,
		"Pritemex SFTP Server Trial Edition" => signingKey == keys.yrkro || signingKey == keys.zvndq,
		_ => throw new ArgumentException("Invalid product name."),
	};

	public static LicenseData pwzhd(string licenseText, pqwue keys)
	{
		if (keys == null) throw new ArgumentNullException(nameof(keys));

		var reader = new fkynd(keys.sbnxg);

		try
		{
			// srqda reads only the minimal fields and reports through the out value which key
			// signed the text; dseel later reads the full typed record.
			var minimal = reader.srqda<LicenseDataMinimal>(licenseText, out var signingKey);

			if (!IsSignedWithExpectedKey(keys, minimal, signingKey))
			{
				throw new ArgumentException("Invalid license, signature validation failed.");
			}

			LicenseData data;

			switch (minimal.Product)
			{
			case "Pritemex SFTP Server Free Edition":
				{
					data = reader.dseel<FreeLicense>(licenseText);
				}
				break;
			case "Pritemex SFTP Server Pro Edition":
				{
					var license = reader.dseel<ProLicense>(licenseText);
					if (license.EndOfSupport == default)
					{
						// A Pro record without an end of support date gets one a year after
						// Issued, for example day D of year Y becomes day D of year Y+1.
						license.EndOfSupport = license.Issued.AddYears(1);
					}

					data = license;
				}
				break;
			case "Pritemex SFTP Server Trial Edition":
				{
					var license = reader.dseel<TrialLicense>(licenseText);

					if (signingKey == keys.zvndq)
					{
						// Trials signed with zvndq may span at most 32 days from Issued to
						// ValidUntil; a span of 32.5 days throws.
						if ((license.ValidUntil - license.Issued).TotalDays > 32)
						{
							throw new ArgumentException("Invalid license.");
						}

						if (license.BypassOneYearLimit == true) throw new ArgumentException("Invalid license.");
					}

					data = license;
				}
				break;
			case null:
				throw new ArgumentException("Invalid license - product specification is missing.");
			default:
				throw new ArgumentException("This is a license for " + minimal.Product + ", which is not valid for this product.");
			}

			if (data.Issued == default) throw new ArgumentException("Invalid license - missing issue date.");
			// This compares against the local clock with one day of slack, unlike nhelt, which
			// uses the context's time.
			if (data.Issued >= DateTime.Now.AddDays(1)) throw new ArgumentException("Invalid license - issue date is in the future.");
			return data;
		}
		catch (Exception ex)
		{
			// Every failure, including the ArgumentExceptions thrown above, is rethrown as a
			// FormatException that keeps the original as its inner exception.
			throw new FormatException("Unable to parse the license.", ex);
		}
	}

	public static LicenseData? lpxsj(string licensePath, pqwue keys)
	{
		if (licensePath == null) throw new ArgumentNullException(nameof(licensePath));
		if (!File.Exists(licensePath)) return null;

		try
		{
			var licenseString = File.ReadAllText(licensePath);
			return pwzhd(licenseString, keys);
		}
		catch
		{
			// Read errors, parse errors and a null keys argument all end up here as null, the same
			// result as a missing file.
			return null;
		}
	}
}
