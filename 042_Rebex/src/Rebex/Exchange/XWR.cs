/*
 * Fills a PZJ from XML. A single Persona child is parsed by the pooled GM reader and assigned
 * directly, not gathered into a list. All other element or attribute names are passed, with the
 * same object, to the UA reader in _item0. GetReader reuses a pooled instance per name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class XWR : PA<PZJ>
    {
        /// <summary>
        /// _item0 is set in the constructor for the default branch; _item1 is refetched on each
        /// Persona match.
        /// </summary>
        private UA _item0;
        private GM _item1;

        public XWR(string p_name)
            : base(p_name)
        {
            _item0 = UA.GetReader(null);
        }

        public static XWR GetReader(string p_name)
        {
            XWR t_item = EmbeddedPool.Get<XWR>(p_name);
            if (t_item == null)
            {
                t_item = new XWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        public override void Parse(XmlReader p_reader, PZJ p_obj)
        {
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        switch (p_reader.LocalName)
                        {
                            // Each Persona overwrites the property, so when several appear only
                            // the last one is kept.
                            case "Persona":
                                _item1 = GM.GetReader("Persona");
                                p_obj.Persona = _item1.Parse(p_reader.ReadSubtree());
                                SkipElement(p_reader, "Persona");
                                        break;
                            // Unlisted names are delegated to _item0 with the same p_obj.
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
