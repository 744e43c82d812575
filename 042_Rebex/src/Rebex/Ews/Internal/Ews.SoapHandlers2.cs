using System.Xml;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Handler that writes an empty request element.
	/// </summary>
	internal class EmptyRequestHandler : SoapTypeHandler
	{
		/// <summary>
		/// Gets the registered instance of the EmptyRequestHandler class, creating and registering one if none exists.
		/// </summary>
		/// <param name="elementName">The name of the element handled by the instance.</param>
		/// <param name="sectionName">The name of the section the element belongs to.</param>
		/// <returns>An instance of the EmptyRequestHandler class.</returns>
		public static EmptyRequestHandler GetInstance(string elementName, string sectionName)
		{
			// This uses the same "section/element" key form as the other handler.
			EmptyRequestHandler handler = HandlerRegistry.Find<EmptyRequestHandler>(sectionName + "/" + elementName);
			if (handler == null)
			{
				handler = new EmptyRequestHandler(elementName, sectionName);
				HandlerRegistry.Register(handler);
			}
			return handler;
		}

		public EmptyRequestHandler(string elementName, string sectionName)
			: base(elementName, sectionName)
		{
		}

		public void Write(XmlWriter writer, EmptyRequest request)
		{
			// The request is never read. The output is one empty element, or nothing when
			// ElementName is null.
			if (ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(Namespace), ElementName, Namespace);
			// This matches the guard on the start tag so the element stays balanced.
			if (ElementName != null) writer.WriteEndElement();
		}
	}
}
