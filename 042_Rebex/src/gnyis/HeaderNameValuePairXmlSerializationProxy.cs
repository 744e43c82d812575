/*
 * Reads a header name and value pair into a cxbzz: a HeaderName element or attribute supplies
 * elvfi, and any text node the loop meets supplies jgcre. GetInstance reuses a proxy from
 * ldtsy.mchvn or builds and registers one.
 */
using System;

namespace gnyis
{
	
	internal class HeaderNameValuePairXmlSerializationProxy : zfvls<cxbzz>
	{
		
		public static HeaderNameValuePairXmlSerializationProxy GetInstance(string elementName)
		{
			HeaderNameValuePairXmlSerializationProxy proxy = ldtsy.mchvn<HeaderNameValuePairXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new HeaderNameValuePairXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public HeaderNameValuePairXmlSerializationProxy(string elementName)
			: base(elementName)
		{
		}

		
		public override void sblzi(System.Xml.XmlReader reader, cxbzz target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "HeaderName")
					{
						target.elvfi = reader.ReadContentAsString();
					}
				}
				// This test is kept apart from the element test because text nodes are neither
				// elements nor attributes; if several text nodes occur, the last one wins.
				if (reader.NodeType == System.Xml.XmlNodeType.Text)
				{
					target.jgcre = reader.Value;
				}
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
