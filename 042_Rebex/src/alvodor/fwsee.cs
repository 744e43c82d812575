/*
 * Reads a daily recurrence element into a yfanu item. It has no case of its own: every element and
 * attribute goes to the shared celoi reader's fysct, which takes Interval and forwards the rest to
 * wfifh.
 */
using System;

namespace alvodor
{
    internal class fwsee : loqhh<yfanu>
    {
		private celoi intervalReader;

		public static fwsee mvoef(string name)
        {
            fwsee instance = nddso.peips<fwsee>(name);
            if (instance == null) {
                instance = new fwsee(name);
                nddso.qovip(instance);
            }
            return instance;
        }
        public fwsee(string name) : base(name)
        {
			intervalReader = celoi.lcybw(null);
		}
        public override void uyzam(System.Xml.XmlReader reader, yfanu item)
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
                        default:
                        {
							// Because the switch has only a default, this call runs for every
							// element or attribute the loop visits. yfanu must convert implicitly
							// to jydvo for the call to compile.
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
