/*
 * Reads every /FileZillaServer/Users/User element into a FilezillaUser holding its Name attribute
 * and one FilezillaDirectory per Permissions/Permission child.
 */
namespace Rebex.SftpServer.ConsoleApp.Filezilla
{
    using System;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.XPath;

    public class FilezillaUser
    {
        // attrib Name
        public string Name { get; set; }

        public FilezillaDirectory[] Directories { get; set; }

        public static FilezillaUser Create(XElement e)
        {
            // A User without a Name attribute throws NullReferenceException, and a Permission
            // without Dir throws from FilezillaDirectory.Create.
            return new FilezillaUser
            {
                Name = e.Attribute("Name")!.Value,

                Directories = e.XPathSelectElements("Permissions/Permission")
                    .Select(FilezillaDirectory.Create)
                    .ToArray()
            };
        }

        public static FilezillaUser[] Create(XDocument doc)
        {
            return doc.XPathSelectElements("/FileZillaServer/Users/User")
                .Select(FilezillaUser.Create)
                .ToArray();
        }
    }
}
