/*
 * Turns Group elements of a Filezilla XML document into objects holding the group name and its
 * permission entries, each parsed by GroupUserNode.
 */
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
  public class FilezillaGroup
  {
    public string Name { get; set; } = null!;
    public GroupUserNode[] Paths { get; set; } = null!;

    public static FilezillaGroup Create(XElement node)
    {
      return new FilezillaGroup
      {
        Name = node.Attribute("Name")!.Value,
        Paths = node
          .XPathSelectElements("Permissions/Permission")
          .Select(GroupUserNode.Create)
          .ToArray()
      };
    }

    /// <summary>
    /// The absolute path matches Group elements under the Groups child of the root element, in
    /// document order.
    /// </summary>
    public static FilezillaGroup[] ExtractGroups(XDocument document)
    {
      return document.XPathSelectElements(@"/*/Groups/Group").Select(Create).ToArray();
    }
  }
}
