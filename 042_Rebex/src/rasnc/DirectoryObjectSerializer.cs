/*
 * Writes a directory object as XML: its ExternalDirectoryObjectId child, placed inside an optional
 * wrapper element.
 */
namespace rasnc {
    using System.Xml;


    internal class DirectoryObjectSerializer : aehjv<khjye> {

        public static DirectoryObjectSerializer GetInstance(string name, string ns) {
            DirectoryObjectSerializer serializer = ciatp.rnkkh<DirectoryObjectSerializer>(ns + "/" + name);
            if (serializer == null) {
                serializer = new DirectoryObjectSerializer(name, ns);
                ciatp.tfkpi(serializer);
            }

            return serializer;
        }

        public DirectoryObjectSerializer(string name, string ns) : 
                base(name, ns) {
        }

        public override void zstak(System.Xml.XmlWriter writer, khjye value) {
            // When kplmf is null, the child is written straight into whatever element the caller
            // has open.
            if ((this.kplmf != null)) {
                writer.WriteStartElement(illbb.iaqrm(this.emarv), this.kplmf, this.emarv);
            }
            // This child uses the types namespace, unlike the messages-namespace children in the
            // sibling serializers.
            honyy.xrnyd(writer, value.ovkem, "ExternalDirectoryObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", rjpid.lejpb);
            if ((this.kplmf != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
