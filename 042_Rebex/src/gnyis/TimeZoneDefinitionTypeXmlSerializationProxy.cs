/*
 * Reads a czgpg from XML by forwarding each element or attribute node to the ApplicableTimeZones
 * proxy, which forwards in turn to wqgof.ezhuq, so every node passes through two layers of
 * delegation. GetInstance reuses a proxy from ldtsy.mchvn or builds and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class TimeZoneDefinitionTypeXmlSerializationProxy : zfvls<czgpg>
	{
		
		private TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy applicableTimeZonesProxy;

		
		public static TimeZoneDefinitionTypeXmlSerializationProxy GetInstance(string elementName)
		{
			TimeZoneDefinitionTypeXmlSerializationProxy proxy = ldtsy.mchvn<TimeZoneDefinitionTypeXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new TimeZoneDefinitionTypeXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public TimeZoneDefinitionTypeXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			// Obtained with a null element name when this proxy is built, and used for every node
			// afterwards.
			applicableTimeZonesProxy = TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, czgpg target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					applicableTimeZonesProxy.sblzi(reader, target);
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
