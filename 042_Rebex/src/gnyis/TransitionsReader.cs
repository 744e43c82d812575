/*
 * Reads a group of time zone transitions into an aknph. Each of the four transition element kinds
 * is read through its own reader, fetched under the element's name. The results go into one
 * List<cmuxu> in document order, and an Id value goes to dcvgo. The list starts from any
 * transitions already on the result, and the array is written back to arfda only after the loop
 * ends.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a group of time zone transitions.
    /// </summary>
    internal class TransitionsReader : zfvls<aknph>
    {
        /// <summary>
        /// These four fields each hold the reader last fetched for their case, and each is
        /// reassigned before every use.
        /// </summary>
        private AbsoluteDateTransitionReader absoluteDateTransitionReader;

        private RecurringDayTransitionReader recurringDayTransitionReader;

        private RecurringDateTransitionReader recurringDateTransitionReader;

        private TransitionReader transitionReader;

        public static TransitionsReader GetInstance(string field) {
            var result = ldtsy.mchvn<TransitionsReader>(field);
            if (result == null) {
                result = new TransitionsReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TransitionsReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, aknph result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            // Copying arfda first makes this read append. With two transitions already on the
            // result and three transition elements in the XML, arfda ends with five, the old two
            // first.
            var transitions = result.arfda == null ? new List<cmuxu>() : new List<cmuxu>(result.arfda);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "AbsoluteDateTransition":
                            absoluteDateTransitionReader = AbsoluteDateTransitionReader.GetInstance("AbsoluteDateTransition");
                            // ReadSubtree bounds vynbh to this one element, so it cannot consume a
                            // sibling transition.
                            transitions.Add(absoluteDateTransitionReader.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "AbsoluteDateTransition");
                            break;
                        case "RecurringDayTransition":
                            recurringDayTransitionReader = RecurringDayTransitionReader.GetInstance("RecurringDayTransition");
                            transitions.Add(recurringDayTransitionReader.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "RecurringDayTransition");
                            break;
                        case "RecurringDateTransition":
                            recurringDateTransitionReader = RecurringDateTransitionReader.GetInstance("RecurringDateTransition");
                            transitions.Add(recurringDateTransitionReader.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "RecurringDateTransition");
                            break;
                        case "Transition":
                            // Plain Transition elements are read by TransitionReader, which
                            // handles only the To child.
                            transitionReader = TransitionReader.GetInstance("Transition");
                            transitions.Add(transitionReader.vynbh(reader.ReadSubtree()));
                            fpeku(reader, "Transition");
                            break;
                        case "Id":
                            // Stored as text straight from ReadContentAsString, which yields the
                            // attribute's value when Id is an attribute.
                            result.dcvgo = reader.ReadContentAsString();
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
            // Written only after the loop ends, so if a nested read throws, arfda keeps its
            // previous array.
            result.arfda = transitions.ToArray();
        }	// function

    }	// class
}    // namespace
