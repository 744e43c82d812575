/*
 * Fills a chkvm by passing each element or attribute node the loop reaches to wqgof's ezhuq rather
 * than to its sblzi; it matches no names itself.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class rlxmb : zfvls<chkvm>
	{
		wqgof baseReader;
		public static rlxmb whpsa(string p0)
		{
			rlxmb instance;
			instance = ldtsy.mchvn<rlxmb>(p0);
			if (instance == null)
			{
				instance = new rlxmb(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public rlxmb(string p0): base(p0)
		{
			// Fetched once per instance from wqgof's factory with a null key.
			baseReader = wqgof.bltqr(null);
		}
		public override void sblzi(XmlReader Reader, chkvm PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					baseReader.ezhuq(Reader, PropValue);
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
