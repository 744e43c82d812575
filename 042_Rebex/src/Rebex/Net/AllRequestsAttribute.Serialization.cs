using System;
using System.Xml;

namespace Rebex.Net
{
	internal partial class AllRequestsAttribute : Attribute
	{
		/// <summary>
		/// Encodes the exchange information from a request object by writing XML elements using the specified XmlWriter.
		/// </summary>
		/// <param name="xml">The XML writer to encode into.</param>
		/// <param name="request">A request object to encode from.</param>
		public void Encode(XmlWriter xml, EwsRequest request)
		{
			// Writes nothing when ChildEwsAttribute is null; otherwise writes an empty element in
			// the EWS namespace, closed by the matching check below.
			if (ChildEwsAttribute != null)
				xml.WriteStartElement(WsEwsDefines.GetNamePrefix(NamespaceEws), ChildEwsAttribute, NamespaceEws);

			if (ChildEwsAttribute != null)
				xml.WriteEndElement();
		}
	}
}
