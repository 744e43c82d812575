/*
 * Reads each user element under /FileZillaServer/Users as a name plus its Mapping entries, so
 * other users can inherit those mappings by naming it in their Authinfo value. A user element
 * without a Name attribute throws.
 */
using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Rebex.SftpServer.ConsoleApp.Filezilla {
  public class VirtualFilezillaUser {
    public required string UserName { get; set; }
    public required FilezillaGroupMapping[] GroupMappings { get; set; }

    public static VirtualFilezillaUser FromXml(XElement el) {
      return new VirtualFilezillaUser {
        UserName = el.Attribute("Name")?.Value
                   ?? throw new InvalidOperationException("Missing 'Name' attribute on user!"),
        GroupMappings = el.XPathSelectElements("Mapping").Select(FilezillaGroupMapping.FromXml).ToArray()
      };
    }

    public static VirtualFilezillaUser[] FromXmlList(XDocument doc) =>
      doc
        .XPathSelectElements("/FileZillaServer/Users/User")
        .Select(FromXml)
        .ToArray();
  }
}
