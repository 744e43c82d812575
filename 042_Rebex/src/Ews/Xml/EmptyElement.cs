using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Ews.Xml
{
	/// <summary>
	/// An element without content.
	/// </summary>
	internal class EmptyElement : ElementBase
	{
		/// <summary>
		/// Retrieves the registered element with the same URL or creates and registers a new one.
		/// </summary>
		public static EmptyElement GetOrCreate(string url, string parentUrl)
		{
			// Looked up by parent URL and URL joined with a slash.
			EmptyElement existingOperation = ElementRegistry.Find<EmptyElement>(parentUrl + "/" + url);

			if (existingOperation == null)
			{
				existingOperation = new EmptyElement(url, parentUrl);
				// Registered so later calls reuse this instance.
				ElementRegistry.Register(existingOperation);
			}

			return existingOperation;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public EmptyElement(string url, string parentUrl) : base(url, parentUrl)
		{
		}

		public void WriteXml(XmlWriter writer, SerializationContext context)
		{
			// With no local name nothing is written; both checks must match so a start tag is
			// never left unclosed.
			if(this.LocalName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			if(this.LocalName != null) writer.WriteEndElement();
		}
	}
}
