/*
 * Reads a relative yearly recurrence element into a qztnm item. DaysOfWeek is kept as raw text in
 * tqnrf, xbiuk.ecoww converts DayOfWeekIndex into vjsxi, and zwikb.apqjo converts Month into
 * bnnhu. As in tqpuc, anything else goes directly to wfifh.liwoz, which moves through nodes
 * without storing them, so no Interval value is read.
 */
using System;

namespace alvodor
{
    internal class xvqhk : loqhh<qztnm>
    {
		private wfifh baseReader;

		public static xvqhk xmens(string name)
        {
            xvqhk instance = nddso.peips<xvqhk>(name);
            if (instance == null) {
                instance = new xvqhk(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public xvqhk(string name) : base(name)
        {
			baseReader = wfifh.uhwfo(null);
		}
        public override void uyzam(System.Xml.XmlReader reader, qztnm item)
        {
            if (qqgqu(reader))
            {
				uzcoh(reader);
			}
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
						case "DaysOfWeek": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.tqnrf = value;
                            }

							break;
						}
						case "DayOfWeekIndex": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The conversion is left to xbiuk.ecoww. Unlike the converted
							    // fields of rcxwz, none of these three fields gets a presence
							    // flag.
							    item.vjsxi = xbiuk.ecoww(value);
							
                            }

							break;
						}
						case "Month": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Month uses the same zwikb.apqjo conversion as tqpuc, so both
							    // yearly readers share one mapping of month text.
							    item.bnnhu = zwikb.apqjo(value);
							
                            }

							break;
						}
                        default:
                        {
							baseReader.liwoz(reader, item);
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
