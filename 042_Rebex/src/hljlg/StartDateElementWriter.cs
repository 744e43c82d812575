/*
 * Writes a StartDate value, optionally wrapped in an outer element; GetInstance finds instances by
 * a key joining the namespace and the element name.
 */
using System.Xml;

namespace hljlg
{
	internal class StartDateElementWriter : xbzuv
	{
		public static StartDateElementWriter GetInstance(string elementName, string xmlNamespace)
		{
			string key = xmlNamespace + "/" + elementName;
			StartDateElementWriter instance = truwi.mpwss<StartDateElementWriter>(key);
			// When the lookup returns null, a new instance is created and handed to truwi.yaenw.
			if (instance == null)
			{
				instance = new StartDateElementWriter(elementName, xmlNamespace);
				truwi.yaenw(instance);
			}
			return instance;
		}

		public StartDateElementWriter(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, iurqn value)
		{
			if (ipybs != null)
			{
				writer.WriteStartElement(hdfjh.wxjrt(hayfx), ipybs, hayfx);
			}
			// The StartDate child is written even when ipybs is null and no wrapper element was
			// opened.
			liuei.fzthz(writer, value.myyxb, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", mvxzb.mtkbi);
			if (ipybs != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
