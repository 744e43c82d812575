/*
 * Reads a vbhnu from XML by passing each element or attribute node to an otnmz through wdgdn,
 * skipping other node types; ucjww sends here every element other than NewBodyContent. isoac
 * returns the instance nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Represents the SOAP body content of an ItemInfo response.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/messages
	/// </summary>
	internal class mprod : loqhh<vbhnu>
	{
		private otnmz baseParser;
		public static mprod isoac(string p0)
		{
			mprod checkme = nddso.peips<mprod>(p0);
			if (checkme == null)
			{
				checkme = new mprod(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public mprod(string p0) : base(p0)
		{
			baseParser = otnmz.nduww(null);
		}

		public override void uyzam(XmlReader p0, vbhnu p1)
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
