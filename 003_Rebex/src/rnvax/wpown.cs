/*
 * Answers user path checks from a fixed collection of usernames and ignores the url.
 */
#nullable enable
using System;
using System.Collections.Generic;

using Rebex.SftpServer;
using Rebex.SftpServer.AdminWeb.Models;

namespace rnvax
{
    public class wpown : etkqg
    {
        private readonly ICollection<string> usernames;
        public wpown(ICollection<string> usernames) => this.usernames = usernames ?? throw new ArgumentNullException(nameof(usernames));
        /// <summary>
        /// Exists is true only when the collection holds username, and AccessRights is ~0, which
        /// has every bit set.
        /// </summary>
        public ValidateUserPathResult qbqiv(string? url, string username) => new ValidateUserPathResult() { Exists = usernames.Contains(username), AccessRights = ~default(FileAccessRights) };
    }
}
