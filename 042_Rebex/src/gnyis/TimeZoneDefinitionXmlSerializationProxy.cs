/*
 * Reads a tlsoz from XML the same way the TimeZoneDefinitionType proxy reads a czgpg: each element
 * or attribute node goes to the ApplicableTimeZones proxy and then on to wqgof.ezhuq. GetInstance
 * reuses a proxy from ldtsy.mchvn or creates and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class TimeZoneDefinitionXmlSerializationProxy : zfvls<tlsoz>
	{
		
		private TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy applicableTimeZonesProxy;

		
		public static TimeZoneDefinitionXmlSerializationProxy GetInstance(string elementName)
		{
			TimeZoneDefinitionXmlSerializationProxy proxy = ldtsy.mchvn<TimeZoneDefinitionXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new TimeZoneDefinitionXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public TimeZoneDefinitionXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			applicableTimeZonesProxy = TimeZoneDefinitionTypeApplicableTimeZonesXmlSerializationProxy.GetInstance(null);
		}

		
		public override void sblzi(XmlReader reader, tlsoz target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// The target is passed through as it is, so a tlsoz must be usable as that
					// proxy's dvmpj target.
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
