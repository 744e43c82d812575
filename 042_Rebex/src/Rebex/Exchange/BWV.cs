/*
 * Fills an EFT by passing every element or attribute node it meets, together with the same target
 * object, to a QWV, so all field parsing happens there and this class adds only the surrounding
 * read loop. The QWV is fetched with a null namespace once, in the constructor, and kept for the
 * life of the instance.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class BWV : RO<EFT>
    {
        private QWV DailyRecurrence;

        public BWV(string @namespace) : 
                base(@namespace)
        {
            this.DailyRecurrence = QWV.SB(null);
        }

        public static BWV SB(string @namespace)
        {
            BWV def = FO.B<BWV>(@namespace);
            if (def == null)
            {
                def = new BWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, EFT e)
        {
            if (LB(reader))
            {
                this.GB(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string localName = reader.LocalName;
                    switch (localName)
                    {
                    // The switch has no named cases, so every name reaches QWV.JB, which runs its
                    // own loop from the current node on the same reader.
                    default:
                        this.DailyRecurrence.JB(reader, e);
                        break;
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
