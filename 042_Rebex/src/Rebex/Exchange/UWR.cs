/*
 * Fills an LZJ from XML by copying the text of Scope and Value elements into the matching string
 * properties; other names are ignored, and nothing is delegated or nested. GetReader shares a
 * pooled instance per name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class UWR : PA<LZJ>
    {
        public UWR(string p_name)
            : base(p_name)
        {
        }

        /// <summary>
        /// Returns the pooled reader for p_name, constructing and adding one when EmbeddedPool.Get
        /// returns null.
        /// </summary>
        public static UWR GetReader(string p_name)
        {
            UWR t_item = EmbeddedPool.Get<UWR>(p_name);
            if (t_item == null)
            {
                t_item = new UWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        public override void Parse(XmlReader p_reader, LZJ p_obj)
        {
            // Only FastSkip depends on this check; the loop always runs.
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        switch (p_reader.LocalName)
                        {
                            case "Scope":
                                // A self-closing element leaves the property as it was; an
                                // open-and-close pair with no text stores an empty string.
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var scope = p_reader.Value;
                                    p_obj.Scope = scope;
                                }
                                    break;
                            // This matches an element whose local name is Value; the reader's
                            // Value property read below is the text node inside it.
                            case "Value":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var value = p_reader.Value;
                                    p_obj.Value = value;
                                }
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
