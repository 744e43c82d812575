/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members, it writes GE as IsJunk and CE as MoveItem, both with ZTE.J as the last ValueWriter.J
 * argument rather than ZTE.D. Then comes an optional m:ItemIds list. Each list entry is sent by
 * its exact runtime type to one of four serializers: MWE, GWE, LWE or CWE.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- VOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a junk email report request to XML.
    /// </summary>
    internal class VOE : UTE<GTW>
    {
        /// <summary>
        /// Created with a null element name; its members precede IsJunk.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Reassigned for each ItemIds entry whose exact type is ILT; it is used only inside JB.
        /// </summary>
        private Rebex.Exchange.MWE itemIdRangeSerializer;
        /// <summary>
        /// Reassigned for each ItemIds entry whose exact type is SLT.
        /// </summary>
        private Rebex.Exchange.GWE recurringMasterItemIdSerializer;
        /// <summary>
        /// Reassigned for each ItemIds entry whose exact type is BLT.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;
        /// <summary>
        /// Reassigned for each ItemIds entry whose exact type is RLT.
        /// </summary>
        private Rebex.Exchange.CWE occurrenceItemIdSerializer;

        public VOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Returns what HO.Q finds for xmlNamespace + "/" + elementName, or a new instance passed
        /// to HO.M when it finds null.
        /// </summary>
        public static Rebex.Exchange.VOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.VOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.VOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.VOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.GTW value)
        {
            // A null ElementName writes no wrapper, so IsJunk, MoveItem and ItemIds go into the
            // writer's current element.
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Write element 'IsJunk'
            Rebex.Exchange.ValueWriter.J(writer, value.GE,
                "IsJunk",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.J);
            // Write element 'MoveItem'
            Rebex.Exchange.ValueWriter.J(writer, value.CE,
                "MoveItem",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                Rebex.Exchange.ZTE.J);
            // Only null is checked: an LE with zero entries still writes an empty m:ItemIds
            // element.
            if (value.LE != null)
            {
                // Write element 'ItemIds'
                writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each entry writes at most one element, chosen by exact runtime type. For
                // example, LE holding an RLT and then an ILT gives OccurrenceItemId followed by
                // RecurringMasterItemIdRanges. Entries of other types, including subclasses of the
                // four, write nothing, and a null entry would throw at GetType.
                foreach (Rebex.Exchange.MLT item in value.LE)
                {
                    #region ' Write RecurringMasterItemIdRanges '
                    // ILT entries are written under the name RecurringMasterItemIdRanges, the
                    // element name passed to MWE.
                    if (item.GetType() == typeof(Rebex.Exchange.ILT))
                    {
                        // Write element 'RecurringMasterItemIdRanges'.
                        this.itemIdRangeSerializer = Rebex.Exchange.MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdRangeSerializer.JB(writer, (Rebex.Exchange.ILT)item);
                    }
                    #endregion
                    #region ' Write RecurringMasterItemId '
                    // Exact type match; an SLT subclass would not take this branch.
                    if (item.GetType() == typeof(Rebex.Exchange.SLT))
                    {
                        // Write element 'RecurringMasterItemId'.
                        this.recurringMasterItemIdSerializer = Rebex.Exchange.GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdSerializer.JB(writer, (Rebex.Exchange.SLT)item);
                    }
                    #endregion
                    #region ' Write ItemId '
                    // BLT entries become ItemId elements in the types namespace.
                    if (item.GetType() == typeof(Rebex.Exchange.BLT))
                    {
                        // Write element 'ItemId'.
                        this.itemIdSerializer = Rebex.Exchange.LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdSerializer.JB(writer, (Rebex.Exchange.BLT)item);
                    }
                    #endregion
                    #region ' Write OccurrenceItemId '
                    // RLT entries become OccurrenceItemId elements through CWE.
                    if (item.GetType() == typeof(Rebex.Exchange.RLT))
                    {
                        // Write element 'OccurrenceItemId'.
                        this.occurrenceItemIdSerializer = Rebex.Exchange.CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.occurrenceItemIdSerializer.JB(writer, (Rebex.Exchange.RLT)item);
                    }
                    #endregion
                }
                // Closes m:ItemIds before the wrapper, so the list stays nested inside it.
                writer.WriteEndElement();
            }
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
