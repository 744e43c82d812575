/*
 * Reads a dvmpj from XML by handing each element or attribute node to wqgof.ezhuq. Both time zone
 * definition proxies delegate to this one, so it sits between them and wqgof. GetInstance reuses a
 * proxy from ldtsy.mchvn or creates and registers one on null.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy : zfvls<dvmpj>
	{
		
		private wqgof baseProxy;

		
		public static TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy GetInstance(string elementName)
		{
			TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy proxy = ldtsy.mchvn<TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			// Looked up once per proxy, with a null element name.
			baseProxy = wqgof.bltqr(null);
		}

		
		public override void sblzi(XmlReader reader, dvmpj target)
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
