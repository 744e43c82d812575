using System.Xml;

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Payload class for a message with an optional <b>MaxEntriesReturned</b> element.
	/// </summary>
	internal class GetItemMessage : EwsMessageBase
	{
		/// <summary>
		/// Returns the cached instance for the given names, creating and caching a new one when none exists.
		/// </summary>
		public static GetItemMessage Create(string soapNamespace, string messageNamespace)
		{
			// The key puts the message namespace first, then the SOAP namespace, so callers
			// passing the same pair share one instance.
			GetItemMessage current = EwsMessageCache.CreateInstance<GetItemMessage>(messageNamespace + "/" + soapNamespace);
			if (current == null)
			{
				current = new GetItemMessage(soapNamespace, messageNamespace);
				EwsMessageCache.AddInstance(current);
			}
			return current;
		}

		/// <summary>
		/// Create a new instance.
		/// </summary>
		public GetItemMessage(string soapNamespace, string messageNamespace)
			: base(soapNamespace, messageNamespace)
		{ }

		/// <summary>
		/// Write the request into an _XmlWriter_.
		/// </summary>
		public void WriteRequest(XmlWriter w, EwsGetItemRequest r)
		{
			if (!(EwsNamespacePrefix == null))
				w.WriteStartElement(EwsNamespaces.GetPrefix(EwsNamespacePrefixUsed), EwsNamespacePrefix, EwsNamespacePrefixUsed);
			// Written only when the request marks the limit as set, and always in the fixed types
			// namespace. With no request element, it lands directly under the current parent.
			if (r.maxEntriesReturnedAvailable)
				EwsXmlHelper.WriteValueElement(w, r.maxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", EwsXmlValueType.Integer);
			// The end call repeats the start call's test, so the element is closed exactly when it
			// was opened. Changing one test without the other unbalances the writer.
			if (!(EwsNamespacePrefix == null))
				w.WriteEndElement();
		}
	}

	/// <summary>
	/// Payload class for a message whose request element has no content.
	/// </summary>
	internal class EwsCreateItemMessage : EwsMessageBase
	{
		/// <summary>
		/// Returns the cached instance for the given names, creating and caching a new one when none exists.
		/// </summary>
		public static EwsCreateItemMessage Create(string soapNamespace, string messageNamespace)
		{
			var current = EwsMessageCache.CreateInstance<EwsCreateItemMessage>(messageNamespace + "/" + soapNamespace);
			if (current == null)
			{
				current = new EwsCreateItemMessage(soapNamespace, messageNamespace);
				EwsMessageCache.AddInstance(current);
			}
			return current;
		}

		/// <summary>
		/// Create new instance.
		/// </summary>
		public EwsCreateItemMessage(string soapNamespace, string messageNamespace)
			: base(soapNamespace, messageNamespace)
		{ }

		/// <summary>
		/// Write the request into an _XmlWriter_.
		/// </summary>
		public void WriteRequest(XmlWriter w, EwsCreateItemRequest r)
		{
			// With no element name set, nothing is written; otherwise an empty element is.
			if (!(EwsNamespacePrefix == null))
				w.WriteStartElement(EwsNamespaces.GetPrefix(EwsNamespacePrefixUsed), EwsNamespacePrefix, EwsNamespacePrefixUsed);
			if (!(EwsNamespacePrefix == null))
				w.WriteEndElement();
		}
	}
}
