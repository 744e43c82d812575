/*
 * Fills an MZJ from XML. PhotoUrl text is copied as is. Each Group child inside Groups is parsed
 * into an HZJ by the pooled VWR reader, and the results are gathered into an array. Every other
 * element or attribute is handed, with the same object, to the UA reader held in _item2. GetReader
 * reuses a pooled instance per name and creates one only when EmbeddedPool has none.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class IWR : PA<MZJ>
    {
        /// <summary>
        /// Set in the constructor with a null name; the default branch depends on it being present.
        /// </summary>
        private UA _item2;
        /// <summary>
        /// Reassigned on each Group match; it holds the last VWR fetched.
        /// </summary>
        private VWR _item3;

        public IWR(string p_name)
            : base(p_name)
        {
            _item2 = UA.GetReader(null);
        }

        /// <summary>
        /// Returns the pooled reader for p_name, constructing and adding one when EmbeddedPool.Get
        /// returns null.
        /// </summary>
        public static IWR GetReader(string p_name)
        {
            IWR t_item = EmbeddedPool.Get<IWR>(p_name);
            if (t_item == null)
            {
                t_item = new IWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        public override void Parse(XmlReader p_reader, MZJ p_obj)
        {
            // Only FastSkip depends on the schema check; the do loop always runs and handles the
            // entry node first.
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        switch (p_reader.LocalName)
                        {
                            case "PhotoUrl":
                                // A self-closing PhotoUrl leaves any earlier value in place, while
                                // an open-and-close pair with no text stores an empty string,
                                // because the reader then sits on the end tag.
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var photoUrl = p_reader.Value;
                                    p_obj.PhotoUrl = photoUrl;
                                }
                                    break;
                            case "Groups":
                                {
                                    var r = p_reader.ReadSubtree();
                                    // A fresh list per Groups element means a repeated Groups
                                    // replaces the earlier array; without Group children it
                                    // becomes an empty array.
                                    var groups = new List<HZJ>();
                                    while (ReadNode(r))
                                    {
                                        if (p_reader.NodeType == XmlNodeType.Element)
                                        {
                                            switch (r.LocalName)
                                            {
                                                case "Group":
                                                    // Only children named Group are collected; any other
                                                    // child is passed over by the FastSkip on the
                                                    // subtree reader.
                                                    _item3 = VWR.GetReader("Group");
                                                    groups.Add(_item3.Parse(r.ReadSubtree()));
                                                    SkipElement(p_reader, "Group");
                                                    break;
                                            }
                                        }
                                        FastSkip(r);
                                    }
                                    p_obj.Groups = groups.ToArray();
                                    break;
                                }
                            default:
                                _item2.Parse(p_reader, p_obj);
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
