/*
 * Fills an lzmyp from a details-result element holding two lists. Each NonIndexableItemDetail
 * under Items is parsed by kcuuv into an nnqes, and each FailedMailbox under FailedMailboxes is
 * parsed by aspfg into a ztcte. ksswt calls this reader for its NonIndexableItemDetailsResult
 * element. Both lists are built the same way, from a subtree reader over the container element,
 * and are stored as arrays once the container has been walked.
 */
namespace rtuin
{
    using System.Xml;
    using System.Collections.Generic;

    internal class vktty : dlzjm<lzmyp>
    {
        /// <summary>
        /// Both reader fields start null and are replaced on every matching entry with the instance
        /// the factory returns for that element name.
        /// </summary>
        private kcuuv itemDetailReader;
        
        private aspfg failedMailboxReader;

        public static vktty bstog(string element)
        {
            vktty result = tjugs.dcvcu<vktty>(element);
            var useCache = result != null;
            if (!useCache)
            {
                result = new vktty(element);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public vktty(string elementName) 
                : base (elementName)
        {
        }
        
        public override void pnnag(XmlReader reader, lzmyp value)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }
            while (true)
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch(reader.LocalName)
                    {
                        // Entries are added in document order. Children of Items with any other
                        // name are not collected, and an Items element with no matching children
                        // still sets qkwkh to a zero-length array.
                        case "Items":
                            var itemsReader = reader.ReadSubtree();
                            var itemsList = new List<nnqes>();
                            while (rzhry(itemsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (itemsReader.LocalName)
                                    {
                                       case "NonIndexableItemDetail":
                                          itemDetailReader = kcuuv.rklmt("NonIndexableItemDetail");
                                          itemsList.Add(itemDetailReader.wfwje(itemsReader.ReadSubtree()));
                                          bhzob(reader, "NonIndexableItemDetail");
                                          break;
                                    }
                                }
                                // kauyc is called on the subtree reader after every child, whether
                                // or not it matched, and rzhry on that same reader decides whether
                                // the walk goes on.
                                kauyc(itemsReader);
                            }
                            value.qkwkh = itemsList.ToArray();
                            break;
                        // Same pattern as Items: if FailedMailboxes is absent from the input,
                        // unaou is left untouched, while a present one replaces it once the walk
                        // finishes.
                        case "FailedMailboxes":
                            var failedMailboxesReader = reader.ReadSubtree();
                            var failedMailboxesList = new List<ztcte>();
                            while (rzhry(failedMailboxesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (failedMailboxesReader.LocalName)
                                    {
                                       case "FailedMailbox":
                                          failedMailboxReader = aspfg.gazrp("FailedMailbox");
                                          failedMailboxesList.Add(failedMailboxReader.wfwje(failedMailboxesReader.ReadSubtree()));
                                          bhzob(reader, "FailedMailbox");
                                          break;
                                    }
                                }
                                kauyc(failedMailboxesReader);
                            }
                            value.unaou = failedMailboxesList.ToArray();
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
                if (!xjgse(reader))
                {
                    break;
                }
            }
        }
    }
}
