/*
 * Reads an njfth from XML by passing each element or attribute node to an otnmz through wdgdn,
 * skipping other node types. vmmsm returns the instance nddso.peips finds for a name, or creates
 * one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Represents an Item type of object.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class ydnko : loqhh<njfth>
	{
		private otnmz baseParser;
		public static ydnko vmmsm(string p0)
		{
			ydnko checkme = nddso.peips<ydnko>(p0);
			if (checkme == null)
			{
				checkme = new ydnko(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public ydnko(string p0) : base(p0)
		{
			baseParser = otnmz.nduww(null);
		}

		public override void uyzam(XmlReader p0, njfth p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					baseParser.wdgdn(p0, p1);
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
