/*
 * Fills an rmtkg by handing each element or attribute node the loop reaches to the xrohm reader's
 * sblzi with the same reader and object; it matches no names itself.
 */
using System;
using System.Xml;
namespace gnyis
{
	internal class injwa : zfvls<rmtkg>
	{
		xrohm baseReader;
		public static injwa whkpw(string p0)
		{
			injwa instance;
			instance = ldtsy.mchvn<injwa>(p0);
			if (instance == null)
			{
				instance = new injwa(p0);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public injwa(string p0): base(p0)
		{
			// The delegate is fetched once per instance through xrohm's factory with a null key.
			baseReader = xrohm.itiwp(null);
		}
		public override void sblzi(XmlReader Reader, rmtkg PropValue)
		{
			if (qlyhz(Reader))
			{
				dspjo(Reader);
			}
			do
			{
				if (Reader.NodeType == XmlNodeType.Element || Reader.NodeType == XmlNodeType.Attribute)
				{
					baseReader.sblzi(Reader, PropValue);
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
