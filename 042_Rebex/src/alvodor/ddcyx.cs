/*
 * Fills an iyxye from XML: a HeaderName element or attribute sets csjiz from its content, and any
 * text node sets saayi from its value. zhdzk returns the instance nddso.peips finds for a name, or
 * creates one and hands it to nddso.qovip when that is null.
 */
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// An Internet message header: its name and its value.
	/// </summary>
	internal class ddcyx : loqhh<iyxye>
	{
		public static ddcyx zhdzk(string p0)
		{
			ddcyx checkme = nddso.peips<ddcyx>(p0);
			if (checkme == null)
			{
				checkme = new ddcyx(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public ddcyx(string p0) : base(p0)
		{
		}

		public override void uyzam(XmlReader p0, iyxye p1)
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
					if (text != null && text == "HeaderName")
					{
						p1.csjiz = p0.ReadContentAsString();
					}
				}
				if (p0.NodeType == XmlNodeType.Text)
				{
					p1.saayi = p0.Value;
				}
				if (ibdvv)
				{
					uzcoh(p0);
				}
			} while (ovvrv(p0));
		}
	}
}
