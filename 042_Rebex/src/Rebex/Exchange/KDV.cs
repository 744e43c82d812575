/*
 * Builds the transition list of an FFT. Four element names, "AbsoluteDateTransition",
 * "RecurringDayTransition", "RecurringDateTransition" and "Transition", are each read from their
 * own subtree by EDV, DDV, JDV or VDV and appended in document order to one list of MFT; "Id" is
 * copied as a string. The list starts from whatever e.D already holds and is written back only
 * after the loop ends, so a second call on the same FFT appends rather than replaces. Each child
 * parser is fetched by SB, with its element name as namespace, when that element is met.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using Rebex.Exchange;

    internal class KDV : RO<FFT>
    {
        /// <summary>
        /// Each of the four parser fields is reassigned from SB whenever its element appears, and
        /// is read only in the case that set it.
        /// </summary>
        private EDV AbsoluteDateTransition;

        private DDV RecurringDayTransition;

        private JDV RecurringDayOfMonthTransition;

        private VDV Transition;

        public KDV(string @namespace) : 
                base(@namespace)
        {
        }

        public static KDV SB(string @namespace)
        {
            KDV def = FO.B<KDV>(@namespace);
            if (def == null)
            {
                def = new KDV(@namespace);
                FO.N(def);
            }

            return def;
        }

        public override void JB(XmlReader reader, FFT e)
        {
            if (LB(reader))
            {
                this.GB(reader);
            }

            // Copying e.D first keeps earlier transitions: if e.D holds two items and this element
            // adds one, e.D ends with three, the old ones first.
            List<MFT> transitions = e.D == null
                              ? new List<MFT>()
                              : new List<MFT>(e.D);
            do
            {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                    case "AbsoluteDateTransition":
                        this.AbsoluteDateTransition
                          = EDV.SB(
                                   "AbsoluteDateTransition");
                        // The subtree reader limits the child parser to this element. Its result
                        // is added whatever its concrete kind, so the list mixes all four kinds.
                        transitions.Add(
                                    this.AbsoluteDateTransition.JB(
                                                                   reader.ReadSubtree()));
                        this.QB(
                                reader,
                                "AbsoluteDateTransition");
                        break;
                    case "RecurringDayTransition":
                        this.RecurringDayTransition
                          = DDV.SB(
                                   "RecurringDayTransition");
                        transitions.Add(
                                    this.RecurringDayTransition.JB(
                                                                   reader.ReadSubtree()));
                        this.QB(
                                reader,
                                "RecurringDayTransition");
                        break;
                    case "RecurringDateTransition":
                        this.RecurringDayOfMonthTransition
                          = JDV.SB(
                                   "RecurringDateTransition");
                        // JDV adds a Day number on top of what WDV reads, so this kind carries a
                        // day of the month alongside TimeOffset and Month.
                        transitions.Add(
                                    this.RecurringDayOfMonthTransition.JB(
                                                                          reader.ReadSubtree()));
                        this.QB(
                                reader,
                                "RecurringDateTransition");
                        break;
                    case "Transition":
                        this.Transition
                          = VDV.SB(
                                   "Transition");
                        transitions.Add(
                                    this.Transition.JB(
                                                       reader.ReadSubtree()));
                        this.QB(
                                reader,
                                "Transition");
                        break;
                    // When the reader is on an attribute node, ReadContentAsString returns that
                    // attribute's value.
                    case "Id":
                        {
                            e.J
                                = reader.ReadContentAsString();
                        }

                        break;
                    default:
                        break;
                    }
                }

                if (this.YB)
                {
                    this.GB(reader);
                }
            }
            while (this.FB(reader));

            // Written once, after the loop, so if parsing throws partway, e.D keeps its previous
            // array and none of the new items.
            e.D
              = transitions.ToArray();
        }
    }
}
