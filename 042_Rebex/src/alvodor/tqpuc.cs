/*
 * Reads an absolute yearly recurrence element into a cfzou item. DayOfMonth becomes an integer in
 * bcjwc, and zwikb.apqjo converts Month into uihei. Everything else goes straight to the shared
 * wfifh reader's liwoz, bypassing celoi, so an Interval element is not read here.
 */
using System;

namespace alvodor
{
    internal class tqpuc : loqhh<cfzou>
    {
		private wfifh baseReader;

		public static tqpuc zdjlq(string name)
        {
            tqpuc instance = nddso.peips<tqpuc>(name);
            if (instance == null) {
                instance = new tqpuc(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public tqpuc(string name) : base(name)
        {
			baseReader = wfifh.uhwfo(null);
		}
        public override void uyzam(System.Xml.XmlReader reader, cfzou item)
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
						case "DayOfMonth": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // The text must be a decimal Int32 or Convert.ToInt32 throws. No
							    // presence flag is set alongside bcjwc.
							    item.bcjwc = Convert.ToInt32(value);
							
                            }

							break;
						}
						case "Month": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    item.uihei = zwikb.apqjo(value);
							
                            }

							break;
						}
                        default:
                        {
							// liwoz takes a toxay, so cfzou must convert implicitly to it. The
							// call advances this same reader through its own loop.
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
