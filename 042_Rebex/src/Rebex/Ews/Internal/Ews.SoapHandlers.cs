using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Handler that writes a request element with an optional MaxEntriesReturned value.
	/// </summary>
	internal class MaxEntriesRequestHandler : SoapTypeHandler
	{
		/// <summary>
		/// Gets the registered instance of the MaxEntriesRequestHandler class, creating and registering one if none exists.
		/// </summary>
		/// <param name="elementName">The name of the element handled by the instance.</param>
		/// <param name="sectionName">The name of the section the element belongs to.</param>
		/// <returns>An instance of the MaxEntriesRequestHandler class.</returns>
		public static MaxEntriesRequestHandler GetInstance(string elementName, string sectionName)
		{
			// The registry key is the section name, a slash, then the element name, so section "S"
			// and element "E" give "S/E".
			MaxEntriesRequestHandler handler = HandlerRegistry.Find<MaxEntriesRequestHandler>(sectionName + "/" + elementName);
			if (handler == null)
			{
				handler = new MaxEntriesRequestHandler(elementName, sectionName);
				HandlerRegistry.Register(handler);
			}
			return handler;
		}

		public MaxEntriesRequestHandler(string elementName, string sectionName)
			: base(elementName, sectionName)
		{
		}

		public void Write(XmlWriter writer, MaxEntriesRequest request)
		{
			// With no element name, no wrapper is written and the child goes straight into the
			// writer's current element.
			if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			// The child is written only when HasMaxEntriesReturned is true; otherwise the wrapper
			// stays empty.
			if (request.HasMaxEntriesReturned == true)
				SoapWriter.WriteElement(writer, request.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", SoapValueType.Integer);
			// This uses the same check as the start tag, so start and end are always written as a
			// pair.
			if (ElementName != null) writer.WriteEndElement();
		}
	}
}
