/*
 * Acts as a step in the recurrence chain that fills a target supplied by its caller. Unlike the
 * RO-based parsers it derives from MO, and its JB is not an override and takes the target as an
 * AHT. It matches no names and forwards every element or attribute, with the same reader and
 * target, to a WWV fetched once in the constructor with a null namespace. BWV, FWV, HWV and MWV
 * reach WWV through it.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    internal class QWV : MO
    {
        private WWV DailyRecurrence;

        public QWV(string @namespace) : 
                base(@namespace)
        {
            this.DailyRecurrence = WWV.SB(null);
        }

        public static QWV SB(string @namespace)
        {
            QWV def = FO.B<QWV>(@namespace);
            if (def == null)
            {
                def = new QWV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public void JB(XmlReader reader, AHT e)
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
                    switch (reader.LocalName)
                    {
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
