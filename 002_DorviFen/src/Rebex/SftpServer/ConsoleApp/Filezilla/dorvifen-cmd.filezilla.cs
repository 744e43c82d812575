#nullable enable

using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
namespace Rebex.SftpServer.ConsoleApp.Filezilla;

/// <summary>
/// One group parsed from the FileZilla configuration. Its maps are kept in document order and only
/// carry permissions for shared-storage users.
/// </summary>
public class FilezillaGroup
{
    public required string Name { get; set; }

    public required MapElement[] Maps { get; set; }

    /// <summary>
    /// Parses a FileZilla &lt;Group&gt; element into a <see cref="FilezillaGroup"/>.
    /// </summary>
    /// <param name="p_Group">The <see cref="XElement"/> representing a &lt;Group&gt;.</param>
    /// <returns>A filled <see cref="FilezillaGroup"/> instance.</returns>
    /// <exception cref="InvalidOperationException">Missing <c>Name</c> attribute on &lt;Group&gt;.</exception>
    public static FilezillaGroup Parse(XElement p_Group)
    {
        // A missing Name attribute throws and aborts parsing of the whole document. Maps may be
        // empty when a group has no Maps children.
        var groupElement = new FilezillaGroup()
        {
            Name = p_Group.Attribute("Name")?.Value ?? throw new InvalidOperationException("Groups require a \"Name\" attribute value"),
            Maps = p_Group.XPathSelectElements("Maps/*").Select(MapElement.Parse).ToArray()
        };

        return groupElement;
    }

    /// <summary>
    /// Parses all &lt;Group&gt; elements inside the root &lt;FileZillaServer&gt; element.
    /// </summary>
    /// <param name="p_Document">Loaded FileZilla configuration document.</param>
    /// <returns>Array of <see cref="FilezillaGroup"/> parsed from <c>FileZillaServer/Groups/Group</c>.</returns>
    public static FilezillaGroup[] ParseDocument(XDocument p_Document)
    {
        // The path is relative to the document, so it matches only when the root element is
        // FileZillaServer. Any other root yields an empty array rather than an error.
        return p_Document.XPathSelectElements("FileZillaServer/Groups/Group").Select(Parse).ToArray();
    }
}
