/*
 * Reads the element that ldavk and unnlu fetch under the name ConflictResults and keeps only its
 * Count value, in wrmty. Every other element or attribute is ignored, and there is no fallback
 * parser.
 */
using System;
using Rebex;
using System.Xml;

namespace rtuin
{
	internal class gyoog : dlzjm<xqyif>
	{
		// Methods

        public static gyoog kpthg(string p0)
        {
            gyoog parser; if (((parser = tjugs.dcvcu<gyoog>(p0)) == null)) { parser = new gyoog(p0); tjugs.bxkbt(parser); } return parser;
        }

		public gyoog(string elementName) : base(elementName) { }

		public override void pnnag(XmlReader p0, xqyif p1)
		{
			if (this.lbfyj(p0))
			{
				this.kauyc(p0);
			}
			do
			{
				if (p0.NodeType == XmlNodeType.Element
				                    || p0.NodeType == XmlNodeType.Attribute)
				{
					switch (p0.LocalName)
					{
						case "Count":
							if (!p0.IsEmptyElement)
							{
								p0.Read();
								string value = p0.Value;
								// For <Count>3</Count> the reader moves onto the text "3" and
								// wrmty becomes 3. Non-numeric text throws FormatException, and
								// values beyond the Int32 range throw OverflowException.
								p1.wrmty = Convert.ToInt32(value);
							}
							break;
						default:
							break;
					}
				}
				if (this.tmjpg) this.kauyc(p0);
			}
			while (this.xjgse(p0));
		}
	}
}
