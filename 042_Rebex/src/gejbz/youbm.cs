/*
 * Returns one shared instance per namespace and local name, and writes it to an XmlWriter as an
 * empty element.
 */
using System.Xml;

#pragma warning disable 1591

namespace gejbz
{
	#region youbm

	internal class youbm : hstxr
	{
		#region Public Methods

		public static youbm vaymc(string localName, string namespaceUri)
		{
			// Lookup key example: "urn:a" and "b" give "urn:a/b"; a new instance is registered
			// only on null.
			youbm obj = qhwvs.imupg<youbm>(namespaceUri + '/' + localName);
			if (obj == null)
			{
				obj = new youbm(localName, namespaceUri);
				qhwvs.luqdy(obj);
			}
			return obj;
		}

		public youbm(string localName, string namespaceUri) : base(localName, namespaceUri) { }

		public void pdpaz(XmlWriter writer, fpqga context)
		{
			// Writes nothing when yxisj is null.
			if ((yxisj != null))
			{
				writer.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
			}
			
			if ((yxisj != null))
			{
				writer.WriteEndElement();
			}
			
			return;
		}

		#endregion
	}

	#endregion
}
