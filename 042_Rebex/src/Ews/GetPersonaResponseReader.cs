/*
 * Fills a GetPersonaResponseMessage from XML. A Persona element is deserialized by a PersonaReader
 * fetched by that name into o.Persona, and every other element or attribute goes to the fallback
 * reader fetched with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class GetPersonaResponseReader : ElementReader<GetPersonaResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		private PersonaReader _personaReader;
		
		public static GetPersonaResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<GetPersonaResponseReader>(name);
			if (instance == null)
			{
                instance = new GetPersonaResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public GetPersonaResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, GetPersonaResponseMessage o)
		{
			if (this.IsAtStart(reader))
			{
				this.AdvanceReader(reader);
			}
			do
			{
				if ((reader.NodeType == XmlNodeType.Element) 
						|| (reader.NodeType == XmlNodeType.Attribute))
				{
					string localName = reader.LocalName;
					string elementName = localName;
					if (((localName != null) 
								&& (elementName == "Persona")))
					{
						// The PersonaReader is fetched on each match and receives only the Persona
						// subtree. The outer reader is then moved by name past that element.
						this._personaReader = PersonaReader.GetInstance("Persona");
						o.Persona = this._personaReader.Deserialize(reader.ReadSubtree());
						this.MoveToEndElement(reader, "Persona");
					}
					else
					{
						this._anyAttributeReader.ReadElement(reader, o);
					}
				}
				if (base.NeedsAdvance)
				{
					this.AdvanceReader(reader);
				}
			}
			while (this.MoveNext(reader));
		}
	}
}
