using System;
using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Adds no element handling of its own. Every element or attribute node goes to the ezybn base
	/// reader.
	/// </summary>
	internal class xzoro : wmkpm<fojxl>
	{
		private ezybn baseReader;

		/// <summary>
		/// Gets the shared instance for the element name, creating and registering it when missing.
		/// </summary>
		public static xzoro eqbay(string elementName)
		{
			xzoro s = kyvmi.pzgoh<xzoro>(elementName);
			if (s == null)
			{
				s = new xzoro(elementName);
				kyvmi.dzxae(s);
			}
			return s;
		}

		public xzoro(string elementName) : base(elementName)
		{
			// The base reader comes from its cached factory with a null name, not with this
			// reader's element name.
			this.baseReader = ezybn.upuwl(null);
		}

		/// <summary>
		/// Read XML element.
		/// </summary>
		public override void acrsd(XmlReader reader, fojxl item)
		{
			if (jxunj(reader))
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						default:
						{
							this.baseReader.acrsd(reader, item);
							break;
						}
					}
				}
				if (this.yqwke)
				{
					yvdwq(reader);
				}
			}
			while (mnarx(reader));
		}
	}
}
