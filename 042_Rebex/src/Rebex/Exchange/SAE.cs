/*
 * Writes an object as XML inside an optional wrapper element. After the shared UZE serializer's
 * members come up to three lists, each skipped when null: UV as m:ContactIds, ZV as m:GroupIds,
 * and AV as m:ExtendedProperties. Entries of the two identifier lists are sent by exact runtime
 * type to one of four serializers, GWE, MWE, LWE or CWE, and extended properties go through UDE.
 * The per-type serializer fields are reassigned whenever an entry of their type is met.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- SAE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a request with contact IDs, group IDs and extended properties to XML.
    /// </summary>
    internal class SAE : UTE<AEW>
    {
        /// <summary>
        /// Created with a null element name; its members are written before m:ContactIds.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Reassigned for each identifier entry whose exact type is SLT; it is used only inside JB.
        /// </summary>
        private Rebex.Exchange.GWE recurringMasterItemIdSerializer;
        /// <summary>
        /// Reassigned for each identifier entry whose exact type is ILT, in either list.
        /// </summary>
        private Rebex.Exchange.MWE itemIdRangeSerializer;
        /// <summary>
        /// Reassigned for each identifier entry whose exact type is BLT.
        /// </summary>
        private Rebex.Exchange.LWE itemIdSerializer;
        /// <summary>
        /// Reassigned for each identifier entry whose exact type is RLT.
        /// </summary>
        private Rebex.Exchange.CWE occurrenceItemIdSerializer;
        /// <summary>
        /// Reassigned for each AV entry; it is used only inside JB.
        /// </summary>
        private Rebex.Exchange.UDE extendedPropertySerializer;

        public SAE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; a null HO.Q result leads to a new instance,
        /// which is passed to HO.M.
        /// </summary>
        public static Rebex.Exchange.SAE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.SAE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.SAE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.SAE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;

        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.AEW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // Only null is checked: an empty UV writes an empty m:ContactIds element.
            if (value.UV != null)
            {
                // Write element 'ContactIds'
                writer.WriteStartElement("m", "ContactIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each entry writes at most one element, picked by its exact runtime type. For
                // example, UV holding a BLT and then an SLT gives ItemId followed by
                // RecurringMasterItemId. An entry of any other type, including MLT itself or a
                // further subclass, writes nothing, and a null entry would throw at GetType.
                foreach (Rebex.Exchange.MLT item in value.UV)
                {
                    #region ' Write RecurringMasterItemId '
                    // Exact type comparison, so subclasses of SLT do not match this branch.
                    if (item.GetType() == typeof(Rebex.Exchange.SLT))
                    {
                        // Write element 'RecurringMasterItemId'.
                        this.recurringMasterItemIdSerializer = Rebex.Exchange.GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdSerializer.JB(writer, (Rebex.Exchange.SLT)item);
                    }
                    #endregion
                    #region ' Write RecurringMasterItemIdRanges '
                    // ILT entries go out under the element name RecurringMasterItemIdRanges, the
                    // name passed to MWE here.
                    if (item.GetType() == typeof(Rebex.Exchange.ILT))
                    {
                        // Write element 'RecurringMasterItemIdRanges'.
                        this.itemIdRangeSerializer = Rebex.Exchange.MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdRangeSerializer.JB(writer, (Rebex.Exchange.ILT)item);
                    }
                    #endregion
                    #region ' Write ItemId '
                    // BLT entries are written as ItemId elements in the types namespace.
                    if (item.GetType() == typeof(Rebex.Exchange.BLT))
                    {
                        // Write element 'ItemId'.
                        this.itemIdSerializer = Rebex.Exchange.LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdSerializer.JB(writer, (Rebex.Exchange.BLT)item);
                    }
                    #endregion
                    #region ' Write OccurrenceItemId '
                    // RLT entries are written as OccurrenceItemId elements through CWE.
                    if (item.GetType() == typeof(Rebex.Exchange.RLT))
                    {
                        // Write element 'OccurrenceItemId'.
                        this.occurrenceItemIdSerializer = Rebex.Exchange.CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.occurrenceItemIdSerializer.JB(writer, (Rebex.Exchange.RLT)item);
                    }
                    #endregion
                }
                // Closes m:ContactIds before m:GroupIds is opened, so the two lists are siblings.
                writer.WriteEndElement();
            }
            // A null ZV omits m:GroupIds, while an empty ZV writes it empty.
            if (value.ZV != null)
            {
                // Write element 'GroupIds'
                writer.WriteStartElement("m", "GroupIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Tests the four types in a different order than the ContactIds loop. Because an
                // object has exactly one runtime type, at most one branch matches, and the output
                // is the same as with the earlier order.
                foreach (Rebex.Exchange.MLT item in value.ZV)
                {
                    #region ' Write RecurringMasterItemIdRanges '
                    // ILT entries become RecurringMasterItemIdRanges elements.
                    if (item.GetType() == typeof(Rebex.Exchange.ILT))
                    {
                        // Write element 'RecurringMasterItemIdRanges'.
                        this.itemIdRangeSerializer = Rebex.Exchange.MWE.YB("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdRangeSerializer.JB(writer, (Rebex.Exchange.ILT)item);
                    }
                    #endregion
                    #region ' Write OccurrenceItemId '
                    if (item.GetType() == typeof(Rebex.Exchange.RLT))
                    {
                        // Write element 'OccurrenceItemId'.
                        this.occurrenceItemIdSerializer = Rebex.Exchange.CWE.YB("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.occurrenceItemIdSerializer.JB(writer, (Rebex.Exchange.RLT)item);
                    }
                    #endregion
                    #region ' Write RecurringMasterItemId '
                    if (item.GetType() == typeof(Rebex.Exchange.SLT))
                    {
                        // Write element 'RecurringMasterItemId'.
                        this.recurringMasterItemIdSerializer = Rebex.Exchange.GWE.YB("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.recurringMasterItemIdSerializer.JB(writer, (Rebex.Exchange.SLT)item);
                    }
                    #endregion
                    #region ' Write ItemId '
                    if (item.GetType() == typeof(Rebex.Exchange.BLT))
                    {
                        // Write element 'ItemId'.
                        this.itemIdSerializer = Rebex.Exchange.LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemIdSerializer.JB(writer, (Rebex.Exchange.BLT)item);
                    }
                    #endregion
                }
                writer.WriteEndElement();
            }
            // Written after both identifier lists; a null AV skips m:ExtendedProperties, an empty
            // one writes it empty.
            if (value.AV != null)
            {
                // Write element 'ExtendedProperties'
                writer.WriteStartElement("m", "ExtendedProperties", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // One ExtendedProperty element per entry, in the enumeration order of AV.
                foreach (Rebex.Exchange.TCT item in value.AV)
                {
                    // Write element 'ExtendedProperty'.
                    this.extendedPropertySerializer = Rebex.Exchange.UDE.YB("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.extendedPropertySerializer.JB(writer, item);
                }
                writer.WriteEndElement();
            }
            // Closes the wrapper only when the opening check wrote one, after all three lists.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
