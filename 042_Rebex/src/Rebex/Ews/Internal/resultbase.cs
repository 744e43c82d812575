/*
 * Looks up or creates result types in a shared registry keyed by namespace and name, and writes
 * each named type as an empty XML element.
 */
namespace Rebex.Ews.Internal {
    internal class ResultBase : XmlTypeBase {
        public static ResultBase GetOrCreate(string name, string ns) {
            // The key joins the namespace and the name with a slash, so namespace "a" and name "B"
            // give "a/B".
            ResultBase result = TypeRegistry.Find<ResultBase>(ns + "/" + name);
            if (result == null) {
                result = new ResultBase(name, ns);
                TypeRegistry.Register(result);
            }
            return result;
        }

        public ResultBase(string name, string ns)
            : base(name, ns) {

        }

        public void WriteXml(System.Xml.XmlWriter writer, SerializationContext context) {
            // With a null Name neither call runs and nothing is written; otherwise the start and
            // end calls produce an empty element.
            if (this.Name != null) writer.WriteStartElement(XmlNamespaces.GetPrefix(this.Namespace), this.Name, this.Namespace);
            if (this.Name != null) writer.WriteEndElement();
        }
    }
}
