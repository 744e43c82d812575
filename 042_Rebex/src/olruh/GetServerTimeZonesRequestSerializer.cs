/*
 * Reads an rclsb request. Id texts inside Ids become the string array bowye.
 * ReturnFullTimeZoneData sets the flag oituq and marks zsdph. Other elements and attributes are
 * handed to the qlqmm serializer built in the constructor. GetSerializer returns the instance that
 * ydzdb.hoeuw finds for the element name, and builds and registers one only when that lookup
 * returns null. wkzpt reads one node per pass of a do-while that clyfc ends.
 */
using System.Collections.Generic;
using System.Xml;
namespace olruh
{
    internal class GetServerTimeZonesRequestSerializer : zbjej<rclsb>
    {
        private qlqmm baseSerializer;

        public static GetServerTimeZonesRequestSerializer GetSerializer(string elementName)
        {
            GetServerTimeZonesRequestSerializer serializer = ydzdb.hoeuw<GetServerTimeZonesRequestSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new GetServerTimeZonesRequestSerializer(elementName);
                ydzdb.rfvip(serializer);
            }
            return serializer;
        }

        public GetServerTimeZonesRequestSerializer(string elementName): base(elementName)
        {
            baseSerializer = qlqmm.eixhl(null);
        }

        public override void wkzpt(XmlReader reader, rclsb request)
        {
            if (dhxbx(reader))
            {
                egilg(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case "Ids":
                            {
                                // Ids is read through a separate subtree reader, and ffiou
                                // advances it node by node.
                                XmlReader subtree = reader.ReadSubtree();
                                List<string> ids = new List<string>();
                                while (ffiou(subtree))
                                {
                                    if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Id")
                                    {
                                        // Read moves from the Id start tag to its text. Ids are
                                        // appended in document order, and duplicates are kept.
                                        subtree.Read();
                                        string id = subtree.Value;
                                        ids.Add(id);
                                    }
                                    egilg(subtree);
                                }
                                // Assigned even when there was no Id child, which yields an empty
                                // array.
                                request.bowye = ids.ToArray();
                            }
                            break;
                        case "ReturnFullTimeZoneData":
                            // ReadContentAsBoolean accepts the XML Schema boolean forms, so true
                            // or 1 gives true and false or 0 gives false. Any other text throws
                            // FormatException.
                            request.oituq = reader.ReadContentAsBoolean();
                            // zsdph becomes true whenever this element is read, so it records that
                            // oituq was set explicitly rather than left at its default.
                            request.zsdph = true;
                            break;
                        default:
                            baseSerializer.jbmic(reader, request);
                            break;
                    }
                }
                if (kbqdb)
                {
                    egilg(reader);
                }
            } while (clyfc(reader));
        }
    }
}
