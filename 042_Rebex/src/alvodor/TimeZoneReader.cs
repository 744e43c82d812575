/*
 * Fills an ymbdc from a time-zone element. Bias is parsed as an integer. StandardTime and
 * DaylightTime are each parsed by an rkbje reader over their own subtree. Other names are ignored.
 */
namespace alvodor {
	using System;
	using System.Xml;

	#pragma warning disable 1591 // Disable missing comment warnings


	internal class TimeZoneReader : loqhh<ymbdc>
	{
		public static TimeZoneReader GetInstance(string path) { TimeZoneReader obj = nddso.peips<TimeZoneReader>(path); if (obj == null) { obj = new TimeZoneReader(path); nddso.qovip(obj); }return obj; }

		public TimeZoneReader(string path) : base(path)
		{
		}

		public override void uyzam(System.Xml.XmlReader reader, ymbdc target)
		{
			if (qqgqu(reader)) uzcoh(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Bias":
							// A self-closed Bias leaves dlevd unset.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string bias = reader.Value;
							// Convert.ToInt32 throws FormatException on non-numeric or empty text
							// and OverflowException outside the int range.
							target.dlevd = System.Convert.ToInt32(bias);
							break;
						case "StandardTime":
							// The reader is fetched for the element name, so StandardTime and
							// DaylightTime each get a reader matching their own name.
							transitionReader = rkbje.wszxd("StandardTime");
							target.lkosp = transitionReader.vccpr(reader.ReadSubtree());
							uugem(reader, "StandardTime");
							break;
						case "DaylightTime":
							// The same field is overwritten here, so after parsing it holds
							// whichever transition reader ran last.
							transitionReader = rkbje.wszxd("DaylightTime");
							target.cqtsn = transitionReader.vccpr(reader.ReadSubtree());
							uugem(reader, "DaylightTime");
							break;
					}
				}
				if (ibdvv)
					uzcoh(reader);
			} while (ovvrv(reader));
		}

		/// <summary>
		/// Shared by both transition elements; it carries no state between the two cases beyond the
		/// last fetched reader.
		/// </summary>
		private rkbje transitionReader;
	}

}
