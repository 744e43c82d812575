/*
 * Fills an eylsl response from XML. acrsd loops over the nodes, collects each Persona under People
 * into an array through a wrxdh reader, and parses three integer fields, each with a flag marking
 * it as read. Every other element or attribute goes to a zhxsz reader fetched once in the
 * constructor. GetOrCreate reuses an instance that kyvmi finds for the element name.
 */
namespace kdbmv
{
    internal class FindPeopleResponseReader : wmkpm<eylsl>
    {
        private zhxsz baseReader;
        private wrxdh personaReader;

        public static FindPeopleResponseReader GetOrCreate(string elementName)
        {
            var reader = kyvmi.pzgoh<FindPeopleResponseReader>(elementName);
            if (reader == null)
            {
                reader = new FindPeopleResponseReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public FindPeopleResponseReader(string elementName) : base(elementName)
        {
            this.baseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(global::System.Xml.XmlReader reader, eylsl response)
        {
            if (this.jxunj(reader))
                this.yvdwq(reader);
            do
            {
                // Attributes are matched by local name exactly as elements are.
                if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "People":
                            // The subtree reader keeps the Persona loop from reading past the end
                            // of People.
                            global::System.Xml.XmlReader peopleReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<gvoao> personas = new global::System.Collections.Generic.List<gvoao>();
                            while (this.biwiw(peopleReader))
                            {
                                if (reader.NodeType == global::System.Xml.XmlNodeType.Element)
                                {
                                    if (peopleReader.LocalName == "Persona")
                                    {
                                        // A wrxdh reader is fetched for each Persona, and its
                                        // weocm parses a reader scoped to that Persona into a
                                        // gvoao.
                                        this.personaReader = wrxdh.nztrb("Persona");
                                        personas.Add(this.personaReader.weocm(peopleReader.ReadSubtree()));
                                        this.fwmup(reader, "Persona");
                                    }
                                }
                                this.yvdwq(peopleReader);
                            }
                            // A People element with no Persona children yields an empty array for
                            // qlple.
                            response.qlple = personas.ToArray();
                            break;
                        case "TotalNumberOfPeopleInView":
                            // An empty element has no text to parse, so tqyhj and nwibn keep their
                            // earlier values.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string totalText = reader.Value;
                            response.tqyhj = global::System.Convert.ToInt32(totalText);
                            response.nwibn = true;
                            break;
                        case "FirstMatchingRowIndex":
                            if (reader.IsEmptyElement) break;
                            // For <FirstMatchingRowIndex>0</FirstMatchingRowIndex>, Read reaches
                            // the text node "0", iarzk becomes 0 and dgnpw becomes true. The flag
                            // therefore separates a real zero from an element that was never
                            // present. A value beyond the Int32 range throws OverflowException.
                            reader.Read();
                            string matchingText = reader.Value;
                            response.iarzk = global::System.Convert.ToInt32(matchingText);
                            response.dgnpw = true;
                            break;
                        case "FirstLoadedRowIndex":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string loadedText = reader.Value;
                            response.lwupe = global::System.Convert.ToInt32(loadedText);
                            response.tycgm = true;
                            break;
                        default:
                            // Any name not handled above is delegated with the same response
                            // object, so the zhxsz reader writes its fields onto this eylsl.
                            this.baseReader.acrsd(reader, response);
                            break;
                    }
                }
                if (this.yqwke)
                    this.yvdwq(reader);
            }
            while (this.mnarx(reader));
        }
    }
}
