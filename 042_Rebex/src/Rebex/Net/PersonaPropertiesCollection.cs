using System.Xml;

namespace Rebex.Net
{
	/// <summary>
	/// A set of persona properties.
	/// </summary>
	internal class PersonaPropertiesCollection
		: XmlStructure
	{
		/// <summary>
		/// Creates a singleton instance representing the well-known persona property.
		/// </summary>
		public static PersonaPropertiesCollection GetProperty(string singlePropName, string rootPropName)
		{
			// The key joins both names with a slash, so one property name under different roots
			// yields separate instances.
			PersonaPropertiesCollection obj = WellKnownStructures.GetInstance<PersonaPropertiesCollection>(rootPropName + "/" + singlePropName);
			if (obj == null)
			{
				// Created and registered only when the key is absent; later calls return the
				// stored instance.
				obj = new PersonaPropertiesCollection(singlePropName, rootPropName);
				WellKnownStructures.Add(obj);
			}
			return obj;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="PersonaPropertiesCollection"/> using given XML Name.
		/// </summary>
		public PersonaPropertiesCollection(string singlePropName, string rootPropName) : base(singlePropName, rootPropName)
		{
		}

		/// <summary>
		/// Writes the element of this collection to the XML writer.
		/// </summary>
		public void Save(XmlWriter xw, EwsSerializationContext context)
		{
			// Without an XML name nothing is written; otherwise an empty element is written.
			if (XmlName != null)
			{
				xw.WriteStartElement(ExchangeServerVersions.GetXmlPrefix(Annotation), XmlName, Annotation);
			}
			if (XmlName != null)
			{
				xw.WriteEndElement();
			}
		}
	}
}
