/*
 * Fills a BZJ from XML. Three integer fields are read from element text, and each sets its
 * Specified flag once parsed. A People list is built from Persona children, each parsed into an
 * LXK by the pooled GM reader. Everything else is delegated, with the same object, to the UA
 * reader in _item0. GetReader shares one instance per name through EmbeddedPool.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class QWR : PA<BZJ>
    {
        /// <summary>
        /// _item0 is fixed in the constructor for the default branch; _item1 is refetched on each
        /// Persona and keeps only the last one.
        /// </summary>
        private UA _item0;
        private GM _item1;

        public QWR(string p_name)
            : base(p_name)
        {
            _item0 = UA.GetReader(null);
        }

        /// <summary>
        /// Returns the pooled reader for p_name, or builds and registers one when EmbeddedPool.Get
        /// yields null.
        /// </summary>
        public static QWR GetReader(string p_name)
        {
            QWR t_item = EmbeddedPool.Get<QWR>(p_name);
            if (t_item == null)
            {
                t_item = new QWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        public override void Parse(XmlReader p_reader, BZJ p_obj)
        {
            // The if controls only FastSkip; the do loop below runs regardless, starting with the
            // current node.
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        switch (p_reader.LocalName)
                        {
                            // A self-closing element leaves the value and flag unchanged.
                            // Otherwise the text goes through Convert.ToInt32: "0" gives 0 with
                            // the flag true, which separates an explicit zero from an absent
                            // element. Empty text throws FormatException, and values beyond Int32
                            // throw OverflowException.
                            case "TotalNumberOfPeopleInView":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var totalNumberOfPeopleInView = p_reader.Value;
                                    p_obj.TotalNumberOfPeopleInView = Convert.ToInt32(totalNumberOfPeopleInView);
                                    p_obj.TotalNumberOfPeopleInViewSpecified = true;
                                }
                                    break;
                            // Same empty-element and conversion rules as
                            // TotalNumberOfPeopleInView.
                            case "FirstMatchingRowIndex":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var firstMatchingRowIndex = p_reader.Value;
                                    p_obj.FirstMatchingRowIndex = Convert.ToInt32(firstMatchingRowIndex);
                                    p_obj.FirstMatchingRowIndexSpecified = true;
                                }
                                    break;
                            // Same rules again; the flag is set only after a successful parse.
                            case "FirstLoadedRowIndex":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var firstLoadedRowIndex = p_reader.Value;
                                    p_obj.FirstLoadedRowIndex = Convert.ToInt32(firstLoadedRowIndex);
                                    p_obj.FirstLoadedRowIndexSpecified = true;
                                }
                                    break;
                            case "People":
                                {
                                    // The subtree reader confines the inner loop to the People
                                    // element so sibling elements are not consumed as personas.
                                    var r = p_reader.ReadSubtree();
                                    // New list per People element: a repeated People replaces the
                                    // earlier array, and no Persona children gives an empty array.
                                    var personas = new List<LXK>();
                                    while (ReadNode(r))
                                    {
                                        if (p_reader.NodeType == XmlNodeType.Element)
                                        {
                                            switch (r.LocalName)
                                            {
                                                case "Persona":
                                                    _item1 = GM.GetReader("Persona");
                                                    personas.Add(_item1.Parse(r.ReadSubtree()));
                                                    SkipElement(p_reader, "Persona");
                                                    break;
                                            }
                                        }
                                        // After each inner node the subtree reader is moved on, so
                                        // non-Persona children are stepped past without being
                                        // stored.
                                        FastSkip(r);
                                    }
                                    p_obj.People = personas.ToArray();
                                    break;
                                }
                            // Names not listed go to _item0 with the same p_obj, so it can fill
                            // further fields of the object.
                            default:
                                _item0.Parse(p_reader, p_obj);
                                break;
                        }
                    }
                    if (SchemaMatched)
                        FastSkip(p_reader);
                }
                while (ReadNext(p_reader));
        }

    }
}
