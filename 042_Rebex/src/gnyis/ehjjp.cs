/*
 * Reads an XML element into an lpauv by taking the content of a Value child as a string. Other
 * nodes are skipped, and the loop ends when kqgdt returns false.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class ehjjp : zfvls<lpauv>
	{
		public static ehjjp wfqgu(string name)
		{
			ehjjp instance = ldtsy.mchvn<ehjjp>(name);
			if (instance == null)
			{
				instance = new ehjjp(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public ehjjp(string name)
			: base(name)
		{
		}
		public override void sblzi(XmlReader reader, lpauv target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "Value")
				{
					// If several Value children appear, the last one read is the one kept.
					target.fylzb = reader.ReadContentAsString();
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
