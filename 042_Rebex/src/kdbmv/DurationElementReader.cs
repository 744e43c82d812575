/*
 * Fills a ssuuu from a Duration element by converting the StartTime and EndTime text to DateTime
 * values; any other child name is passed over.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Represents the &lt;Duration&gt; schema element.
	/// </summary>
	internal class DurationElementReader : wmkpm<ssuuu>
	{
		/// <summary>
		/// Only when kyvmi.pzgoh yields null for this name is a new reader built and handed to
		/// kyvmi.dzxae; otherwise the instance pzgoh gave is returned.
		/// </summary>
		public static DurationElementReader Get(string elementName)
		{
			DurationElementReader reader = kyvmi.pzgoh<DurationElementReader>(elementName);
			if (reader == null)
			{
				reader = new DurationElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public DurationElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, ssuuu target)
		{
			bool advance = jxunj(reader);
			if (advance)
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StartTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses with the current culture, so the same
								// text can read differently under other culture settings, and
								// unparsable text throws FormatException.
								target.ojojs = System.Convert.ToDateTime(value);
							}
							break;
						}
						case "EndTime":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.ooavn = System.Convert.ToDateTime(value);
							}
							break;
						}
					}
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}
	}
}
