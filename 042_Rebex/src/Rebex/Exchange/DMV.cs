/*
 * Fills a NUT instance from XML by reading only a non-empty Count child, whose text is converted
 * with Convert.ToInt32 and stored in D; every other child is passed over. SB returns what FO.B
 * gives for a name, or else builds a new DMV and passes it to FO.N.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class DMV : RO<NUT>
	{
        public DMV(String item)
            : base(item)
        {
        }

        public static DMV SB(String item)
        {
            DMV result = FO.B<DMV>(item);
            if (result == null)
            {
                result = new DMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// &lt;Count&gt;7&lt;/Count&gt; sets D to 7, and &lt;Count/&gt; leaves D as it was.
        /// Non-numeric text, or a number outside the Int32 range, makes Convert.ToInt32 throw.
        /// </summary>
        public override void JB(XmlReader reader, NUT instance)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string elementName;
                    if ((elementName = reader.LocalName) != null && elementName == "Count" && !reader.IsEmptyElement)
                    {
                        reader.Read();
                        string value = reader.Value;
                        instance.D = Convert.ToInt32(value);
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
