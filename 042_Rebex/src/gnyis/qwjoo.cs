/*
 * Fills a zadrr from the BodyType and IsTruncated names, and from any text node the loop reaches,
 * whose value goes to xtkfj.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class qwjoo : zfvls<zadrr>
	{
		public static qwjoo tlitr(string p0)
		{
			qwjoo instance;
			instance = ldtsy.mchvn<qwjoo>(p0);
			if (instance == null)
			{
				instance = new qwjoo(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public qwjoo(string p0): base(p0)
		{
		}
		public override void sblzi(XmlReader Reader, zadrr PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					string QName;
					QName = Reader.LocalName;
					switch(QName)
					{
						case "BodyType":
							string bodyType;
							// This reads the content at the current node itself, unlike the
							// sibling readers that step to a child text node; on an attribute node
							// it returns the attribute's value.
							bodyType = Reader.ReadContentAsString();
							PropValue.imvmm = yshjj.hagbn(bodyType);
							break;
						case "IsTruncated":
							// ReadContentAsBoolean follows XML Schema rules, so both "1" and
							// "true" give true.
							PropValue.bxzpm = Reader.ReadContentAsBoolean();
							PropValue.tksyk = true;
							break;
					}
				}
				if (Reader.NodeType == XmlNodeType.Text)
				{
					PropValue.xtkfj = Reader.Value;
				}
				if (rvymr)
				{
					dspjo(Reader);
				}
			}
			while (kqgdt(Reader));
		}
	}
}
