/*
 * Turns a FileZilla directory permission element into path mappings for the runtime config.
 * FromXml reads the virtual paths, the physical path and the permission flags. ToPathMapping then
 * emits one mapping per virtual path, all sharing the same physical path and rights.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Rebex.SftpServer.Config.RuntimeConfig;
using Rebex.SftpServer.ConsoleApp.Filezilla;
 
namespace Rebex.SftpServer.ConsoleApp.Filezilla;

public class FilezillaGroupMapping {
  public required string[] VirtualPaths { get; set; }
  public FileAccessRights  FileAccess    { get; set; }
  public required string   PhysicalPath  { get; set; }

  public PathMapping[] ToPathMapping(string user, bool expandUserName) {
    // With expansion on, each "{user}" placeholder becomes the user name, so "/home/{user}" for
    // alice gives "/home/alice"; with it off the text is kept as is.
    String Expand(string path) => expandUserName ? path.Replace("{user}", user) : path;
    return VirtualPaths.Select(virt=>new PathMapping() {
      FileAccess   = FileAccess,
      PhysicalPath = Expand(PhysicalPath),
      VirtualPath  = Expand(virt)
    }).ToArray();
  }

  public static FilezillaGroupMapping FromXml(XElement el) {
    var paths = el.XPathSelectElements("VirtualPath/Part")
               .Select(z => z.Value).ToArray();
    // A mapping with no VirtualPath/Part children gets the single virtual path "/", and a missing
    // Path attribute throws.
    return new FilezillaGroupMapping() {
      VirtualPaths  = paths.Length == 0 ? new string[]{"/"} : paths,
      PhysicalPath = el.Attribute("Path")?.Value ?? throw new InvalidOperationException("Missing 'Path' attribute on mapping!"),
      FileAccess   = ToSftpRights(el),
    };
  }

  /// <summary>
  /// Folds every permission the element reports into SFTP rights. Each pair of file and directory
  /// flags collapses into one right, so FileRead plus FileWrite yields Read | Write, and values
  /// outside the six listed cases leave the result unchanged.
  /// </summary>
  private static FileAccessRights ToSftpRights(XElement el) =>
    ((FilezillaDirectoryPermission[])Enum.GetValues(typeof(FilezillaDirectoryPermission)))
    .Select(z => el.XPathExistsWithValue(z.ToString(), false) ? (int)z : 0)
    .Aggregate(FileAccessRights.None, (ret, fp) => {
                 switch ((FilezillaDirectoryPermission)fp) {
                   case FilezillaDirectoryPermission.FileDelete:
                   case FilezillaDirectoryPermission.DirDelete:
                     return ret | FileAccessRights.Delete;
                   case FilezillaDirectoryPermission.FileWrite:
                   case FilezillaDirectoryPermission.DirCreate:
                     return ret | FileAccessRights.Write;
                   case FilezillaDirectoryPermission.FileRead:
                   case FilezillaDirectoryPermission.DirList:
                     return ret | FileAccessRights.Read;
                   default:
                     return ret;
                 }
               });
}
