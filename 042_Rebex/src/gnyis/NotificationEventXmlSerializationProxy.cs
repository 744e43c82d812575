/*
 * Reads a qpfbq from XML with no element names of its own: each element or attribute node goes to
 * the ItemInformation proxy, so what gets filled is NewBodyContent plus whatever that proxy
 * forwards to EventAttendee. GetInstance reuses a proxy from ldtsy.mchvn or creates and registers
 * one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class NotificationEventXmlSerializationProxy : zfvls<qpfbq>
	{
		
		private ItemInformationXmlSerializationProxy itemInformationProxy;

		
		public static NotificationEventXmlSerializationProxy GetInstance(string elementName)
		{
			NotificationEventXmlSerializationProxy proxy = ldtsy.mchvn<NotificationEventXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new NotificationEventXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public NotificationEventXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			itemInformationProxy = ItemInformationXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, qpfbq target)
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
