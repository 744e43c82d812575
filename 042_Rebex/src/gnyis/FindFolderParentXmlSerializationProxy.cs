/*
 * Reads a vokuq from XML by passing every element or attribute node to an xrohm proxy's sblzi and
 * handles no element names of its own. GetInstance reuses what ldtsy.mchvn returns and builds and
 * registers a proxy only on null.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class FindFolderParentXmlSerializationProxy : zfvls<vokuq>
	{
		
		private xrohm baseProxy;

		
		public static FindFolderParentXmlSerializationProxy GetInstance(string elementName)
		{
			FindFolderParentXmlSerializationProxy proxy = ldtsy.mchvn<FindFolderParentXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new FindFolderParentXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public FindFolderParentXmlSerializationProxy(string elementName)
			: base(elementName)
		{
			// xrohm.itiwp is called with a null name, once per proxy instance.
			baseProxy = xrohm.itiwp(null);
		}

		
		public override void sblzi(XmlReader reader, vokuq target)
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
