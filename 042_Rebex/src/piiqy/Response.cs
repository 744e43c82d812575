/*
 * Turns three in-memory values into XML elements: a version enum, two optional lists of role
 * names, and a plain list of strings. Each serializer is obtained through a static factory that
 * caches one instance per namespace-and-element pair. Its pxpci method writes an optional wrapper
 * element, then the value's content in the shared types namespace.
 */
using System;
using System.Xml;

namespace piiqy
{
    internal class RequestServerVersionSerializer : idban<nsxtc>
    {
        /// <summary>
        /// Looks up a cached serializer under the key namespace + "/" + element; for example
        /// "urn:a" and "Item" give "urn:a/Item". On a miss it creates one and registers it, so
        /// later calls with the same pair reuse that instance.
        /// </summary>
        public static RequestServerVersionSerializer GetSerializer(string elementName, string namespaceName)
        {
            RequestServerVersionSerializer serializer = yegyq.ufkgj<RequestServerVersionSerializer>(namespaceName + "/" + elementName);
            if (serializer == null)
            {
                serializer = new RequestServerVersionSerializer(elementName, namespaceName);
                yegyq.hqjan(serializer);
            }
            return serializer;
        }

        public RequestServerVersionSerializer(string elementName, string namespaceName)
            : base(elementName, namespaceName)
        {
        }

        public override void pxpci(XmlWriter writer, nsxtc value)
        {
            // The wrapper is written only when csxua is non-null, using it as the local name and
            // ajfis as the namespace. The closing call at the end repeats this test so start and
            // end elements stay balanced.
            if (csxua != null)
            {
                writer.WriteStartElement(pkbqp.qoqcl(ajfis), csxua, ajfis);
            }
            // The enum held in shjhw is written as a Version element in the types namespace.
            jduip.swskt(writer, (Enum)value.shjhw, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", nwrmp.hsfeb);
            if (csxua != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class ManagementRoleSerializer : idban<shntd>
    {
        public static ManagementRoleSerializer GetSerializer(string elementName, string namespaceName)
        {
            ManagementRoleSerializer serializer = yegyq.ufkgj<ManagementRoleSerializer>(namespaceName + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ManagementRoleSerializer(elementName, namespaceName);
                yegyq.hqjan(serializer);
            }
            return serializer;
        }

        public ManagementRoleSerializer(string elementName, string namespaceName)
            : base(elementName, namespaceName)
        {
        }

        public override void pxpci(XmlWriter writer, shntd value)
        {
            if (csxua != null)
            {
                writer.WriteStartElement(pkbqp.qoqcl(ajfis), csxua, ajfis);
            }
            // A null list leaves out the UserRoles element entirely. An empty list still writes an
            // empty UserRoles element.
            if (value.qdgxf != null)
            {
                writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.qdgxf)
                {
                    jduip.lpajp(writer, item, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", nwrmp.kcooz);
                }
                writer.WriteEndElement();
            }
            // ApplicationRoles follows the same null and empty rules and is always written after
            // UserRoles. So when both lists are present, their order in the output is fixed.
            if (value.tkztk != null)
            {
                writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item2 in value.tkztk)
                {
                    jduip.lpajp(writer, item2, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", nwrmp.kcooz);
                }
                writer.WriteEndElement();
            }
            if (csxua != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class ArrayOfStringsSerializer : idban<hnvjl>
    {
        public static ArrayOfStringsSerializer GetSerializer(string elementName, string namespaceName)
        {
            ArrayOfStringsSerializer serializer = yegyq.ufkgj<ArrayOfStringsSerializer>(namespaceName + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ArrayOfStringsSerializer(elementName, namespaceName);
                yegyq.hqjan(serializer);
            }
            return serializer;
        }

        public ArrayOfStringsSerializer(string elementName, string namespaceName)
            : base(elementName, namespaceName)
        {
        }

        public override void pxpci(XmlWriter writer, hnvjl value)
        {
            if (csxua != null)
            {
                writer.WriteStartElement(pkbqp.qoqcl(ajfis), csxua, ajfis);
            }
            // No list container is written here: each string becomes a sibling String element
            // directly inside the wrapper. When csxua is null, two items produce two top-level
            // String elements with no common parent.
            if (value.ittob != null)
            {
                foreach (string item in value.ittob)
                {
                    jduip.lpajp(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", nwrmp.kcooz);
                }
            }
            if (csxua != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
