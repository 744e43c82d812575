/*
 * Reads a ManagementRoles element into an EwsManagementRoles, turning its UserRoles and
 * ApplicationRoles children into string arrays. ReadElement finds each list by local name, and
 * ReadRoles walks that list's subtree with its own ReadNext and MoveNext loop, gathering the text
 * of Role entries. An absent list leaves its property unchanged, while a list from which no Role
 * is collected yields an empty array.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net.Ews {
    internal class EwsManagementRolesDeserializer : EwsElementDeserializer<EwsManagementRoles>
    {
        public static EwsManagementRolesDeserializer GetInstance(string elementName)
        {
            EwsManagementRolesDeserializer deserializer = EwsDeserializerCache.Find<EwsManagementRolesDeserializer>(elementName);
            if (deserializer == null)
            {
                deserializer = new EwsManagementRolesDeserializer(elementName);
                EwsDeserializerCache.Add(deserializer);
            }
            return deserializer;
        }

        public EwsManagementRolesDeserializer(string elementName) : base(elementName)
        {
        }

        public override void ReadElement(XmlReader reader, EwsManagementRoles value)
        {
            if (StartReading(reader))
                MoveNext(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "UserRoles":
                            value.UserRoles = ReadRoles(reader);
                            break;
                        case "ApplicationRoles":
                            value.ApplicationRoles = ReadRoles(reader);
                            break;
                    }
                }

                if (AdvanceAfterNode)
                    MoveNext(reader);
            }
            while (HasMore(reader));
        }

        /// <summary>
        /// Reads the role list the reader is on through a subtree reader, so the walk is confined
        /// to that list. For a list holding Role values A and B, the result is the array A, B.
        /// </summary>
        private string[] ReadRoles(XmlReader reader)
        {
            XmlReader subtree = reader.ReadSubtree();
            List<string> roles = new List<string>();
            while (ReadNext(subtree))
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (subtree.LocalName == "Role")
                    {
                        // Steps from the Role start tag to its content, so Value gives the role's
                        // text rather than that of the element node itself.
                        subtree.Read();
                        roles.Add(subtree.Value);
                    }
                }
                MoveNext(subtree);
            }
            return roles.ToArray();
        }
    }
}
