/*
 * Turns a FileZilla mapping element into a permission record, and that record into server path
 * mappings. FromXElement reads the virtual paths, the required physical target and the rights.
 * ToPathMappings then emits one mapping per virtual path, and all of them share that target and
 * those rights.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Rebex.SftpServer;
using Rebex.SftpServer.ConsoleApp.Filezilla;
using PathMapping = Rebex.SftpServer.Config.RuntimeConfig.PathMapping;

namespace dorvifen.Filezilla;

public class FzDirectoryPermission
{
    public required string[] Paths { get; set; }

    public FileAccessRights Permission { get; set; }

    public required string PhysicalPath { get; set; }

    /// <summary>
    /// When expandUserName is true, %username% in both the physical and the virtual path becomes
    /// userName. FzUser passes true for group mappings and false for a user's own.
    /// </summary>
    public PathMapping[] ToPathMappings(string userName, bool expandUserName)
    {
        string Fix(string path) => expandUserName ? path.Replace("%username%", userName) : path;

        return Paths.Select(y => new PathMapping
        {
            FileAccess = Permission,
            PhysicalPath = Fix(PhysicalPath),
            VirtualPath = Fix(y),
        }).ToArray();
    }

    public static FzDirectoryPermission FromXElement(XElement element)
    {
        var paths = element.XPathSelectElements("from").Select(static x => x.Value).ToArray();
        // A mapping with no "from" children is exposed at the root "/", so the result always holds
        // at least one virtual path.
        return new FzDirectoryPermission
        {
            Paths = paths is { Length: not 0 } ? paths : new[] { "/" },
            PhysicalPath = element.Attribute("To")?.Value ?? throw new InvalidOperationException("Attribute \"To\" is required."),
            Permission = ResolvePermissionIndividually(element)
        };
    }

    private static FileAccessRights ResolvePermissionIndividually(XElement element)
    {
        // Each enum name found with a value keeps its flag, and any other name becomes the enum
        // default. The flags then fold in pairs onto one right each, so FileRead plus DirCreate
        // yields Read | Write.
        return Enum.GetValues(typeof(FilezillaDirectoryPermission)).Cast<FilezillaDirectoryPermission>()
            .Select(x => element.XPathExistsWithValue(x.ToString(), false) ? x : default)
            .Aggregate(FileAccessRights.None, (rights, permission) => permission switch
            {
                FilezillaDirectoryPermission.FileDelete or FilezillaDirectoryPermission.DirDelete => rights | FileAccessRights.Delete,
                FilezillaDirectoryPermission.FileWrite or FilezillaDirectoryPermission.DirCreate => rights | FileAccessRights.Write,
                FilezillaDirectoryPermission.FileRead or FilezillaDirectoryPermission.DirList => rights | FileAccessRights.Read,
                _ => rights
            });
    }
}
