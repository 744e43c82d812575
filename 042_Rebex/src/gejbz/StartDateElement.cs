/*
 * Looks up a shared StartDateElement by namespace and name, creating and registering one on a
 * miss. It writes a value as a StartDate element in the Exchange types namespace, wrapped in an
 * outer element when yxisj is set.
 */
using System.Xml;

namespace gejbz
{
	/// <summary>
	/// Representation of an element holding a start date.
	/// </summary>
	internal class StartDateElement : hstxr
	{
			public static StartDateElement GetOrCreate(string name, string namespaceUri)
			{
				// The key joins namespace and name with a slash, for example "urn:x/Item".
				StartDateElement element = qhwvs.imupg<StartDateElement>(namespaceUri + "/" + name);
				if (element == null)
				{
					element = new StartDateElement(name, namespaceUri);
					qhwvs.luqdy(element);
				}
				return element;
			}
		
		//--------
		//	Ctor
		//--------
		
		/// <summary>
		/// Instantiates <see cref="StartDateElement"/> object.
		/// </summary>
		public StartDateElement(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}
		
		//------
		//	Methods
		//------
		
		/// <summary />
		public void Write(XmlWriter writer, tnzwe element)
		{
			// The wrapper is opened only when yxisj is set.
			if (yxisj != null)
			{
				writer.WriteStartElement(aptgy.vytge(juwfc), yxisj, juwfc);
			}
			
			otdnc.yvieq(writer, element.xftlw, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", oxylq.zngjm);
			
			// This repeats the earlier test, so the end tag is written only when a start tag was.
			if (yxisj != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
