/*
 * Reads an ltefc from XML by passing each element or attribute node to a pcfuv through its uyzam,
 * adding no elements of its own; other node types are skipped. dzmkw returns the instance
 * nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Represents a persona-based Contact object.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class kniuo : loqhh<ltefc>
	{
		private pcfuv baseParser;
		public static kniuo dzmkw(string p0)
		{
			kniuo checkme = nddso.peips<kniuo>(p0);
			if (checkme == null)
			{
				checkme = new kniuo(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public kniuo(string p0) : base(p0)
		{
			baseParser = pcfuv.mnywd(null);
		}

		public override void uyzam(XmlReader p0, ltefc p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					baseParser.uyzam(p0, p1);
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
