/*
 * Reads an msvnt from XML: each of seven permission elements, from CreateAssociated to
 * ViewPrivateItems, is parsed as a Boolean into its own field, and ViewPrivateItems alone also
 * sets a companion flag, apihh. Other names and empty elements leave p1 untouched. wudnv returns
 * the instance nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System;
using System.Xml;

namespace alvodor
{
	/// <summary>
	/// UserConfigurationPropertiesType
	/// 
	/// Namespace: http://schemas.microsoft.com/exchange/services/2006/types
	/// </summary>
	internal class xwlgh : loqhh<msvnt>
	{
		public static xwlgh wudnv(string p0)
		{
			xwlgh checkme = nddso.peips<xwlgh>(p0);
			if (checkme == null)
			{
				checkme = new xwlgh(p0);
				nddso.qovip(checkme);
			}
			return checkme;
		}


		public xwlgh(string p0) : base(p0)
		{
		}

		public override void uyzam(XmlReader p0, msvnt p1)
		{
			if (qqgqu(p0))
			{
				uzcoh(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
				{
					string text;
					switch (text = p0.LocalName)
					{
						case "CreateAssociated":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value = p0.Value;
								// Convert.ToBoolean accepts only true or false, ignoring case and
								// surrounding white space; the xs:boolean forms 1 and 0 throw a
								// FormatException.
								p1.fktvj = Convert.ToBoolean(value);
							}
							break;
						case "CreateContents":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value2 = p0.Value;
								p1.hmwif = Convert.ToBoolean(value2);
							}
							break;
						case "CreateHierarchy":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value3 = p0.Value;
								p1.njcwz = Convert.ToBoolean(value3);
							}
							break;
						case "Delete":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value4 = p0.Value;
								p1.jjrnw = Convert.ToBoolean(value4);
							}
							break;
						case "Modify":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value5 = p0.Value;
								p1.hmmmv = Convert.ToBoolean(value5);
							}
							break;
						case "Read":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value6 = p0.Value;
								p1.gfqcj = Convert.ToBoolean(value6);
							}
							break;
						case "ViewPrivateItems":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value7 = p0.Value;
								p1.pmumi = Convert.ToBoolean(value7);
								// apihh becomes true only after a parsed value, so it separates a
								// ViewPrivateItems of false from an absent element; the other six
								// fields have no such flag.
								p1.apihh = true;
							}
							break;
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
