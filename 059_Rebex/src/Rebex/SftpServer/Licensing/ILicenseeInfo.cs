/*
 * Exposes read-only name, company and email details that describe a licensee.
 */
namespace Rebex.SftpServer.Licensing;

public interface ILicenseeInfo
{
	string CompanyName { get; }

	string DisplayName { get; }

	string Email { get; }

	string FirstName { get; }

	string LastName { get; }
}
