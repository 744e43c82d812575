/*
 * Reads a recurrence (tbdzf) from XML in two parts, a pattern and a range. Each of ten pattern
 * element names parses its subtree with its own proxy into qenmn, and the three range names,
 * NoEndRecurrence, EndDateRecurrence and NumberedRecurrence, parse into wlvxd. Each case gets its
 * proxy from that type's static factory and hands it a subtree reader through vynbh. It then calls
 * fpeku on the outer reader with the same name. GetInstance reuses a proxy from ldtsy.mchvn or
 * builds and registers one.
 */
using System;
using System.Xml;

namespace gnyis
{
	internal class RecurrenceXmlSerializationProxy : zfvls<tbdzf>
	{
		
		/// <summary>
		/// Each of the thirteen proxy fields is set by its own case just before it is used.
		/// </summary>
		private momxr monthlyRegenerationProxy;

		
		private oyciu weeklyRegenerationProxy;

		
		private fejzv yearlyRegenerationProxy;

		
		private zvubq relativeMonthlyRecurrenceProxy;

		
		private ljwws relativeYearlyRecurrenceProxy;

		
		private gvpym weeklyRecurrenceProxy;

		
		private mkduq absoluteMonthlyRecurrenceProxy;

		
		private xnced absoluteYearlyRecurrenceProxy;

		
		private owbyx dailyRecurrenceProxy;

		
		private cezwu dailyRegenerationProxy;

		
		private zdqij noEndRecurrenceProxy;

		
		private nveaz endDateRecurrenceProxy;

		
		private fpoog numberedRecurrenceProxy;

		
		public static RecurrenceXmlSerializationProxy GetInstance(string elementName)
		{
			RecurrenceXmlSerializationProxy proxy = ldtsy.mchvn<RecurrenceXmlSerializationProxy>(elementName);
			if (proxy == null)
			{
				proxy = new RecurrenceXmlSerializationProxy(elementName);
				ldtsy.pqxye(proxy);
			}
			return proxy;
		}

		
		public RecurrenceXmlSerializationProxy(string elementName)
			: base(elementName)
		{
		}

		
		public override void sblzi(XmlReader reader, tbdzf target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Only the local name is matched, so a namespace prefix does not change which
					// case runs; names outside the thirteen listed fall through and are passed
					// over.
					switch (reader.LocalName)
					{
					case "MonthlyRegeneration":
						monthlyRegenerationProxy = momxr.ocpgk("MonthlyRegeneration");
						// All ten pattern cases write qenmn, so when the XML holds more than one
						// pattern element, the last one read wins: WeeklyRecurrence followed by
						// DailyRecurrence leaves the daily result.
						target.qenmn = monthlyRegenerationProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "MonthlyRegeneration");
						break;
					case "WeeklyRegeneration":
						weeklyRegenerationProxy = oyciu.efotn("WeeklyRegeneration");
						target.qenmn = weeklyRegenerationProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "WeeklyRegeneration");
						break;
					case "YearlyRegeneration":
						yearlyRegenerationProxy = fejzv.lffiz("YearlyRegeneration");
						target.qenmn = yearlyRegenerationProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "YearlyRegeneration");
						break;
					case "RelativeMonthlyRecurrence":
						relativeMonthlyRecurrenceProxy = zvubq.jvlco("RelativeMonthlyRecurrence");
						target.qenmn = relativeMonthlyRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "RelativeMonthlyRecurrence");
						break;
					case "RelativeYearlyRecurrence":
						relativeYearlyRecurrenceProxy = ljwws.thcfh("RelativeYearlyRecurrence");
						target.qenmn = relativeYearlyRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "RelativeYearlyRecurrence");
						break;
					case "WeeklyRecurrence":
						weeklyRecurrenceProxy = gvpym.ruemx("WeeklyRecurrence");
						target.qenmn = weeklyRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "WeeklyRecurrence");
						break;
					case "AbsoluteMonthlyRecurrence":
						absoluteMonthlyRecurrenceProxy = mkduq.jgamm("AbsoluteMonthlyRecurrence");
						target.qenmn = absoluteMonthlyRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "AbsoluteMonthlyRecurrence");
						break;
					case "AbsoluteYearlyRecurrence":
						absoluteYearlyRecurrenceProxy = xnced.aacub("AbsoluteYearlyRecurrence");
						target.qenmn = absoluteYearlyRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "AbsoluteYearlyRecurrence");
						break;
					case "DailyRecurrence":
						dailyRecurrenceProxy = owbyx.bfzrx("DailyRecurrence");
						target.qenmn = dailyRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "DailyRecurrence");
						break;
					case "DailyRegeneration":
						dailyRegenerationProxy = cezwu.dpade("DailyRegeneration");
						target.qenmn = dailyRegenerationProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "DailyRegeneration");
						break;
					case "NoEndRecurrence":
						noEndRecurrenceProxy = zdqij.wzvop("NoEndRecurrence");
						// The three range cases share wlvxd in the same way, and the last range
						// element read is kept.
						target.wlvxd = noEndRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "NoEndRecurrence");
						break;
					case "EndDateRecurrence":
						endDateRecurrenceProxy = nveaz.bahpb("EndDateRecurrence");
						target.wlvxd = endDateRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "EndDateRecurrence");
						break;
					case "NumberedRecurrence":
						numberedRecurrenceProxy = fpoog.dqple("NumberedRecurrence");
						target.wlvxd = numberedRecurrenceProxy.vynbh(reader.ReadSubtree());
						fpeku(reader, "NumberedRecurrence");
						break;
					}
				}
				// rvymr is checked after each node whether or not a case matched, so the dspjo
				// step runs the same way for known and unknown names.
				if (rvymr)
				{
					dspjo(reader);
				}
			}
			while (kqgdt(reader));
		}
	}
}
