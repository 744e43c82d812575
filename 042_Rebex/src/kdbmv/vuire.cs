using System;
using System.Xml;

namespace kdbmv
{
	/// <summary>
	/// Adds no element handling of its own. Every element or attribute node is passed to the shared
	/// base reader.
	/// </summary>
	internal class vuire : wmkpm<dfssq>
	{
		private mqfnr baseReader;

		/// <summary>
		/// Gets the shared instance for the element name, creating and registering it when missing.
		/// </summary>
		public static vuire tljfd(string elementName)
		{
			vuire s = kyvmi.pzgoh<vuire>(elementName);
			if (s == null)
			{
				s = new vuire(elementName);
				kyvmi.dzxae(s);
			}
			return s;
		}

		public vuire(string elementName) : base(elementName)
		{
			// The base reader comes from its cached factory with a null name, not with this
			// reader's element name.
			this.baseReader = mqfnr.ewziz(null);
		}

		/// <summary>
		/// Read XML element.
		/// </summary>
		public override void acrsd(XmlReader reader, dfssq item)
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
