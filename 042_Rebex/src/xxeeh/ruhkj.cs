/*
 * Reads a recurrence element into a cqhcn by matching each child's local name against thirteen
 * fixed names. A match builds that kind's reader through its static factory, stores it in the
 * matching field, lets it parse a subtree of the current node, then calls jkkwj with the same
 * name. Pattern names such as DailyRecurrence, WeeklyRegeneration or RelativeYearlyRecurrence fill
 * mkcfv, while EndDateRecurrence, NoEndRecurrence and NumberedRecurrence fill npsvw. Names outside
 * the list are passed over without error.
 */
using System;
using System.Xml;

namespace xxeeh
{
	internal class ruhkj: qcrqy<cqhcn>
	{
		/// <summary>
		/// Each field is replaced whenever its element appears, so it holds the reader from the
		/// latest match only and is null until then.
		/// </summary>
		private srnov monthlyRegenerationReader;
		private hndgg weeklyRegenerationReader;
		private szvil yearlyRegenerationReader;
		private ldntk relativeMonthlyReader;
		private gazny relativeYearlyReader;
		private qhdhy weeklyRecurrenceReader;
		private wmzvl absoluteMonthlyReader;
		private zdnei absoluteYearlyReader;
		private yerdf dailyRecurrenceReader;
		private rbcka dailyRegenerationReader;
		private yxqev noEndReader;
		private ltskn endDateReader;
		private eigjo numberedReader;
		
		public static ruhkj qrepl(string elementName)
		{
			ruhkj local=ishkr.iscur<ruhkj>(elementName);
			if(local==null){local=new ruhkj(elementName);ishkr.tznpd(local);}
			return local;
		}
		
		public ruhkj(string elementName): base(elementName)
		{
		}
		
		public override void mtkvd(XmlReader reader, cqhcn value)
		{
			// The do-while examines the current node before tlkha is first asked whether to
			// continue.
			if(gzoxv(reader)){mpjoc(reader);}
			do
			{
				// Attribute nodes are matched against the same names as elements.
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
						case "AbsoluteMonthlyRecurrence":
							absoluteMonthlyReader=wmzvl.nxmeq("AbsoluteMonthlyRecurrence");
							// All pattern cases write mkcfv, so the later one wins:
							// DailyRecurrence followed by WeeklyRecurrence leaves only the weekly
							// result.
							value.mkcfv=absoluteMonthlyReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"AbsoluteMonthlyRecurrence");
							break;
						case "AbsoluteYearlyRecurrence":
							absoluteYearlyReader=zdnei.rnlpz("AbsoluteYearlyRecurrence");
							value.mkcfv=absoluteYearlyReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"AbsoluteYearlyRecurrence");
							break;
						case "DailyRecurrence":
							dailyRecurrenceReader=yerdf.cqzyh("DailyRecurrence");
							value.mkcfv=dailyRecurrenceReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"DailyRecurrence");
							break;
						case "DailyRegeneration":
							dailyRegenerationReader=rbcka.wmeqm("DailyRegeneration");
							value.mkcfv=dailyRegenerationReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"DailyRegeneration");
							break;
						case "EndDateRecurrence":
							endDateReader=ltskn.ezgdv("EndDateRecurrence");
							// npsvw is shared by the three end kinds, so only the last of
							// EndDateRecurrence, NoEndRecurrence or NumberedRecurrence is kept.
							value.npsvw=endDateReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"EndDateRecurrence");
							break;
						case "MonthlyRegeneration":
							monthlyRegenerationReader=srnov.joqwl("MonthlyRegeneration");
							value.mkcfv=monthlyRegenerationReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"MonthlyRegeneration");
							break;
						case "NoEndRecurrence":
							noEndReader=yxqev.zxhqh("NoEndRecurrence");
							value.npsvw=noEndReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"NoEndRecurrence");
							break;
						case "NumberedRecurrence":
							numberedReader=eigjo.bdzlt("NumberedRecurrence");
							value.npsvw=numberedReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"NumberedRecurrence");
							break;
						case "RelativeMonthlyRecurrence":
							relativeMonthlyReader=ldntk.oylgi("RelativeMonthlyRecurrence");
							value.mkcfv=relativeMonthlyReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"RelativeMonthlyRecurrence");
							break;
						case "RelativeYearlyRecurrence":
							relativeYearlyReader=gazny.repqn("RelativeYearlyRecurrence");
							value.mkcfv=relativeYearlyReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"RelativeYearlyRecurrence");
							break;
						case "WeeklyRecurrence":
							weeklyRecurrenceReader=qhdhy.gkily("WeeklyRecurrence");
							value.mkcfv=weeklyRecurrenceReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"WeeklyRecurrence");
							break;
						case "WeeklyRegeneration":
							weeklyRegenerationReader=hndgg.aliah("WeeklyRegeneration");
							value.mkcfv=weeklyRegenerationReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"WeeklyRegeneration");
							break;
						case "YearlyRegeneration":
							yearlyRegenerationReader=szvil.qmixl("YearlyRegeneration");
							value.mkcfv=yearlyRegenerationReader.psqsz(reader.ReadSubtree());
							jkkwj(reader,"YearlyRegeneration");
							break;
					}
				}
				// After each node, nkzhl decides whether mpjoc runs before tlkha is consulted
				// again.
				if(nkzhl){mpjoc(reader);}
			}
			while(this.tlkha(reader));
		}
		
	}
}
