/*
 * Reads a kcchl from XML with no element handling of its own: every element or attribute node goes
 * to an xrohm proxy's sblzi, the same path FindFolderParent uses. GetInstance returns the
 * ldtsy.mchvn result or, if that is null, a newly built and registered proxy.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class FolderInformationXmlSerializationProxy : zfvls<kcchl>
	{
		
		private xrohm baseProxy;

		
		public static FolderInformationXmlSerializationProxy GetInstance(string elementName)
		{
			FolderInformationXmlSerializationProxy proxy = ldtsy.mchvn<FolderInformationXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new FolderInformationXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public FolderInformationXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			baseProxy = xrohm.itiwp(null);
		}

		
		public override void sblzi(XmlReader reader, kcchl target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseProxy.sblzi(reader, target);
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
