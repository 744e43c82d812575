/*
 * Fills a vxqcm from a permission set element, looping over nodes until tlkha(reader) returns
 * false. A Permissions element is read through its own subtree reader: each Permission child is
 * parsed by a naxzb serializer and collected into zoarh. An UnknownEntries element collects the
 * text of each UnknownEntry child into aaybp. Both arrays are built from lists only after the
 * inner loop ends, so each assignment replaces any earlier array instead of adding to it.
 */
namespace xxeeh
{
    using System;
    using System.Collections.Generic;
    using System.Xml;

    internal class PermissionSetSerializer : qcrqy<vxqcm>
    {
        private naxzb permissionSerializer;

        public static PermissionSetSerializer Get(string elementName)
        {
            var serializer = ishkr.iscur<PermissionSetSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new PermissionSetSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public PermissionSetSerializer(string elementName)
            : base(elementName)
        {
        }

        public override void mtkvd(XmlReader reader, vxqcm target)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Permissions":
                            {
                                // ReadSubtree keeps the inner loop from moving past the closing
                                // Permissions tag.
                                var permissionsReader = reader.ReadSubtree();
                                List<cjdzu> permissions = new List<cjdzu>();
                                while (qrwkp(permissionsReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        // Child elements with any other name are passed over, so
                                        // only Permission children become entries. With no
                                        // Permission children, zoarh becomes an empty array, not
                                        // null.
                                        if (permissionsReader.LocalName == "Permission")
                                        {
                                            // A naxzb instance is looked up for every Permission
                                            // child, and each ReadSubtree hands psqsz just that
                                            // one Permission element.
                                            this.permissionSerializer = naxzb.wcsws("Permission");
                                            permissions.Add(this.permissionSerializer.psqsz(permissionsReader.ReadSubtree()));
                                            this.jkkwj(reader, "Permission");
                                        }
                                    }

                                    mpjoc(permissionsReader);
                                }

                                target.zoarh = permissions.ToArray();
                                break;
                            }

                        case "UnknownEntries":
                            {
                                var entriesReader = reader.ReadSubtree();
                                List<string> entries = new List<string>();
                                while (qrwkp(entriesReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        if (entriesReader.LocalName == "UnknownEntry")
                                        {
                                            // Read moves onto the child text node, so its Value is
                                            // the entry string; entries are added in document
                                            // order.
                                            entriesReader.Read();
                                            entries.Add(entriesReader.Value);
                                        }
                                    }

                                    mpjoc(entriesReader);
                                }

                                target.aaybp = entries.ToArray();
                                break;
                            }
                    }
                }

                if (nkzhl)
                {
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
    }
}
