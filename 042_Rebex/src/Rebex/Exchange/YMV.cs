/*
 * Fills an IUT instance. RootFolder is parsed by an LMV reader over its subtree into FW, and every
 * other element is forwarded to a ZO reader held since construction, which writes into the same
 * IUT. SB returns FO.B's result for the name, or else builds a YMV and passes it to FO.N.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class YMV : RO<IUT>
	{
		private ZO baseReader;
		private LMV rootFolderReader;

        public YMV(String item)
            : base(item)
        {
            this.baseReader = ZO.SB(null);
        }

        public static YMV SB(String item)
        {
            YMV result = FO.B<YMV>(item);
            if (result == null)
            {
                result = new YMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// Each element or attribute reached goes either to the LMV branch or to ZO. A second
        /// RootFolder in the same pass replaces FW.
        /// </summary>
        public override void JB(XmlReader reader, IUT instance)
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
                        if ((elementName = reader.LocalName) != null && elementName == "RootFolder")
                        {
                            this.rootFolderReader = LMV.SB("RootFolder");
                            instance.FW = this.rootFolderReader.JB(reader.ReadSubtree());
                            this.QB(reader, "RootFolder");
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
