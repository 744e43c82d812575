/*
 * Reads a file attachment into an iqkxu object. It handles IsContactPhoto and Content itself.
 * Every other element or attribute name goes to an AttachmentDeserializer fetched once in the
 * constructor, which fills the shared fields on the same object.
 */
using System.Xml;

namespace xxeeh
{
    internal class FileAttachmentDeserializer : qcrqy<iqkxu>
    {
        /// <summary>Returns a cached serializer.</summary>
        public static FileAttachmentDeserializer GetCached(string elementName)
        {
            FileAttachmentDeserializer x = ishkr.iscur<FileAttachmentDeserializer>(elementName);
            while (x == null)
            {
                x = new FileAttachmentDeserializer(elementName);
                ishkr.tznpd(x);
            }
            return x;
        }
        public FileAttachmentDeserializer(string elementName)
            : base(elementName)
        {
            // The base reader is fetched with a null element name and kept for the life of this
            // instance.
            attachmentDeserializer = AttachmentDeserializer.GetCached(null);
        }
        AttachmentDeserializer attachmentDeserializer;
        public override void mtkvd(System.Xml.XmlReader reader, iqkxu x)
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
                        case "IsContactPhoto":
                        {
                            if (reader.IsEmptyElement) { break; } // <IsContactPhoto/>
                            reader.Read();
                            // Convert.ToBoolean rejects "1" and "0". opjqy is set only after a
                            // successful parse.
                            x.rruqw = System.Convert.ToBoolean(reader.Value);
                            x.opjqy = true;
                            break;
                        }
                        case "Content":
                        {
                            if (reader.IsEmptyElement) { break; } // <Content/>
                            reader.Read();
                            // Base64 text is decoded to bytes, for example "AQID" gives 1, 2, 3.
                            // Malformed input throws FormatException, and no flag is kept for
                            // Content.
                            x.gxqpw = System.Convert.FromBase64String(reader.Value);
                            break;
                        }
                        default:
                        {
                            // The nested mtkvd runs its own loop on the same reader until its
                            // tlkha returns false. This outer loop then resumes from wherever that
                            // loop left the reader.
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
