/*
 * Reads a bpzbg from XML by giving each element or attribute node to the ItemInformation proxy.
 * Only what that proxy handles reaches the target: NewBodyContent and the nodes it forwards to
 * EventAttendee. GetInstance reuses a proxy from ldtsy.mchvn or creates and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class UpdateItemRequestXmlSerializationProxy : zfvls<bpzbg>
	{
		
		private ItemInformationXmlSerializationProxy itemInformationProxy;

		
		public static UpdateItemRequestXmlSerializationProxy GetInstance(string elementName)
		{
			UpdateItemRequestXmlSerializationProxy proxy = ldtsy.mchvn<UpdateItemRequestXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new UpdateItemRequestXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public UpdateItemRequestXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			itemInformationProxy = ItemInformationXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, bpzbg target)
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
