/*
 * Fills a wbbrt: AttachLongPathName text goes to lbbdr, and every other element or attribute goes
 * to the wystt reader, so the shared names such as Name and Size are filled as well.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class kdbth : zfvls<wbbrt>
	{
		wystt baseReader;
		public static kdbth aeqgq(string p0)
		{
			kdbth instance;
			instance = ldtsy.mchvn<kdbth>(p0);
			if (instance == null)
			{
				instance = new kdbth(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public kdbth(string p0): base(p0)
		{
			baseReader = wystt.pqomk(null);
		}
		public override void sblzi(XmlReader Reader, wbbrt PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					if (Reader.LocalName ==  "AttachLongPathName")
					{
						// An empty <AttachLongPathName/> is skipped and not forwarded to wystt,
						// which leaves lbbdr unchanged.
						if (!Reader.IsEmptyElement)
						{
							Reader.Read();
							string text;
							text = Reader.Value;
							PropValue.lbbdr = text;
						}
					}
					else
					{
						baseReader.sblzi(Reader, PropValue);
					}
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
