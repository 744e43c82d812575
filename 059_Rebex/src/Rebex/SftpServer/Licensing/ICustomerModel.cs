/*
 * Customer fields used to build display names, plus issuing from a byte key.
 */
namespace Rebex.SftpServer.Licensing;

public interface ICustomerModel {
	string? DisplayName { get; }

	string FirstName { get; }

	string LastName { get; }

	string? CompanyName { get; }

	string Email { get; }

	string? Issue(byte[] key);
}
