/*
 * Reads a fexhs from XML by passing each element or attribute node to a ucjww, which handles
 * NewBodyContent itself and sends other nodes on to an mprod; other node types are skipped. hfoyx
 * returns the instance nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Represents an item that contains Text content.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class htpbu : loqhh<fexhs>
	{
		private ucjww baseParser;
		public static htpbu hfoyx(string p0)
		{
			htpbu checkme = nddso.peips<htpbu>(p0);
			if (checkme == null)
			{
				checkme = new htpbu(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public htpbu(string p0) : base(p0)
		{
			baseParser = ucjww.rkjdy(null);
		}

		public override void uyzam(XmlReader p0, fexhs p1)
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
