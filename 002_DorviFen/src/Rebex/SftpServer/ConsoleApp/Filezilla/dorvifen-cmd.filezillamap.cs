#nullable enable
using System;
using System.IO;
using Rebex.SftpServer;
using Rebex.SftpServer.ConsoleApp.Filezilla;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
namespace Rebex.SftpServer.ConsoleApp.Filezilla;

/// <summary>
/// One FileZilla map: a physical target, the virtual paths that expose it, and the permissions they
/// share.
/// </summary>
public class MapElement
{
    public required string[] VirtualPathElements { get; set; }

    public FileAccessRights FileAccessRights { get; set; }

    public required string PhysicalPath { get; set; }

    /// <summary>
    /// Converts FileZilla group map elements into DorviFen path mappings.
    /// Optionally substitutes <paramref name="virtualPath"/> into the paths.
    /// </summary>
    /// <param name="virtualPath">The DorviFen user's virtual home path.</param>
    /// <param name="replaceEscapes">Whether to apply the substitution.</param>
    /// <returns>Array of <see cref="Rebex.SftpServer.Config.RuntimeConfig.PathMapping"/>.</returns>
    public Rebex.SftpServer.Config.RuntimeConfig.PathMapping[] ToPathMappings(string virtualPath, bool replaceEscapes)
    {
        // Every backslash is replaced, not only a leading one. For example, with virtualPath
        // "/home/a", the path @"\x\y" becomes "/home/ax/home/ay".
        string replacePath(string path) => replaceEscapes ? path.Replace(@"\", virtualPath) : path;

        // Each virtual path element becomes its own mapping with the same physical path and
        // rights. For example, 2 elements give 2 mappings.
        return VirtualPathElements!
            .Select(u =>
                new Rebex.SftpServer.Config.RuntimeConfig.PathMapping()
                {
                    FileAccess = FileAccessRights,
                    PhysicalPath = replacePath(PhysicalPath!),
                    VirtualPath = replacePath(u)
                })
            .ToArray();
    }

    /// <summary>
    /// Parses a FileZilla map element into a <see cref="MapElement"/>.
    /// </summary>
    /// <param name="map">The <see cref="XElement"/> containing a map.</param>
    /// <returns>A filled <see cref="MapElement"/>.</returns>
    public static MapElement Parse(XElement map)
    {
        // A map with no VirtualPath elements defaults to the platform separator, so it still
        // produces exactly one mapping.
        var elements = map.XPathSelectElements("VirtualPath/Element").Select(u => u.Value).ToArray();
        return new MapElement()
        {
            VirtualPathElements = elements.Length != 0 ? elements : new[] { Path.DirectorySeparatorChar.ToString() },
            PhysicalPath = map.Attribute("Target")?.Value ?? throw new InvalidOperationException("Required \"Target\" attribute"),
            FileAccessRights = ParseFileAccessRights(map)
        };
    }

    /// <summary>
    /// Reads FileZilla directory permissions and maps them to DorviFen <see cref="FileAccessRights"/>.
    /// </summary>
    private static FileAccessRights ParseFileAccessRights(XElement map)
    {
        // Every permission flag that is missing from the element counts as false. Pairs of
        // FileZilla flags fold into one right each: FileWrite alone still grants Write, and a
        // FileRead-only map yields Read.
        return Enum.GetValues(typeof(FilezillaDirectoryPermission))
            .Cast<FilezillaDirectoryPermission>()
            .Select(u => map.XPathExistsWithValue(u.ToString(), false)? u: FilezillaDirectoryPermission.None)
            .Aggregate(
                FileAccessRights.None,
                (u, v) => v switch
                {
                    // Delete
                    FilezillaDirectoryPermission.FileDelete or
                    FilezillaDirectoryPermission.DirDelete => u | FileAccessRights.Delete,

                    // Write
                    FilezillaDirectoryPermission.FileWrite or
                    FilezillaDirectoryPermission.DirCreate => u | FileAccessRights.Write,

                    // Read
                    FilezillaDirectoryPermission.FileRead or
                    FilezillaDirectoryPermission.DirList => u | FileAccessRights.Read,
                    _ => u
                });
    }
}
