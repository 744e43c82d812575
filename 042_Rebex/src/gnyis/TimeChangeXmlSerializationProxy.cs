/*
 * Reads an mkqyb from XML with no element names of its own and sends every element or attribute
 * node to wqgof.ezhuq. GetInstance returns what ldtsy.mchvn finds for the name or, on null, a
 * newly built proxy that it registers with ldtsy.pqxye.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class TimeChangeXmlSerializationProxy : zfvls<mkqyb>
	{
		
		private wqgof baseProxy;

		
		public static TimeChangeXmlSerializationProxy GetInstance(string elementName)
		{
			TimeChangeXmlSerializationProxy proxy = ldtsy.mchvn<TimeChangeXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new TimeChangeXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public TimeChangeXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			baseProxy = wqgof.bltqr(null);
		}

		
		public override void sblzi(XmlReader reader, mkqyb target)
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
