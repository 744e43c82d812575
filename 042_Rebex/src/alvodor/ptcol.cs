/*
 * Reads a weekly recurrence element into an frwgq item. DaysOfWeek and FirstDayOfWeek are stored
 * as raw text in xshnw and akbln. Every other element or attribute goes to the shared celoi
 * reader, which reads Interval and passes the rest on to wfifh.
 */
using System;

namespace alvodor
{
    internal class ptcol : loqhh<frwgq>
    {
		private celoi intervalReader;

		public static ptcol kaeaq(string name)
        {
            ptcol instance = nddso.peips<ptcol>(name);
            if (instance == null) {
                instance = new ptcol(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public ptcol(string name) : base(name)
        {
			intervalReader = celoi.lcybw(null);
		}
        public override void uyzam(System.Xml.XmlReader reader, frwgq item)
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
						// The DaysOfWeek text is kept as one string, with no parsing or
						// validation. A self-closing element leaves xshnw unchanged.
						case "DaysOfWeek": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.xshnw = value;
                            }

							break;
						}
						case "FirstDayOfWeek": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.akbln = value;
                            }

							break;
						}
                        default:
                        {
							// fysct takes a jydvo, so frwgq must convert implicitly to that type.
							intervalReader.fysct(reader, item);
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
