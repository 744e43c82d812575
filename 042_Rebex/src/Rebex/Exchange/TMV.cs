/*
 * Fills an RUT instance. An Items element is parsed through a subtree by an NFV reader into DD,
 * and every other element is forwarded to a ZO reader obtained in the constructor. JMV and WMV use
 * TMV as their base, so their unmatched elements pass through here before reaching ZO. SB returns
 * what FO.B yields for a name, or else builds a new TMV and passes it to FO.N.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class TMV : RO<RUT>
	{
		/// <summary>
		/// Fetched with a null name through ZO.SB. It is given the same RUT instance, so ZO writes
		/// into the object that TMV is filling.
		/// </summary>
		private ZO baseReader;
		private NFV itemsReader;

        public TMV(String item)
            : base(item)
        {
            this.baseReader = ZO.SB(null);
        }

        public static TMV SB(String item)
        {
            TMV result = FO.B<TMV>(item);
            if (result == null)
            {
                result = new TMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// A second Items element in the same pass replaces DD rather than adding to it.
        /// </summary>
        public override void JB(XmlReader reader, RUT instance)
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
                        if ((elementName = reader.LocalName) != null && elementName == "Items")
                        {
                            this.itemsReader = NFV.SB("Items");
                            instance.DD = this.itemsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Items");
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
