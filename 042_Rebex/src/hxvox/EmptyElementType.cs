/*
 * Writes a contentless XML element, reusing one instance per namespace and name from a shared
 * store.
 */
using System.Xml;


namespace hxvox
{
    internal class EmptyElementType : jnoqu
    {
        // get the shared instance
        public static EmptyElementType GetInstance(string name, string ns)
        {
            // check if the instance already exists in Pool
            EmptyElementType inst = scokv.znffo<EmptyElementType>(ns + "/" + name);

            // The key is the namespace, a slash, then the name, e.g. "urn:a/x"; on a miss a new
            // instance is created and stored.
            if (inst == null)
            {
                inst = new EmptyElementType(name, ns);
                scokv.mtubg(inst);
            }

            return inst;
        }

        public EmptyElementType(string name, string ns)
        : base(name, ns)
        {
        }

        // marshalPrimitive
        public void MarshalPrimitive(XmlWriter writer, scoyq context)
        {
            if (bfvkn != null)
            {
                // The prefix comes from the namespace, and bfvkn is the local name.
                writer.WriteStartElement(frebl.vwzpw(eqzhj), bfvkn, eqzhj);
            }

            // With nothing written in between, this yields an empty element; nothing is written
            // when bfvkn is null.
            if (bfvkn != null)
                writer.WriteEndElement();
        }
    }

}
