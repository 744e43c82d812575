/*
 * Reads an ichss object from XML, with the same per-key instance lookup as the role serializer,
 * keeping text nodes met while reading.
 */
using System;
using System.Xml;

// ReSharper disable InconsistentNaming
// ReSharper disable EmptyEmbeddedStatement

namespace olruh
{
	internal class TextValueSerializer : zbjej<ichss>
	{
		public static TextValueSerializer GetInstance(string p0)
		{
			var sr = ydzdb.hoeuw<TextValueSerializer>(p0);
			if (sr == null)
				ydzdb.rfvip(sr = new TextValueSerializer(p0));
			return sr;
		}

		public TextValueSerializer(string p0)
			: base(p0)
		{
		}

		public override void wkzpt(XmlReader p0, ichss p1)
		{
			if (dhxbx(p0))
				egilg(p0);

			do
			{
				if (((p0.NodeType == XmlNodeType.Element) || (p0.NodeType == XmlNodeType.Attribute)))
				{
					switch (p0.LocalName)
					{
					}
				}
				if (((p0.NodeType == XmlNodeType.Text)))
				{
					// Each text node replaces the array, so only the last text survives.
					p1.ekzzj = new[] {p0.Value};
				}
				if (kbqdb)
					egilg(p0);
			}
			while (clyfc(p0));
		}
	}
}
