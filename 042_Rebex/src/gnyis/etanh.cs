/*
 * Reads an XML element into an xpzch by giving each element or attribute node to the hydjj
 * serializer registered under a null name. It reads no fields of its own.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class etanh : zfvls<xpzch>
	{
		private hydjj baseSerializer;
		public static etanh nfdmw(string name)
		{
			etanh instance = ldtsy.mchvn<etanh>(name);
			if (instance == null)
			{
				instance = new etanh(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public etanh(string name)
			: base(name)
		{
			// The null-name lookup returns or registers the hydjj instance that does all of this
			// class's field parsing.
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, xpzch target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					baseSerializer.sblzi(reader, target);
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
