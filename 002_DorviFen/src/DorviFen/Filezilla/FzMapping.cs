/*
 * Reads each group element under people into a name and that group's directory permissions, which
 * users later pick up by group name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace dorvifen.Filezilla;

public class FzMapping
{
    public required string Name { get; set; }

    public required FzDirectoryPermission[] Paths { get; set; }

    public static FzMapping FromXElement(XElement element)
    {
        // Name is mandatory because users are matched to groups by it.
        return new FzMapping
        {
            Name = element.Attribute("Name")?.Value ?? throw new InvalidOperationException("Attribute \"Name\" is required."),
            Paths = element.XPathSelectElements("mapping").Select(FzDirectoryPermission.FromXElement).ToArray(),
        };
    }

    public static FzMapping[] FromXDocument(XDocument document)
    {
        return document.XPathSelectElements("*/people/group").Select(FromXElement).ToArray();
    }
}
