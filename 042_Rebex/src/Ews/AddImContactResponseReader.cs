/*
 * Fills an AddImContactResponseMessage from XML by walking the nodes at the current level. A
 * Persona element is deserialized by a PersonaReader fetched by that name, and the result is
 * stored in o.Persona. Every other element or attribute goes to a fallback ElementReader obtained
 * with a null name.
 */
using System.Xml;

namespace Ews
{
	internal class AddImContactResponseReader : ElementReader<AddImContactResponseMessage>
	{
		
		private ElementReader _anyAttributeReader;
		private PersonaReader _personaReader;
		
		/// <summary>
		/// Looks up a reader by name in Pool. When the lookup yields null, it builds a new one and
		/// adds it to Pool before returning it.
		/// </summary>
		public static AddImContactResponseReader GetInstance(string name)
		{
            var instance = Pool.Get<AddImContactResponseReader>(name);
			if (instance == null)
			{
                instance = new AddImContactResponseReader(name);
                Pool.Add(instance);
			}
			return instance;
		}
		
		public AddImContactResponseReader(string name) : 
				base(name)
		{
			this._anyAttributeReader = ElementReader.GetInstance(null);
		}
		
		public override void ReadElement(XmlReader reader, AddImContactResponseMessage o)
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
						this._personaReader = PersonaReader.GetInstance("Persona");
						o.Persona = this._personaReader.Deserialize(reader.ReadSubtree());
						// Once the Persona subtree has been deserialized, the outer reader is
						// repositioned by the element name before the NeedsAdvance and MoveNext
						// steps continue the loop.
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
