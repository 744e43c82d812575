/*
 * Reads a recurrence element into an fkelk by dispatching on each child's local name. The six
 * pattern names build their object through a dedicated reader and store it in udjzv, while the
 * three range names store theirs in rtnty. Each child is handed over as a subtree, and hhrnj is
 * then called with the same name. Names not listed fall through the switch and are ignored.
 */
using System;
using System.Xml;

namespace ewnwp
{
	internal class lavqc : xavvk<fkelk>
	{
		/// <summary>
		/// The nine reader fields are assigned only in ffxyf, from the factory with the matching
		/// element name, when that element is met. The constructor leaves them null.
		/// </summary>
		private sqrke weeklyReader;

		private nkglb absoluteMonthlyReader;

		private fupqk absoluteYearlyReader;

		private pobts dailyReader;

		private combo relativeMonthlyReader;

		private veuke relativeYearlyReader;

		private qhnbb endDateReader;

		private szwdb noEndReader;

		private xdwqy numberedReader;

		/// <summary>
		/// Returns the instance uxmkg.sasvu finds for elementName. If it finds none, a new one is
		/// built and passed to uxmkg.gjwkz before being returned.
		/// </summary>
		public static lavqc fnfpc(string elementName)
		{
			lavqc instance = uxmkg.sasvu<lavqc>(elementName);
			if (instance == null)
			{
				instance = new lavqc(elementName);
				uxmkg.gjwkz(instance);
			}
			return instance;
		}

		public lavqc(string elementName)
			: base(elementName)
		{
		}

		public override void ffxyf(XmlReader reader, fkelk recurrence)
		{
			bool flag = xwmph(reader);
			if (flag)
			{
				wybzf(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
					case "WeeklyRecurrence":
						weeklyReader = sqrke.llwuy("WeeklyRecurrence");
						// ReadSubtree limits the nested reader to this element and its
						// descendants, so that reader cannot read past the element's end tag into
						// sibling parts of the recurrence.
						recurrence.udjzv = weeklyReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "WeeklyRecurrence");
						break;
					case "AbsoluteMonthlyRecurrence":
						absoluteMonthlyReader = nkglb.uzsye("AbsoluteMonthlyRecurrence");
						recurrence.udjzv = absoluteMonthlyReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "AbsoluteMonthlyRecurrence");
						break;
					case "AbsoluteYearlyRecurrence":
						absoluteYearlyReader = fupqk.zvflo("AbsoluteYearlyRecurrence");
						recurrence.udjzv = absoluteYearlyReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "AbsoluteYearlyRecurrence");
						break;
					case "DailyRecurrence":
						dailyReader = pobts.fiaae("DailyRecurrence");
						recurrence.udjzv = dailyReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "DailyRecurrence");
						break;
					case "RelativeMonthlyRecurrence":
						relativeMonthlyReader = combo.deqls("RelativeMonthlyRecurrence");
						recurrence.udjzv = relativeMonthlyReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "RelativeMonthlyRecurrence");
						break;
					case "RelativeYearlyRecurrence":
						relativeYearlyReader = veuke.dyxoe("RelativeYearlyRecurrence");
						recurrence.udjzv = relativeYearlyReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "RelativeYearlyRecurrence");
						break;
					// EndDate, NoEnd and Numbered all write rtnty, so if more than one appears,
					// the last one read wins. The same holds for the six pattern cases and udjzv.
					case "EndDateRecurrence":
						endDateReader = qhnbb.yhnkk("EndDateRecurrence");
						recurrence.rtnty = endDateReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "EndDateRecurrence");
						break;
					case "NoEndRecurrence":
						noEndReader = szwdb.tzwxg("NoEndRecurrence");
						recurrence.rtnty = noEndReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "NoEndRecurrence");
						break;
					case "NumberedRecurrence":
						numberedReader = xdwqy.xqcgk("NumberedRecurrence");
						recurrence.rtnty = numberedReader.dsxqa(reader.ReadSubtree());
						hhrnj(reader, "NumberedRecurrence");
						break;
					}
				}
				if (!xzovl)
				{
					wybzf(reader);
				}
			}
			while (ipedp(reader));
		}
	}
}
