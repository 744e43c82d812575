/*
 * Reads the Interval element used by the bymap, fwsee and ptcol readers into the fctcr integer of
 * a jydvo item, and passes anything else to the shared wfifh reader's liwoz. It derives from hzbur
 * rather than loqhh. fysct is a plain method, not an override, so callers invoke it directly with
 * their own reader and item.
 */
using System;

namespace alvodor
{
    internal class celoi : hzbur
    {
		private wfifh baseReader;

		public static celoi lcybw(string name)
        {
            celoi instance = nddso.peips<celoi>(name);
            if (instance == null) {
                instance = new celoi(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public celoi(string name) : base(name)
        {
			baseReader = wfifh.uhwfo(null);
		}
        public void fysct(System.Xml.XmlReader reader, jydvo item)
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
						case "Interval": {

                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Convert.ToInt32 throws unless the text is a decimal Int32.
							    // Unlike most converted fields elsewhere, fctcr gets no companion
							    // presence flag.
							    item.fctcr = Convert.ToInt32(value);
							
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
