/*
 * Returns EwsType instances cached per namespace and type name, and writes an instance's value as
 * an empty XML element.
 */
using System.Xml;

namespace Rebex.Net.Services.Internal
{
	internal class EwsType : EwsTypeBase
	{
		public static EwsType Get(string typeName, string namespaceUri)
		{
			// Cache key is namespace URI, "/", then type name; on a miss a new instance is created
			// and stored.
			EwsType t = NamespaceCacher.Get<EwsType>(namespaceUri + "/" + typeName);
			if (t == null)
			{
				t = new EwsType(typeName, namespaceUri);
				NamespaceCacher.Store(t);
			}
			return t;
		}

		public EwsType(string typeName, string namespaceUri)
			: base(typeName, namespaceUri)
		{
		}

		public void WriteValueTo(XmlWriter w, IMessageInformationProvider p)
		{
			// A null m_value writes nothing; otherwise an empty element named by m_value is
			// written in m_namespaceUri.
			if (m_value != null)
				w.WriteStartElement(EwsNamespace.Encode(m_namespaceUri), m_value, m_namespaceUri);
			if (m_value != null)
				w.WriteEndElement();
		}
	}
}
