/*
 * Fills a tskyc from XML, looping over nodes until tlkha(reader) returns false. A PermissionSet
 * element is parsed from its subtree into vnrpv, and UnreadCount text becomes an integer in fiuvr.
 * Every other element or attribute name is passed to an iifmt serializer. SearchFolderSerializer
 * and TasksFolderSerializer call mtkvd here for the names they do not match themselves.
 */
namespace xxeeh
{
    using System;
    using System.Xml;

    internal class FolderSerializer : qcrqy<tskyc>
    {
        private iifmt baseFolderSerializer;

        private PermissionSetSerializer permissionSetSerializer;

        public static FolderSerializer Get(string elementName)
        {
            var serializer = ishkr.iscur<FolderSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new FolderSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public FolderSerializer(string elementName)
            : base(elementName)
        {
            // Obtained with a null element name; it reads every name not matched in mtkvd.
            this.baseFolderSerializer = iifmt.gcbvk(null);
        }

        public override void mtkvd(XmlReader reader, tskyc target)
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
                        case "PermissionSet":
                            this.permissionSetSerializer = PermissionSetSerializer.Get("PermissionSet");
                            target.vnrpv = this.permissionSetSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "PermissionSet");
                            break;
                        case "UnreadCount":
                            // An empty <UnreadCount/> leaves fiuvr and nixum as they were.
                            // Convert.ToInt32 throws FormatException on non-numeric text and
                            // OverflowException beyond the int range, for example on 2147483648.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.fiuvr = Convert.ToInt32(reader.Value);
                                target.nixum = true;
                            }

                            break;
                        default:
                            this.baseFolderSerializer.lvlkt(reader, target);
                            break;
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
