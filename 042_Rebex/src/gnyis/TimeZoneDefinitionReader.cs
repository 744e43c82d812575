/*
 * Reads a time zone definition into a jzxdi. Id and Name are read as text into jqlju and jytmr. A
 * Periods element is walked through its own subtree reader, and each Period it reads is collected
 * into the rdjsz array. TransitionsGroups is walked the same way into the vactj array, while a
 * single Transitions element is read straight into gmjxw. A TransitionsReader is fetched under the
 * element's own name each time it is needed.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads a time zone definition with its periods and transitions.
    /// </summary>
    internal class TimeZoneDefinitionReader : zfvls<jzxdi>
    {
        /// <summary>
        /// Reassigned from GetInstance("Period") inside the loop before every use.
        /// </summary>
        private TimeZonePeriodReader periodReader;

        /// <summary>
        /// Shared by the TransitionsGroups and Transitions cases, and each case assigns it before
        /// use.
        /// </summary>
        private TransitionsReader transitionsReader;

        public static TimeZoneDefinitionReader GetInstance(string field) {
            var result = ldtsy.mchvn<TimeZoneDefinitionReader>(field);
            if (result == null) {
                result = new TimeZoneDefinitionReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public TimeZoneDefinitionReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, jzxdi result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Periods":
                            // periodsReader is bounded to this Periods element, so the loop over
                            // ugqqb cannot leave it.
                            var periodsReader = reader.ReadSubtree();
                            // A fresh list is built for each Periods element, so a second Periods
                            // element replaces rdjsz rather than adding to it.
                            List<ugzqw> periods = new List<ugzqw>();
                            while (ugqqb(periodsReader)) {
                                if (reader.NodeType == XmlNodeType.Element && periodsReader.LocalName == "Period") {
                                    periodReader = TimeZonePeriodReader.GetInstance("Period");
                                    // Each Period gets its own nested subtree reader, so vynbh
                                    // cannot read past that Period.
                                    periods.Add(periodReader.vynbh(periodsReader.ReadSubtree()));
                                    fpeku(reader, "Period");
                                }
                                dspjo(periodsReader);
                            }
                            // Assigned even when nothing was added, which gives rdjsz a
                            // zero-length array rather than null.
                            result.rdjsz = periods.ToArray();
                            break;
                        case "TransitionsGroups":
                            var groupsReader = reader.ReadSubtree();
                            // As with Periods, a new list means a later TransitionsGroups element
                            // replaces vactj.
                            List<aknph> groups = new List<aknph>();
                            while (ugqqb(groupsReader)) {
                                if (reader.NodeType == XmlNodeType.Element && groupsReader.LocalName == "TransitionsGroup") {
                                    transitionsReader = TransitionsReader.GetInstance("TransitionsGroup");
                                    groups.Add(transitionsReader.vynbh(groupsReader.ReadSubtree()));
                                    fpeku(reader, "TransitionsGroup");
                                }
                                dspjo(groupsReader);
                            }
                            // The groups keep document order, one aknph per TransitionsGroup that
                            // was read.
                            result.vactj = groups.ToArray();
                            break;
                        case "Transitions":
                            transitionsReader = TransitionsReader.GetInstance("Transitions");
                            // Unlike the groups case, this single Transitions element goes
                            // straight to gmjxw without a list.
                            result.gmjxw = transitionsReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "Transitions");
                            break;
                        case "Id":
                            // On an attribute node, ReadContentAsString returns the attribute's
                            // value. Id and Name are stored as text without parsing.
                            result.jqlju = reader.ReadContentAsString();
                            break;
                        case "Name":
                            result.jytmr = reader.ReadContentAsString();
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
