/*
 * Reads an XML element into an oftcx item. DayOfMonth text becomes an integer on yvdqs. Every
 * other element or attribute goes, with the same reader and item, to the shared celoi reader,
 * which passes on to wfifh whatever it does not handle. The static rhtmw returns the instance
 * nddso.peips finds under a name; when peips gives null, it builds a new one, registers it through
 * qovip and returns it.
 */
using System;

namespace alvodor
{
    internal class bymap : loqhh<oftcx>
    {
		private celoi intervalReader;

		public static bymap rhtmw(string name)
        {
            bymap instance = nddso.peips<bymap>(name);
            if (instance == null) {
                instance = new bymap(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public bymap(string name) : base(name)
        {
			intervalReader = celoi.lcybw(null);
		}
        public override void uyzam(System.Xml.XmlReader reader, oftcx item)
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

                            // A self-closing DayOfMonth has no text node to read, so yvdqs keeps
                            // its prior value.
                            if (!reader.IsEmptyElement)
                            {
								reader.Read();
                                String value = reader.Value;
							    // Convert.ToInt32 throws unless the text is a decimal integer
							    // within Int32 range. No presence flag is set alongside yvdqs.
							    item.yvdqs = Convert.ToInt32(value);
							
                            }

							break;
						}
                        default:
                        {
							// celoi.fysct takes a jydvo, so oftcx must convert implicitly to it.
							// fysct runs its own loop over this same reader, so on return the
							// reader sits wherever that loop stopped.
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
