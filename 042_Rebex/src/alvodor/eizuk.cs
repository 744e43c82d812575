/*
 * Reads a uqzpq from XML by handing each element or attribute node to a jzrlm, adding no elements
 * of its own, and skips other node types. sxofm returns the instance nddso.peips finds for a name,
 * or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Contains a GetItem operation response.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/messages
	/// </summary>
	internal class eizuk : loqhh<uqzpq>
	{
		private jzrlm baseParser;
		public static eizuk sxofm(string p0)
		{
			eizuk checkme = nddso.peips<eizuk>(p0);
			if (checkme == null)
			{
				checkme = new eizuk(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public eizuk(string p0) : base(p0)
		{
			baseParser = jzrlm.atqja(null);
		}

		public override void uyzam(XmlReader p0, uqzpq p1)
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
