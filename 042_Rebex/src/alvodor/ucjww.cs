/*
 * Reads an mpzvu from XML: a NewBodyContent element is parsed by an fxyav into vjvhv, and any
 * other element or attribute node goes to an mprod, which forwards it to an otnmz through wdgdn.
 * rkjdy returns the instance nddso.peips finds for a name, or creates one and hands it to
 * nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// Represents a modification to an item.
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class ucjww : loqhh<mpzvu>
	{
		private mprod baseParser;
		private fxyav newBodyContentParser;
		public static ucjww rkjdy(string p0)
		{
			ucjww checkme = nddso.peips<ucjww>(p0);
			if (checkme == null)
			{
				checkme = new ucjww(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public ucjww(string p0) : base(p0)
		{
			baseParser = mprod.isoac(null);
		}

		public override void uyzam(XmlReader p0, mpzvu p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string text = p0.LocalName;
					string text2 = text;
					if (text2 != null && text2 == "NewBodyContent")
					{
						newBodyContentParser = fxyav.jcfln("NewBodyContent");
						// ReadSubtree bounds the fxyav to this element, so the siblings after
						// NewBodyContent stay for the outer loop.
						p1.vjvhv = newBodyContentParser.vccpr(p0.ReadSubtree());
						uugem(p0, "NewBodyContent");
					}
					else
					{
						baseParser.uyzam(p0, p1);
					}
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
