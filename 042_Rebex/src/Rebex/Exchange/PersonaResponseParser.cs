/*
 * Reads a JQT. A Persona child is parsed by the UVV parser from UVV.SB and stored in FV, while any
 * other element or attribute goes to the ZO parser made in the constructor. GetInstance reuses
 * what FO.B returns for the element name, or builds and registers one through FO.N. The loop tests
 * FB directly in its condition.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class PersonaResponseParser : RO<JQT>
    {
        private ZO baseParser;
        /// <summary>
        /// Holds the UVV parser fetched for the last Persona element.
        /// </summary>
        private UVV personaParser;
        public PersonaResponseParser(string elementName) : 
                base(elementName)
        {
            this.baseParser = ZO.SB(null);
        }
        
        public static PersonaResponseParser GetInstance(string elementName)
        {
            PersonaResponseParser parser = FO.B<PersonaResponseParser>(elementName);
            if ((parser == null))
            {
                parser = new PersonaResponseParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, JQT target)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string localName = reader.LocalName;
                    if (((localName != null) 
                                && (localName == "Persona")))
                    {
                        this.personaParser = UVV.SB("Persona");
                        // The subtree reader confines UVV to this Persona element; a later Persona
                        // element would overwrite FV with its own result.
                        target.FV = this.personaParser.JB(reader.ReadSubtree());
                        this.QB(reader, "Persona");
                    }
                    else
                    {
                        this.baseParser.JB(reader, target);
                    }
                }
                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
    }
}
