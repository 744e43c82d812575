/*
 * Looks up or creates element types by a namespace-slash-name key, and writes an empty XML element
 * when wryev is set.
 */
using System.Xml;

namespace tlczo
{
	internal class QualifiedElementType : fwdnp
	{
		public static QualifiedElementType GetOrCreate(string name, string ns)
		{
			// The key joins ns and name with a slash; for example, ns "urn:a" and name "b" give
			// "urn:a/b".
			QualifiedElementType elementType = tnmbt.pefhb<QualifiedElementType>(ns + "/" + name);
			if (elementType == null)
			{
				// Reached only when the lookup returns null; the new instance is then passed to
				// tnmbt.zahri.
				elementType = new QualifiedElementType(name, ns);
				tnmbt.zahri(elementType);
			}
			return elementType;
		}

		public QualifiedElementType(string key, string description) : base(key, description)
		{
		}

		public void WriteTo(XmlWriter writer, gnmkw schema)
		{
			if (this.wryev != null)
			{
				// The start and end writes share the wryev check, so a null wryev writes nothing
				// at all.
				writer.WriteStartElement(brmfq.ncoju(flcze), this.wryev, flcze);
			}
			if (this.wryev != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
