/*
 * Reads the child nodes of one XML element into a dcjti object. Three boolean change indicators
 * and the start and end times are converted with System.Convert, and each is paired with a
 * presence flag; the location is stored as plain text. oelvz caches one instance per element name
 * through ishkr. The switch has no default case, unlike udhnq, so children with other names are
 * not read into the target.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class xzbus : qcrqy<dcjti>
	{
		public static xzbus oelvz(string p0)
		{		
			xzbus ret = ishkr.iscur<xzbus>(p0);
			if (ret == null)
			{
				ret = new xzbus(p0);
				ishkr.tznpd(ret);
			}
			return ret;
		}

		public xzbus(string elementName) : base(elementName)
		{
			
		}

		/// <summary>
		/// An empty element leaves its field and flag unchanged, and a conversion failure throws
		/// before the flag is set.
		/// </summary>
		public override void mtkvd(System.Xml.XmlReader p0, dcjti p1)
		{
			if (gzoxv(p0))
				mpjoc(p0);
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					switch(p0.LocalName)
					{
						case "HasLocationChanged":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.hhffi = System.Convert.ToBoolean(s);
								p1.cygix = true;
							}
							break;
						case "Location":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.eimeo = s;
							}
							break;
						case "HasStartTimeChanged":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.lfeej = System.Convert.ToBoolean(s);
								p1.hreqw = true;
							}
							break;
						case "Start":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.ptgaa = System.Convert.ToDateTime(s);
								p1.cnhex = true;
							}
							break;
						case "HasEndTimeChanged":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.oempi = System.Convert.ToBoolean(s);
								p1.aamfi = true;
							}
							break;
						case "End":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string s = p0.Value;
								p1.hwkok = System.Convert.ToDateTime(s);
								p1.seghz = true;
							}
							break;
					}
				}
				if (nkzhl)
					mpjoc(p0);
			}
			while (tlkha(p0));
		}

	}
}
