/*
 * Fills an XUT instance. ConflictResults is parsed by a DMV reader into JD, and every other
 * element goes to a TMV reader. TMV takes Items itself and forwards the rest to ZO, so an XUT is
 * read through three layered readers that all write to the same instance. SB returns FO.B's result
 * for a name, or else builds a JMV and passes it to FO.N.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class JMV : RO<XUT>
	{
		private TMV baseReader;
		private DMV conflictResultsReader;

        public JMV(String item)
            : base(item)
        {
            this.baseReader = TMV.SB(null);
        }

        public static JMV SB(String item)
        {
            JMV result = FO.B<JMV>(item);
            if (result == null)
            {
                result = new JMV(item);
                FO.N(result);
            }
            return result;
        }

        /// <summary>
        /// A ConflictResults element is read here through its own subtree and is not forwarded to
        /// TMV. A second ConflictResults in the same pass replaces JD.
        /// </summary>
        public override void JB(XmlReader reader, XUT instance)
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
                        if ((elementName = reader.LocalName) != null && elementName == "ConflictResults")
                        {
                            this.conflictResultsReader = DMV.SB("ConflictResults");
                            instance.JD = this.conflictResultsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ConflictResults");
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
