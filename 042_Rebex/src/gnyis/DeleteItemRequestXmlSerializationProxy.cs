/*
 * Reads a bcbhw from XML by handing each element or attribute node to the ItemInformation proxy,
 * so it fills only the fields that proxy knows. GetInstance reuses a proxy found by ldtsy.mchvn
 * and otherwise creates and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class DeleteItemRequestXmlSerializationProxy : zfvls<bcbhw>
	{
		
		private ItemInformationXmlSerializationProxy itemInformationProxy;

		
		public static DeleteItemRequestXmlSerializationProxy GetInstance(string elementName)
		{
			DeleteItemRequestXmlSerializationProxy proxy = ldtsy.mchvn<DeleteItemRequestXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new DeleteItemRequestXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public DeleteItemRequestXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			// Fetched once at construction, with a null element name, and reused for every node;
			// passing target to it requires bcbhw to be usable as a bvief.
			itemInformationProxy = ItemInformationXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, bcbhw target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					itemInformationProxy.sblzi(reader, target);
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
