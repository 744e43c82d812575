/*
 * Answers path checks from a fixed collection, whatever the username: a path exists only if the
 * collection contains it. Every result grants all access rights.
 */
using System;
using System.Collections.Generic;
using Rebex.SftpServer.AdminWeb.Models;

namespace Rebex.SftpServer.AdminWeb.Demo
{
    /// <summary>User path validator backed by a fixed collection of paths.</summary>
    public class FakeUserPathValidator : IUserPathValidator
    {
        private readonly ICollection<string> _userPaths;

        public FakeUserPathValidator(ICollection<string> userPaths) => _userPaths = userPaths ?? throw new ArgumentNullException(nameof (userPaths));

        public ValidateUserPathResult ValidatePath(string username, string path)
        {
            // ~default(FileAccessRights) sets every bit of the flags value, so it grants every
            // right.
            return new ValidateUserPathResult
            {
                Exists = _userPaths.Contains(path),
                AccessRights = ~default(FileAccessRights)
            };
        }
    }
}
