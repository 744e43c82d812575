/*
 * Reads one occurrence of a calendar item into a qlmvr. An ItemId child is read as a subtree by a
 * pdglg from pdglg.gkopz into hnhmm. The Start, End and OriginalStart texts become DateTime values
 * in lzwdk, elsmm and foeoy. Names outside these four cases are passed over, since the switch has
 * no default.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
namespace gnyis
{
    /// <summary>
    /// Reads an occurrence of a calendaring item.
    /// </summary>
    internal class OccurrenceInfoReader : zfvls<qlmvr>
    {
        /// <summary>
        /// Assigned right before its only use in the ItemId case, so no earlier value is ever read.
        /// </summary>
        private pdglg itemIdReader;

        public static OccurrenceInfoReader GetInstance(string field) {
            var result = ldtsy.mchvn<OccurrenceInfoReader>(field);
            if (result == null) {
                result = new OccurrenceInfoReader(field);
                ldtsy.pqxye(result);
            }
            return result;
        }

        public OccurrenceInfoReader(string field) : base(field) {
        }

        public override void sblzi(XmlReader reader, qlmvr result){
            if (qlyhz(reader)) {
                dspjo(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ItemId":
                            itemIdReader = pdglg.gkopz("ItemId");
                            // The subtree reader stops at the end of ItemId, so vynbh cannot
                            // consume the Start or End siblings.
                            result.hnhmm = itemIdReader.vynbh(reader.ReadSubtree());
                            fpeku(reader, "ItemId");
                            break;
                        case "Start":
                            // An empty <Start/> leaves lzwdk unchanged. End and OriginalStart
                            // below follow the same rule.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string start = reader.Value;
                            // Convert.ToDateTime parses with the current culture, unlike the
                            // XmlConvert calls in the range readers. Text ending in Z or carrying
                            // an offset comes back converted to local time with Kind Local, and
                            // unparsable text throws FormatException.
                            result.lzwdk = System.Convert.ToDateTime(start);
                            break;
                        case "End":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string end = reader.Value;
                            result.elsmm = System.Convert.ToDateTime(end);
                            break;
                        case "OriginalStart":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string originalStart = reader.Value;
                            result.foeoy = System.Convert.ToDateTime(originalStart);
                            break;
                        
                    }    // switch

                }    // if

                if (rvymr) dspjo(reader);
            } while (kqgdt(reader));
        }	// function

    }	// class
}    // namespace
