/*
 * Fills a bjwbu response by parsing its single Persona child into idcqy through a wrxdh reader and
 * delegating every other element or attribute to a zhxsz reader. GetOrCreate reuses an instance
 * that kyvmi finds for the element name.
 */
namespace kdbmv
{
    internal class GetPersonaResponseReader : wmkpm<bjwbu>
    {
        private zhxsz baseReader;
        private wrxdh personaReader;

        public static GetPersonaResponseReader GetOrCreate(string elementName)
        {
            var reader = kyvmi.pzgoh<GetPersonaResponseReader>(elementName);
            if (reader == null)
            {
                reader = new GetPersonaResponseReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public GetPersonaResponseReader(string elementName) : base(elementName)
        {
            this.baseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(global::System.Xml.XmlReader reader, bjwbu response)
        {
            if (this.jxunj(reader))
                this.yvdwq(reader);
            do
            {
                if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Persona")
                    {
                        this.personaReader = wrxdh.nztrb("Persona");
                        // weocm gets a reader scoped to the Persona subtree. If the document holds
                        // several Persona elements, each one replaces idcqy, so the last one wins.
                        response.idcqy = this.personaReader.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "Persona");
                    }
                    else
                        this.baseReader.acrsd(reader, response);
                }
                if (this.yqwke)
                    this.yvdwq(reader);
            }
            while (this.mnarx(reader));
        }
    }
}
