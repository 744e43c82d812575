/*
 * Turns one FileZilla directory Permission element into a FilezillaDirectory and then into path
 * mappings: Create reads its aliases, Dir attribute and permission flags, and ToPathMappings later
 * expands them for a given user.
 */
namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.XPath;

    using Rebex.SftpServer;
    using Rebex.SftpServer.Config.RuntimeConfig;

    public class FilezillaDirectory
    {
        public string[] Aliases { get; set; }

        public FileAccessRights FileAccess { get; set; }

        public string Directory { get; set; }

        public PathMapping[] ToPathMappings(string userName, bool replaceUserName)
        {
            // Only the literal token %user% is replaced; with replaceUserName false both paths are
            // copied unchanged.
            string Expand(string value) => replaceUserName ? value.Replace("%user%", userName) : value;

            // Yields one mapping per alias, all sharing the same physical path and access; for
            // Directory D:\ftp\%user%, alias / and user bob the result maps / to D:\ftp\bob.
            return this.Aliases
                .Select(alias => new PathMapping
                {
                    FileAccess = this.FileAccess,
                    PhysicalPath = Expand(this.Directory),
                    VirtualPath = Expand(alias),
                })
                .ToArray();
        }

        public static FilezillaDirectory Create(XElement e)
        {
            string[] aliases = e.XPathSelectElements("Aliases/Alias")
                .Select(a => a.Value)
                .ToArray();

            return new FilezillaDirectory
            {
                Aliases = aliases.Length != 0 ? aliases : new[] { "/" },
                Directory = e.Attribute("Dir")?.Value ?? throw new InvalidOperationException("Directory permission without a directory path"),
                FileAccess = ParsePermissions(e),
            };
        }

        private static FileAccessRights ParsePermissions(XElement e)
        {
            // Each FilezillaDirectoryPermission member is tested by its name against the element,
            // and matches are ORed into coarser rights: FileRead plus DirCreate gives Read|Write,
            // and either delete flag gives Delete.
            return Enum.GetValues(typeof(FilezillaDirectoryPermission))
                .Cast<FilezillaDirectoryPermission>()
                .Select(p => e.XPathExistsWithValue(p.ToString(), false) ? p : default)
                .Aggregate(default(FileAccessRights), (rights, permission) => permission switch
                {
                    FilezillaDirectoryPermission.FileDelete => rights | FileAccessRights.Delete,
                    FilezillaDirectoryPermission.DirDelete => rights | FileAccessRights.Delete,
                    FilezillaDirectoryPermission.FileWrite => rights | FileAccessRights.Write,
                    FilezillaDirectoryPermission.DirCreate => rights | FileAccessRights.Write,
                    FilezillaDirectoryPermission.FileRead => rights | FileAccessRights.Read,
                    FilezillaDirectoryPermission.DirList => rights | FileAccessRights.Read,
                    _ => rights,
                });
        }
    }
}
