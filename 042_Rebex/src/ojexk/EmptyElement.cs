/*
 * Writes an XML element with no content, using one shared instance per namespace and name that is
 * looked up first and created and registered only if missing.
 */
namespace ojexk
{
    internal class EmptyElement : ejeuo
    {
        public static EmptyElement GetOrCreate(string name, string ns)
        {
            // The lookup key joins namespace and name with a slash, e.g. ns "a" and name "b" give
            // "a/b".
            EmptyElement instance = mluwk.sivpe<EmptyElement>((ns + "/") + name);
            if (instance == null)
            {
                instance = new EmptyElement(name, ns);
                mluwk.ipeum(instance);
            }
            return instance;
        }

        public EmptyElement(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, pzuoc value)
        {
            // When mfkyg is null, neither tag is written and the element is left out.
            if (this.mfkyg != null)
            {
                writer.WriteStartElement(aqygr.bisub(this.ycsbe), this.mfkyg, this.ycsbe);
            }
            if (this.mfkyg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
