/*
 * Writes an XML element with no content, taking its name and namespace from the base class.
 * Instances are cached in nycrd under a key built from namespace and name, so repeated lookups
 * reuse one serializer.
 */
namespace sqjia
{
    internal class EmptyElementSerializer : behys
    {
        public static EmptyElementSerializer GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash. For example, ns "urn:a" and name "B"
            // give "urn:a/B".
            EmptyElementSerializer serializer = nycrd.kxgaq<EmptyElementSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(name, ns);
                nycrd.pefix(serializer);
            }
            return serializer;
        }
        public EmptyElementSerializer(string name, string ns) : base(name, ns)
        {
        }
        public void Write(System.Xml.XmlWriter writer, tdlgf value)
        {
            // When riokc is null, nothing is written.
            if (riokc != null)
            {
                writer.WriteStartElement(bvcda.zpjtx(tvbfh), riokc, tvbfh);
            }
            // The end is written straight after the start, so the element comes out empty.
            if (riokc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
