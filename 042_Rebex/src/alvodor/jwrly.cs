/*
 * Reads an osuvx recurrence from XML by switching on each element's local name. The ten pattern
 * elements, regeneration and recurrence alike, are each parsed by their own parser into txgrn,
 * while NoEndRecurrence, EndDateRecurrence and NumberedRecurrence are parsed into iirfb, so each
 * property ends up with whichever matching element came last. Every branch reads its element
 * through ReadSubtree and then calls uugem with the same name. tdcsz returns the instance
 * nddso.peips finds for a name, or creates one and hands it to nddso.qovip.
 */
using System.Xml;

namespace alvodor
{
    /// <summary>
    /// An element set that generates occurrences of the recurring event based on the regeneration schedule. 
    /// </summary>
	internal class jwrly : loqhh<osuvx>
    {
        /// <summary>
        /// Pattern parsers, one per element name: each is fetched again from its type's factory
        /// whenever its element appears, and its vccpr result is stored in txgrn.
        /// </summary>
        private ekhad monthlyRegenerationParser;
        private masvy weeklyRegenerationParser;
        private xuzog yearlyRegenerationParser;
        private cgmux relativeMonthlyRecurrenceParser;
        private xvqhk relativeYearlyRecurrenceParser;
        private ptcol weeklyRecurrenceParser;
        private bymap absoluteMonthlyRecurrenceParser;
        private tqpuc absoluteYearlyRecurrenceParser;
        private fwsee dailyRecurrenceParser;
        private gsogv dailyRegenerationParser;
        /// <summary>
        /// Range parsers: their vccpr results go into iirfb, so a range and a pattern read from the
        /// same recurrence never overwrite each other.
        /// </summary>
        private adsop noEndRecurrenceParser;
        private majsy endDateRecurrenceParser;
        private phltx numberedRecurrenceParser;

        public static jwrly tdcsz(string p0)
        {
            jwrly checkme = nddso.peips<jwrly>(p0);
            if (checkme == null)
            {
                checkme = new jwrly(p0);
                nddso.qovip(checkme);
            }
            return checkme;
        }

        public jwrly(string p0) : base(p0)
        {
        }

        public override void uyzam(XmlReader p0, osuvx p1)
        {
            // qqgqu and uzcoh run once before the loop; afterwards the body repeats for as long as
            // ovvrv(p0) returns true, and being a do-while it handles the first node even if ovvrv
            // would be false.
            if (qqgqu(p0))
            {
                uzcoh(p0);
            }
            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // go straight to the ibdvv check below.
                if (p0.NodeType == XmlNodeType.Element || p0.NodeType == XmlNodeType.Attribute)
                {
                    // Matching is exact and case-sensitive, with no default case, so an element
                    // with any other name, such as Interval, is passed over without effect.
                    switch (p0.LocalName)
                    {
                        case "MonthlyRegeneration":
                            {
                                monthlyRegenerationParser = ekhad.jbsrd("MonthlyRegeneration");
                                // ReadSubtree hands vccpr a reader bounded to this element and its
                                // descendants, so the nested parser cannot consume the siblings
                                // that follow.
                                p1.txgrn = monthlyRegenerationParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "MonthlyRegeneration");
                                break;
                            }
                        case "WeeklyRegeneration":
                            {
                                weeklyRegenerationParser = masvy.rudnl("WeeklyRegeneration");
                                // This writes the same txgrn as MonthlyRegeneration: with
                                // MonthlyRegeneration followed by WeeklyRegeneration, txgrn holds
                                // only the weekly result.
                                p1.txgrn = weeklyRegenerationParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "WeeklyRegeneration");
                                break;
                            }
                        case "YearlyRegeneration":
                            {
                                yearlyRegenerationParser = xuzog.wukoz("YearlyRegeneration");
                                p1.txgrn = yearlyRegenerationParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "YearlyRegeneration");
                                break;
                            }
                        case "RelativeMonthlyRecurrence":
                            {
                                relativeMonthlyRecurrenceParser = cgmux.xaotj("RelativeMonthlyRecurrence");
                                p1.txgrn = relativeMonthlyRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "RelativeMonthlyRecurrence");
                                break;
                            }
                        case "RelativeYearlyRecurrence":
                            {
                                relativeYearlyRecurrenceParser = xvqhk.xmens("RelativeYearlyRecurrence");
                                p1.txgrn = relativeYearlyRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "RelativeYearlyRecurrence");
                                break;
                            }
                        case "WeeklyRecurrence":
                            {
                                weeklyRecurrenceParser = ptcol.kaeaq("WeeklyRecurrence");
                                p1.txgrn = weeklyRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "WeeklyRecurrence");
                                break;
                            }
                        case "AbsoluteMonthlyRecurrence":
                            {
                                absoluteMonthlyRecurrenceParser = bymap.rhtmw("AbsoluteMonthlyRecurrence");
                                p1.txgrn = absoluteMonthlyRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "AbsoluteMonthlyRecurrence");
                                break;
                            }
                        case "AbsoluteYearlyRecurrence":
                            {
                                absoluteYearlyRecurrenceParser = tqpuc.zdjlq("AbsoluteYearlyRecurrence");
                                p1.txgrn = absoluteYearlyRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "AbsoluteYearlyRecurrence");
                                break;
                            }
                        case "DailyRecurrence":
                            {
                                dailyRecurrenceParser = fwsee.mvoef("DailyRecurrence");
                                p1.txgrn = dailyRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "DailyRecurrence");
                                break;
                            }
                        case "DailyRegeneration":
                            {
                                dailyRegenerationParser = gsogv.fcbfw("DailyRegeneration");
                                p1.txgrn = dailyRegenerationParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "DailyRegeneration");
                                break;
                            }
                        case "NoEndRecurrence":
                            {
                                noEndRecurrenceParser = adsop.piofa("NoEndRecurrence");
                                // From this case on, results go to iirfb, leaving any pattern
                                // already stored in txgrn intact.
                                p1.iirfb = noEndRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "NoEndRecurrence");
                                break;
                            }
                        case "EndDateRecurrence":
                            {
                                endDateRecurrenceParser = majsy.jamzi("EndDateRecurrence");
                                p1.iirfb = endDateRecurrenceParser.vccpr(p0.ReadSubtree());
                                uugem(p0, "EndDateRecurrence");
                                break;
                            }
                        case "NumberedRecurrence":
                            // Same parse-then-uugem sequence as the braced cases above; the lack
                            // of braces changes nothing.
                            numberedRecurrenceParser = phltx.mrrdm("NumberedRecurrence");
                            p1.iirfb = numberedRecurrenceParser.vccpr(p0.ReadSubtree());
                            uugem(p0, "NumberedRecurrence");
                            break;
                    }
                }
                // ibdvv is tested after every node, dispatched or not, and decides whether
                // uzcoh(p0) runs before ovvrv(p0) is checked again.
                if (ibdvv)
                {
                    uzcoh(p0);
                }
            } while (ovvrv(p0));
        }
    }
}
