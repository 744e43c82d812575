#region Using directives

using System.Xml;

#endregion

namespace Rebex.Ews
{
	/// <summary>
	/// Represents a shared qualified name of an EWS element.
	/// </summary>
	internal class EwsElementName : QualifiedName
	{
		public static EwsElementName Get(string localName, string namespaceUri)
		{
			// Keyed by namespace URI and local name joined with a slash, so a repeated pair
			// returns the instance added on its first request.
			EwsElementName response = NameCache.Find<EwsElementName>(namespaceUri + "/" + localName);
			if (response == null)
			{
				response = new EwsElementName(localName, namespaceUri);
				NameCache.Add(response);
			}
			return response;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="EwsElementName"/> class.
		/// </summary>
		public EwsElementName(string localName, string namespaceUri)
			: base(localName, namespaceUri)
		{
		}

		public void Write(XmlWriter h, ElementView viewElem)
		{
			// A null local name writes nothing; the same check before the end tag keeps start and
			// end paired as one empty element.
			if (LocalName != null)
				h.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), LocalName, NamespaceUri);
			if (LocalName != null)
				h.WriteEndElement();
		}
	}
}
