/*
 * Reads an element into an iqewf. It takes strings from SearchId, SearchQuery,
 * InPlaceHoldIdentity, ManagedByOrganization and Language, and builds a pdumo array from the
 * SearchableMailbox entries under SearchableMailboxes through wzcwe. Instances come from niftf,
 * and bglep uses one for each DiscoverySearchConfiguration. mtkvd compares every element or
 * attribute node it visits against these names in a fixed chain. A node matching none of them is
 * skipped without error. Only the mailbox list goes through a nested serializer, read from its own
 * subtree reader.
 */
using xxeeh;
using System;

namespace xxeeh
{
    class crwlh : qcrqy<iqewf>
    {
        wzcwe mailboxSerializer;
        
        /// <summary>
        /// Returns the instance ishkr.iscur finds for this name. If there is none, it builds one,
        /// registers it with ishkr.tznpd and returns it.
        /// </summary>
        public static crwlh niftf(string elementName)
        {
            crwlh existing = ishkr.iscur<crwlh>(elementName);
            crwlh serializer = (existing == null ? new crwlh(elementName)
            : existing);
            if ((existing == null))
            {
                ishkr.tznpd(serializer);
            }
            return serializer;
        }
        
        public crwlh(string elementName) :
            base(elementName)
        {
        }
        
        public override void mtkvd(System.Xml.XmlReader reader, iqewf target)
        {
            // A true result from gzoxv makes mpjoc run once before the first node is checked.
            if ((gzoxv(reader) == true))
            {
                mpjoc(reader);
            }
            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                    || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // Attribute nodes pass the same name tests as elements, so an attribute named
                    // SearchId would also be read here.
                    if ((reader.LocalName != null))
                    {
                        if ((reader.LocalName == "SearchId"))
                        {
                            if ((reader.IsEmptyElement == false))
                            {
                                // Read moves past the start tag to the content node, and Value
                                // gives its text. A self-closing element is skipped, so the field
                                // keeps its earlier value.
                                reader.Read();
                                string searchId = reader.Value;
                                target.lctkj = searchId;
                            }
                        }
                        else
                        {
                            if ((reader.LocalName == "SearchQuery"))
                            {
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string searchQuery = reader.Value;
                                    target.jxszo = searchQuery;
                                }
                            }
                            else
                            {
                                if ((reader.LocalName == "SearchableMailboxes"))
                                {
                                    // ReadSubtree limits the inner reader to SearchableMailboxes
                                    // and its descendants, so qrwkp cannot walk past the list's
                                    // end tag.
                                    System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                                    System.Collections.Generic.List<pdumo> mailboxes = new System.Collections.Generic.List<pdumo>();
                                    for (
                                    ; (qrwkp(mailboxesReader) == true); 
                                    )
                                    {
                                        if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                        {
                                            // Children with other names inside the list are
                                            // ignored, and mpjoc still runs for them at the end of
                                            // the pass.
                                            if ((mailboxesReader.LocalName == "SearchableMailbox"))
                                            {
                                                // wzcwe.rogxs is called for every entry. Its result
                                                // replaces the mailboxSerializer field each time.
                                                mailboxSerializer = wzcwe.rogxs("SearchableMailbox");
                                                mailboxes.Add(mailboxSerializer.psqsz(mailboxesReader.ReadSubtree()));
                                                jkkwj(reader, "SearchableMailbox");
                                            }
                                        }
                                        mpjoc(mailboxesReader);
                                    }
                                    // An empty list yields a zero-length array. A second
                                    // SearchableMailboxes element would overwrite the first one's
                                    // array.
                                    target.yekzn = mailboxes.ToArray();
                                }
                                else
                                {
                                    if ((reader.LocalName == "InPlaceHoldIdentity"))
                                    {
                                        if ((reader.IsEmptyElement == false))
                                        {
                                            reader.Read();
                                            string holdIdentity = reader.Value;
                                            target.vmgmf = holdIdentity;
                                        }
                                    }
                                    else
                                    {
                                        // ManagedByOrganization is stored as raw text without
                                        // conversion, like every field here except the mailbox
                                        // list.
                                        if ((reader.LocalName == "ManagedByOrganization"))
                                        {
                                            if ((reader.IsEmptyElement == false))
                                            {
                                                reader.Read();
                                                string managedByOrganization = reader.Value;
                                                target.pknoo = managedByOrganization;
                                            }
                                        }
                                        else
                                        {
                                            if ((reader.LocalName == "Language"))
                                            {
                                                if ((reader.IsEmptyElement == false))
                                                {
                                                    reader.Read();
                                                    string language = reader.Value;
                                                    target.vglbe = language;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // While nkzhl is true, mpjoc runs after each node. The outer loop then continues
                // only while tlkha returns true.
                if ((nkzhl == true))
                {
                    mpjoc(reader);
                }
            }
            while ((tlkha(reader) == true));
        }
    }
}
