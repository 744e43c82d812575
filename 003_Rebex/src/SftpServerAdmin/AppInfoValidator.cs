/*
 * Reports whether a directory exists and which access rights a user's security identifier has on
 * it. A null user name uses the SID from the constructor's delegate. A missing directory or an
 * account that can't be resolved yields rights cast from -1.
 */
using Rebex.SftpServer;
using Rebex.SftpServer.AdminWeb.Models;

namespace SftpServerAdmin;

public class AppInfoValidator : IUserPathValidator {
	private readonly Func<System.Security.Principal.SecurityIdentifier?> currentUserSid;

	public AppInfoValidator(Func<System.Security.Principal.SecurityIdentifier?> currentUserSidProvider) =>
	    currentUserSid = currentUserSidProvider ?? throw new ArgumentNullException(nameof(currentUserSidProvider));

	/// <summary>
	/// Only directories count, so a path that names an existing file reports Exists = false.
	/// </summary>
	public ValidateUserPathResult ValidateUserPath(string? userName, string path) {
		if (Directory.Exists(path)) {
			FileAccessRights rights = GetAccessRights(userName, path);
			return new ValidateUserPathResult {Exists = true, AccessRights = rights};
		}
		else {
			return new ValidateUserPathResult {Exists = false, AccessRights = (FileAccessRights) (-1)};
		}
	}

	private System.Security.Principal.SecurityIdentifier? FindSecurityId(string? userName) {
		if (userName == null) {
			return currentUserSid();
		}

		// An unknown account name gives a null SID, which GetAccessRights turns into -1 rights
		// instead of throwing.
		if (UserAccount.TryFind(userName, out UserAccount element) == false) {
			return null;
		}

		return element.Sid;
	}

	private FileAccessRights GetAccessRights(string? userName, string path) {
		System.Security.Principal.SecurityIdentifier? securityId = FindSecurityId(userName);

		if (securityId == null) {
			return (FileAccessRights) (-1);
		}

		return FileAccessInspector.GetAccessRights(securityId, path);
	}
}
