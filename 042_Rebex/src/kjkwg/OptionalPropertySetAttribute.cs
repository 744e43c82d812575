using Rebex.Net;
using System;
using System.Xml;
using Rebex;

namespace kjkwg
{
	/// <summary>
	/// Atrybut OptionalPropertySet.
	/// </summary>
	internal class OptionalPropertySetAttribute : yorbm
	{
		/// <summary>
		/// Vrací existující nebo nový objekt atributu  zadaná položka typu <c>OptionalPropertySet</c>.
		/// </summary>
		public static OptionalPropertySetAttribute GetOrCreate(string name, string element)
		{
			// Key joins element and name with a slash, so element "a", name "b" gives "a/b".
			OptionalPropertySetAttribute attribute = udcke.koauq<OptionalPropertySetAttribute>(element + "/" + name);
			if (attribute == null)
			{
				attribute = new OptionalPropertySetAttribute(name, element);
				// Registered so later calls with the same pair return this instance.
				udcke.decpr(attribute);
			}
			return attribute;
		}
		/// <summary>
		///  <c>OptionalPropertySet</c>.
		/// </summary>
		public OptionalPropertySetAttribute(string name, string element) : base(name, element)
		{
		}

		/// <summary>
		/// Zapíše atribut do XML.
		/// </summary>
		/// <param name="writer">xml writer.</param>
		/// <param name="version">Version.</param>
		public void WriteXml(XmlWriter writer, hdgss version)
		{
			// Writes nothing when widaa is null; this check must match the one below so start and
			// end stay paired.
			if (widaa != null)
			{
				writer.WriteStartElement(cswcw.mswso(raeox), widaa, raeox);
			}
			if (widaa != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
