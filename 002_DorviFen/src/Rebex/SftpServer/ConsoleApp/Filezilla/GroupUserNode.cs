/*
 * Parses one Filezilla Permission element into its virtual paths, physical path and access rights,
 * and expands it into path mappings, one per virtual path, all sharing the same physical path and
 * rights.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Rebex.SftpServer.Config.RuntimeConfig;

namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  public class GroupUserNode
  {
    public string[] VirtualPath { get; set; } = null!;
    public FileAccessRights AccessRights { get; set; }
    public string PhysicalPath { get; set; } = null!;

    public PathMapping[] BuildMapping(string name, bool useVariable)
    {
      const string userVariable = "%USER%";
      return VirtualPath.Select(
        p => new PathMapping()
        {
          FileAccess = AccessRights,
          PhysicalPath = WithVariable(PhysicalPath),
          VirtualPath = WithVariable(p)
        }).ToArray();

      string WithVariable(string path) => useVariable ? path.Replace(userVariable, name) : path;
    }

    public static GroupUserNode Create(XElement node)
    {
      var paths = node.XPathSelectElements(@"Path").Select(n => n.Value).ToArray();
      return new GroupUserNode
      {
        VirtualPath = paths.Length != 0 ? paths : new[] { "/" },
        PhysicalPath = node.Attribute("PhysicalPath")?.Value ?? throw new InvalidOperationException("PhysicalPath attribute is missing! (requires FileZilla 0.9.60+)"),
        AccessRights = ResolvePermissionsRights(node)
      };
    }

    private static FileAccessRights ResolvePermissionsRights(XElement groupUserNode)
    {
      // Each permission value whose same-named child element reads "1" is kept and the rest become
      // the enum default; kept values fold into rights, e.g. FileRead and DirCreate give Read |
      // Write.
      return Enum.GetValues(typeof(FilezillaDirectoryPermission))
        .Cast<FilezillaDirectoryPermission>()
        .Select(p => groupUserNode.XPathExistsWithValue(p.ToString(), false) ? p : default)
        .Aggregate(FileAccessRights.None, (rights, permission) =>
          permission switch
          {
            FilezillaDirectoryPermission.FileDelete or FilezillaDirectoryPermission.DirDelete => rights | FileAccessRights.Delete,
            FilezillaDirectoryPermission.FileWrite or FilezillaDirectoryPermission.DirCreate => rights | FileAccessRights.Write,
            FilezillaDirectoryPermission.FileRead or FilezillaDirectoryPermission.DirList => rights | FileAccessRights.Read,
            _ => rights
          }
        );
    }
  }
}
