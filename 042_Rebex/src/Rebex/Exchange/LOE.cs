/*
 * Writes an object as XML in a fixed order. First come the shared UZE members and an optional
 * ItemShape written by HZE. Next is an optional m:FoldersToIgnore list, whose entries are sent by
 * exact runtime type to DistinguishedFolderId or FolderId writers. Then come MaxItemsToReturn,
 * SortOrder and MailboxScope, each gated by its own bool field, and finally an optional
 * m:Conversations list. All of this sits in an optional wrapper named by ElementName, and the
 * order of the blocks in JB is the order of the elements in the output.
 */
using System.Xml;
using Rebex;
using Rebex.Net;

/* ---------------- LOE.cs ---------------- */
namespace Rebex.Exchange
{
    /// <summary>
    /// Writes a get conversation items request to XML.
    /// </summary>
    internal class LOE : UTE<STW>
    {
        /// <summary>
        /// Created with a null element name; its members are written first, before ItemShape.
        /// </summary>
        private Rebex.Exchange.UZE baseSerializer;
        /// <summary>
        /// Set to the HZE serializer fetched when XE is not null; it is not read outside JB.
        /// </summary>
        private Rebex.Exchange.HZE itemShapeSerializer;
        /// <summary>
        /// Reassigned per FoldersToIgnore entry whose exact type is RCT; it is not read outside JB.
        /// </summary>
        private Rebex.Exchange.CJE distinguishedFolderIdSerializer;
        /// <summary>
        /// Reassigned per FoldersToIgnore entry whose exact type is BCT; it is not read outside JB.
        /// </summary>
        private Rebex.Exchange.LJE folderIdSerializer;
        /// <summary>
        /// Reassigned to the UIE serializer for each Conversations entry.
        /// </summary>
        private Rebex.Exchange.UIE conversationSerializer;

        public LOE(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            this.baseSerializer = Rebex.Exchange.UZE.YB(null, xmlNamespace);

        }

        /// <summary>
        /// Key is xmlNamespace + "/" + elementName; a null HO.Q result leads to a new instance that
        /// is passed to HO.M.
        /// </summary>
        public static Rebex.Exchange.LOE YB(string elementName, string xmlNamespace)
        {
            Rebex.Exchange.LOE serializer;
            serializer = Rebex.Exchange.HO.Q<Rebex.Exchange.LOE>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new Rebex.Exchange.LOE(elementName, xmlNamespace);
                Rebex.Exchange.HO.M(serializer);
            }
            return serializer;
        }


        #region ' Serialize '
        public override void JB(System.Xml.XmlWriter writer, Rebex.Exchange.STW value)
        {
            if (this.ElementName != null)
            {
                writer.WriteStartElement(Rebex.Exchange.OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }


            // Serialize the inherited members.
            this.baseSerializer.JB(writer, value);
            // A null XE writes no ItemShape element at all.
            if (value.XE != null)
            {
                // HZE is asked for an element named ItemShape, so that is the name the shape is
                // written under.
                this.itemShapeSerializer = Rebex.Exchange.HZE.YB("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.itemShapeSerializer.JB(writer, value.XE);
            }
            // Only null is checked: an empty IE still writes an empty m:FoldersToIgnore element.
            if (value.IE != null)
            {
                // Write element 'FoldersToIgnore'
                writer.WriteStartElement("m", "FoldersToIgnore", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // Each entry writes at most one element. An entry whose exact type is neither RCT
                // nor BCT, including a subclass of either, writes nothing, and a null entry would
                // throw at GetType.
                foreach (Rebex.Exchange.MCT item in value.IE)
                {
                    #region ' Write DistinguishedFolderId '
                    // Exact type comparison rather than an is-check, so a type derived from RCT
                    // does not match here.
                    if (item.GetType() == typeof(Rebex.Exchange.RCT))
                    {
                        // Write element 'DistinguishedFolderId'.
                        this.distinguishedFolderIdSerializer = Rebex.Exchange.CJE.YB("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.distinguishedFolderIdSerializer.JB(writer, (Rebex.Exchange.RCT)item);
                    }
                    #endregion
                    #region ' Write FolderId '
                    // Checked after the RCT branch; since an object has only one runtime type, the
                    // two branches can never both run for the same entry.
                    if (item.GetType() == typeof(Rebex.Exchange.BCT))
                    {
                        // Write element 'FolderId'.
                        this.folderIdSerializer = Rebex.Exchange.LJE.YB("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.folderIdSerializer.JB(writer, (Rebex.Exchange.BCT)item);
                    }
                    #endregion
                }
                // Closes m:FoldersToIgnore before the flag-gated values, so they become siblings
                // of the list rather than children.
                writer.WriteEndElement();
            }
            // UE is written only when ZE is true; a false ZE omits MaxItemsToReturn whatever UE
            // holds.
            if (value.ZE)
            {
                // Write element 'MaxItemsToReturn'
                Rebex.Exchange.ValueWriter.J(writer, value.UE,
                    "MaxItemsToReturn",
                    "http://schemas.microsoft.com/exchange/services/2006/messages",
                    Rebex.Exchange.ZTE.D);
            }
            // SortOrder comes from AE and is written only when OE is true.
            if (value.OE)
            {
                // Write element 'SortOrder'
                Rebex.Exchange.ValueWriter.J(writer, value.AE,
                    "SortOrder",
                    "http://schemas.microsoft.com/exchange/services/2006/messages",
                    Rebex.Exchange.ZTE.D);
            }
            // MailboxScope comes from KT and is written only when VT is true.
            if (value.VT)
            {
                // Write element 'MailboxScope'
                Rebex.Exchange.ValueWriter.J(writer, value.KT,
                    "MailboxScope",
                    "http://schemas.microsoft.com/exchange/services/2006/messages",
                    Rebex.Exchange.ZTE.D);
            }
            // Same rule as FoldersToIgnore: a null ET omits the element, while an empty list
            // writes an empty m:Conversations.
            if (value.ET != null)
            {
                // Write element 'Conversations'
                writer.WriteStartElement("m", "Conversations", "http://schemas.microsoft.com/exchange/services/2006/messages");
                // One Conversation element per entry, in the enumeration order of ET, each in the
                // types namespace.
                foreach (Rebex.Exchange.WKW item in value.ET)
                {
                    // Write element 'Conversation'.
                    this.conversationSerializer = Rebex.Exchange.UIE.YB("Conversation", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.conversationSerializer.JB(writer, item);
                }
                // Closes m:Conversations before the outer wrapper.
                writer.WriteEndElement();
            }
            // Tests the same ElementName as the opening check, so the wrapper is closed only when
            // it was opened.
            if (this.ElementName != null)
            {
                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
