/*
 * Reads an XML element into an rnzcr by handing every element or attribute node to the hydjj
 * serializer registered under a null name. It parses no fields of its own.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class xxuwp : zfvls<rnzcr>
	{
		private hydjj baseSerializer;
		public static xxuwp zfnrk(string name)
		{
			xxuwp instance = ldtsy.mchvn<xxuwp>(name);
			if (instance == null)
			{
				instance = new xxuwp(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public xxuwp(string name)
			: base(name)
		{
			// The null-name lookup returns or registers the single hydjj instance used for all of
			// this class's parsing.
			baseSerializer = hydjj.tseml(null);
		}
		public override void sblzi(XmlReader reader, rnzcr target)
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
