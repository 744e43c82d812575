/*
 * Reads a recurrence element into a wrnwx item by recognising two groups of children. The six
 * pattern elements (weekly, absolute and relative monthly and yearly, and daily) each fill iupys.
 * The three range elements (end date, no end and numbered) each fill elpqw. For each recognised
 * child the method fetches the matching reader through its static factory under the element's
 * name, passes it a ReadSubtree reader bounded to that child, stores what vccpr returns, then
 * calls uugem with the parent reader and the same name. The switch has no default case, so any
 * other element is ignored.
 */
using System;

namespace alvodor
{
    internal class dunhn : loqhh<wrnwx>
    {
		/// <summary>
		/// None of these fields is set in the constructor. Each is filled by its own case just
		/// before use and afterwards holds the last reader fetched.
		/// </summary>
		private ptcol weeklyReader;
		private bymap absoluteMonthlyReader;
		private tqpuc absoluteYearlyReader;
		private fwsee dailyReader;
		private cgmux relativeMonthlyReader;
		private xvqhk relativeYearlyReader;
		private majsy endDateReader;
		private adsop noEndReader;
		private phltx numberedReader;

		public static dunhn fhcyp(string name)
        {
            dunhn instance = nddso.peips<dunhn>(name);
            if (instance == null) {
                instance = new dunhn(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        /// <summary>
        /// Unlike the other readers here, this constructor builds no helper reader up front.
        /// </summary>
        public dunhn(string name) : base(name)
        {
		}
        public override void uyzam(System.Xml.XmlReader reader, wrnwx item)
        {
            if (qqgqu(reader))
            {
				uzcoh(reader);
			}
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // All six pattern cases write the same field, so if more than one pattern
                    // child appears, the last one read wins; elpqw behaves the same way for the
                    // three range children.
                    switch (reader.LocalName)
                    {
						case "WeeklyRecurrence": {

							weeklyReader = ptcol.kaeaq("WeeklyRecurrence");
                            // Under XmlReader rules the parent reader must not be moved while a
                            // subtree reader is in use, so uugem, which takes the parent reader,
                            // is called only after vccpr has returned.
                            var subtree = reader.ReadSubtree();
                            item.iupys = weeklyReader.vccpr(subtree);
                            uugem(reader, "WeeklyRecurrence");

							break;
						}
						case "AbsoluteMonthlyRecurrence": {

							absoluteMonthlyReader = bymap.rhtmw("AbsoluteMonthlyRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.iupys = absoluteMonthlyReader.vccpr(subtree);
                            uugem(reader, "AbsoluteMonthlyRecurrence");

							break;
						}
						case "AbsoluteYearlyRecurrence": {

							absoluteYearlyReader = tqpuc.zdjlq("AbsoluteYearlyRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.iupys = absoluteYearlyReader.vccpr(subtree);
                            uugem(reader, "AbsoluteYearlyRecurrence");

							break;
						}
						case "DailyRecurrence": {

							dailyReader = fwsee.mvoef("DailyRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.iupys = dailyReader.vccpr(subtree);
                            uugem(reader, "DailyRecurrence");

							break;
						}
						case "RelativeMonthlyRecurrence": {

							relativeMonthlyReader = cgmux.xaotj("RelativeMonthlyRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.iupys = relativeMonthlyReader.vccpr(subtree);
                            uugem(reader, "RelativeMonthlyRecurrence");

							break;
						}
						case "RelativeYearlyRecurrence": {

							relativeYearlyReader = xvqhk.xmens("RelativeYearlyRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.iupys = relativeYearlyReader.vccpr(subtree);
                            uugem(reader, "RelativeYearlyRecurrence");

							break;
						}
						case "EndDateRecurrence": {

							// The range group starts here: these three cases set elpqw, not iupys.
							endDateReader = majsy.jamzi("EndDateRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.elpqw = endDateReader.vccpr(subtree);
                            uugem(reader, "EndDateRecurrence");

							break;
						}
						case "NoEndRecurrence": {

							noEndReader = adsop.piofa("NoEndRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.elpqw = noEndReader.vccpr(subtree);
                            uugem(reader, "NoEndRecurrence");

							break;
						}
						case "NumberedRecurrence": {

							numberedReader = phltx.mrrdm("NumberedRecurrence");
                            var subtree = reader.ReadSubtree();
                            item.elpqw = numberedReader.vccpr(subtree);
                            uugem(reader, "NumberedRecurrence");

							break;
						}
                    }

                }
                if (ibdvv)
                {
					uzcoh(reader);
				}
            }
            while (ovvrv(reader));
        }
    }
}
