/*
 * Describes an XML element with no content: one shared instance per namespace and name is reused
 * or registered, and writing emits only a start and end tag.
 */
namespace ojajd
{
    internal class EmptyElementDefinition : umjqr
    {
        public static EmptyElementDefinition GetOrCreate(string name, string ns)
        {
            // The lookup key is namespace, slash, name, e.g. "urn:x/a"; on a miss a new definition
            // is created and registered.
            EmptyElementDefinition definition = dmgng.nvwcg<EmptyElementDefinition>(ns + "/" + name); if (definition == null) { definition = new EmptyElementDefinition(name, ns); dmgng.kgqki(definition); } return definition;
        }

        public EmptyElementDefinition(string name, string ns) : base(name, ns)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, woxva context)
        {
            if (this.kjijm != null)
            {
                // kjijm is the local name and epsol the namespace; when kjijm is null nothing is
                // written.
                writer.WriteStartElement(dccey.puvvh(this.epsol), this.kjijm, this.epsol);
            }

            if (this.kjijm != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
