/*
 * Reads a bvief from XML. A NewBodyContent element is parsed as its own subtree by a qwjoo proxy
 * into lsvbq, and every other element or attribute goes to the EventAttendee proxy, which forwards
 * further to wqgof. GetInstance reuses a proxy from ldtsy.mchvn or creates and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class ItemInformationXmlSerializationProxy : zfvls<bvief>
	{
		
		private EventAttendeeXmlSerializationProxy attendeeProxy;

		
		private qwjoo newBodyContentProxy;

		
		public static ItemInformationXmlSerializationProxy GetInstance(string elementName)
		{
			ItemInformationXmlSerializationProxy proxy = ldtsy.mchvn<ItemInformationXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new ItemInformationXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public ItemInformationXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			attendeeProxy = EventAttendeeXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, bvief target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "NewBodyContent")
					{
						newBodyContentProxy = qwjoo.tlitr("NewBodyContent");
						// ReadSubtree limits the qwjoo proxy to this element alone; fpeku is then
						// called on the outer reader with the same name before the loop goes on.
						target.lsvbq = newBodyContentProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "NewBodyContent");
					}
					else
					{
						attendeeProxy.sblzi(reader, target);
					}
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
