/*
 * Possible outcomes of a new license check, numbered from zero starting with Valid.
 */
namespace Rebex.SftpServer.Licensing;

public enum NewLicenseCheckResult {
	Valid = 0,
	InvalidFormat = 1,
	InvalidSignature = 2,
	Expired = 3,
	NotYetValid = 4,
	VersionNotCovered = 5,
	ProductMismatch = 6,
	TrialExpired = 7,
	Revoked = 8,
	Unknown = 9
}
