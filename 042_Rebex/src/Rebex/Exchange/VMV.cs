/*
 * Fills a BUT instance. RootItemId is read by a JKV reader over its subtree into TD, and every
 * other element goes to the ZO reader fetched in the constructor, so one BUT is filled by both. SB
 * returns FO.B's result for the name, or else constructs a VMV and passes it to FO.N.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class VMV : RO<BUT>
	{
		private ZO baseReader;
		private JKV rootItemIdReader;

        public VMV(String item)
            : base(item)
        {
            this.baseReader = ZO.SB(null);
        }

        public static VMV SB(String item)
        {
            VMV result = FO.B<VMV>(item);
            if (result == null)
            {
                result = new VMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// Every element or attribute the loop reaches takes one of the two branches. A second
        /// RootItemId in the same pass replaces TD.
        /// </summary>
        public override void JB(XmlReader reader, BUT instance)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    {
                        string elementName;
                        if ((elementName = reader.LocalName) != null && elementName == "RootItemId")
                        {
                            this.rootItemIdReader = JKV.SB("RootItemId");
                            instance.TD = this.rootItemIdReader.JB(reader.ReadSubtree());
                            this.QB(reader, "RootItemId");
                        }
                        else
                        {
                            this.baseReader.JB(reader, instance);
                        }
                    }
                }
                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));
        }
	}
}
