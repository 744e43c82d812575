/*
 * Parses a NameChange from XML: InitialName and FinalName are read as strings into the passed
 * value, other element or attribute names go to a PathElementContainer, and instances are reused
 * per element name through ElementCache.
 */
using System.Xml;

namespace Rebex.Net
{
	internal sealed class NameChangeElement : ComplexElement<NameChange>
	{
		private readonly PathElementContainer path;

		public static NameChangeElement Create(string elementName)
		{
			var element = ElementCache.Find<NameChangeElement>(elementName);
			if (element == null)
			{
				element = new NameChangeElement(elementName);
				ElementCache.Add(element);
			}
			return element;
		}

		public NameChangeElement(string elementName) : base(elementName)
		{
			this.path = PathElementContainer.GetInstance(null);
		}

		public override void Parse(XmlReader reader, NameChange value)
		{
			if (BeginRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					if (localName == "InitialName")
					{
						// The string is stored exactly as ReadContentAsString returns it, with no
						// trimming, so surrounding whitespace is kept.
						value.initialName = reader.ReadContentAsString();
					}
					else if (localName == "FinalName")
					{
						value.finalName = reader.ReadContentAsString();
					}
					else
					{
						this.path.Parse(reader, value);
					}
				}

				if (AdvanceAfterItem)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
