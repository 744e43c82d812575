/*
 * Fills a vldcz from XML, looping over nodes until tlkha(reader) returns false.
 * SharingEffectiveRights text goes through nqepk.imrui. A PermissionSet element is parsed from its
 * own subtree by PermissionSetSerializer. Every other element or attribute name is passed to an
 * iifmt serializer with the same target.
 */
namespace xxeeh
{
    using System;
    using System.Xml;

    internal class CalendarFolderSerializer : qcrqy<vldcz>
    {
        private iifmt baseFolderSerializer;

        private PermissionSetSerializer permissionSetSerializer;

        public static CalendarFolderSerializer Get(string elementName)
        {
            // A new serializer is built and handed to ishkr.tznpd only when ishkr.iscur returns
            // null for this element name.
            var serializer = ishkr.iscur<CalendarFolderSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new CalendarFolderSerializer(elementName);
                ishkr.tznpd(serializer);
            }

            return serializer;
        }

        public CalendarFolderSerializer(string elementName)
            : base(elementName)
        {
            this.baseFolderSerializer = iifmt.gcbvk(null);
        }

        public override void mtkvd(XmlReader reader, vldcz target)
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
                        case "SharingEffectiveRights":
                            // An empty <SharingEffectiveRights/> leaves anbjd and its flag jejrs
                            // unchanged. Otherwise Read steps onto the child text node, whose
                            // Value is then converted.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.anbjd = nqepk.imrui(reader.Value);
                                target.jejrs = true;
                            }

                            break;
                        case "PermissionSet":
                            this.permissionSetSerializer = PermissionSetSerializer.Get("PermissionSet");
                            // ReadSubtree limits the nested parse to this element and its
                            // descendants.
                            target.vkepo = this.permissionSetSerializer.psqsz(reader.ReadSubtree());
                            this.jkkwj(reader, "PermissionSet");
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
