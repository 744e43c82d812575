/*
 * Reads an nsjbr from XML by passing each element or attribute node to a wqgof proxy's ezhuq and
 * adds no fields of its own. GetInstance returns a proxy from ldtsy.mchvn, or builds and registers
 * a new one when that is null.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class EventAttendeeXmlSerializationProxy : zfvls<nsjbr>
	{
		
		private wqgof baseProxy;

		
		public static EventAttendeeXmlSerializationProxy GetInstance(string elementName)
		{
			EventAttendeeXmlSerializationProxy proxy = ldtsy.mchvn<EventAttendeeXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new EventAttendeeXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public EventAttendeeXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			baseProxy = wqgof.bltqr(null);
		}

		
		public override void sblzi(XmlReader reader, nsjbr target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseProxy.ezhuq(reader, target);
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
