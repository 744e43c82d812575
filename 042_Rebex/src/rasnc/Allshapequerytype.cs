/*
 * Gets or creates instances keyed by namespace and name through ciatp, and writes one as an
 * element with no content, named by kplmf.
 */
namespace rasnc
{
    using System.Xml;

    internal class AllShapeQueryType : xmckb
    {
        public static AllShapeQueryType GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, e.g. ns "urn:a" and name "Box" give
            // "urn:a/Box".
            AllShapeQueryType obj = ciatp.rnkkh<AllShapeQueryType>(ns + "/" + name);
            if (obj == null)
            {
                obj = new AllShapeQueryType(name, ns);
                ciatp.tfkpi(obj);
            }
            return obj;
        }

        public AllShapeQueryType(string name, string ns) : base(name, ns)
        {
        }

        public void WriteTo(XmlWriter writer, agczh context)
        {
            // A null kplmf writes nothing, so start and end stay paired.
            if (kplmf != null)
            {
                writer.WriteStartElement(illbb.iaqrm(emarv), kplmf, emarv);
            }
            if (kplmf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
