/*
 * Reads a cogbi from XML by forwarding each element or attribute node to the ItemInformation proxy
 * and adds no handling of its own; the constructor looks that proxy up once with a null name.
 * GetInstance returns the ldtsy.mchvn result, or builds and registers a new proxy on null.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class NotificationServiceRequestXmlSerializationProxy : zfvls<cogbi>
	{
		
		private ItemInformationXmlSerializationProxy itemInformationProxy;

		
		public static NotificationServiceRequestXmlSerializationProxy GetInstance(string elementName)
		{
			NotificationServiceRequestXmlSerializationProxy proxy = ldtsy.mchvn<NotificationServiceRequestXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new NotificationServiceRequestXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public NotificationServiceRequestXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			itemInformationProxy = ItemInformationXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, cogbi target)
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
