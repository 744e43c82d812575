/*
 * Answers user-path lookups from a fixed collection given at construction: a path exists only if
 * that collection contains it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.SftpServer.AdminWeb.Models;
using Rebex.SftpServer.Config;
using Rebex.SftpServer.Service;

namespace Rebex.SftpServer.AdminWeb.Controllers.Api.QuickSetup {
	public class ApiEnvironment : ValidateUserPathController.IUserPathProvider {
		private readonly ICollection<string> userPaths;

		public ApiEnvironment(ICollection<string> userPaths) => this.userPaths = userPaths ?? throw new ArgumentNullException(nameof(userPaths));

		public ValidateUserPathResult GetUserPathInfo(string username, string path) {
			// The username is not consulted, and the cast of -1 sets every bit of the access
			// rights, the same for every path.
			return new ValidateUserPathResult { Exists = userPaths.Contains(path), AccessRights = (Rebex.SftpServer.FileAccessRights)(-1) };
		}
	}
}
