/*
 * Reads a reference attachment into a vwhwy object. Only AttachLongPathName is handled here. All
 * other element or attribute names go to a shared AttachmentDeserializer, which fills the common
 * attachment fields on the same object and advances the same reader.
 */
using System.Xml;

namespace xxeeh
{
    internal class ReferenceAttachmentDeserializer : qcrqy<vwhwy>
    {
        /// <summary>Returns a cached serializer.</summary>
        public static ReferenceAttachmentDeserializer GetCached(string elementName)
        {
            ReferenceAttachmentDeserializer x = ishkr.iscur<ReferenceAttachmentDeserializer>(elementName);
            while (x == null)
            {
                x = new ReferenceAttachmentDeserializer(elementName);
                ishkr.tznpd(x);
            }
            return x;
        }
        public ReferenceAttachmentDeserializer(string elementName)
            : base(elementName)
        {
            // Fetched once per instance with a null element name, as in the file and item
            // attachment readers.
            attachmentDeserializer = AttachmentDeserializer.GetCached(null);
        }
        AttachmentDeserializer attachmentDeserializer;
        public override void mtkvd(System.Xml.XmlReader reader, vwhwy x)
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
                        case "AttachLongPathName":
                        {
                            // An empty element leaves aqmbk as it was. Otherwise the first child
                            // node's Value is taken as the path, with no flag set.
                            if (reader.IsEmptyElement) { break; } // <AttachLongPathName/>
                            reader.Read();
                            x.aqmbk = reader.Value;
                            break;
                        }
                        default:
                        {
                            // The nested call's loop advances the shared reader, so this loop
                            // resumes wherever that one stopped.
                            attachmentDeserializer.mtkvd(reader, x);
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
