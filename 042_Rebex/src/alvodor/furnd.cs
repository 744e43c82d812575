/*
 * Fills a newps from XML by matching each element's local name to a member of the target. Simple
 * values are read from the element's text and converted with System.Convert or with a helper
 * (enqhw, tpwgq, lmpcc). ConversationId, the two folder-id elements and Flag are each parsed whole
 * by a dedicated serializer over ReadSubtree, and Categories becomes a string array. Most scalar
 * members have a companion bool that is set to true only alongside the value, so an empty or
 * absent element leaves both untouched.
 */
using Rebex;
using System.Xml.Serialization;
using System.Xml.Schema;
using Rebex.Net;
using System;
using System.Xml;

namespace alvodor {
    internal class furnd : loqhh<newps> {
        private eeeik itemIdSerializer;

        /// <summary>
        /// Shared by ContextFolderId and DestinationFolderId. Each case fetches it again from
        /// xbsck.hjvdj with its own element name before use, so the value left here comes from the
        /// last such element.
        /// </summary>
        private xbsck folderIdSerializer;

        private wvdpb flagSerializer;

        /// <summary>
        /// Returns the nddso.peips result for the name, creating and registering a new instance
        /// only if that result is null.
        /// </summary>
        public static furnd cgynx(string elementName) {
            furnd instance = nddso.peips<furnd>(elementName);
            if (instance == null) {
                instance = new furnd(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public furnd(string elementName) : 
                base(elementName) {
        }

        public override void uyzam(System.Xml.XmlReader reader, newps target) {
            if (qqgqu(reader)) {
                uzcoh(reader);
            }
            do  {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    switch (reader.LocalName) {
                        // Action has no companion flag. An empty element leaves hwwqs unchanged,
                        // and nothing records that it was absent.
                        case "Action":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string actionValue;
                                actionValue = reader.Value;
                                target.hwwqs = enqhw.spxst(actionValue);
                            }
                            break;
                        // The eeeik serializer parses ConversationId. Its result lands in fxqcx,
                        // and uugem is then called with the same name.
                        case "ConversationId":
                            itemIdSerializer = eeeik.vkrdm("ConversationId");
                            target.fxqcx = itemIdSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ConversationId");
                            break;
                        case "ContextFolderId":
                            folderIdSerializer = xbsck.hjvdj("ContextFolderId");
                            target.lxjky = folderIdSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "ContextFolderId");
                            break;
                        // Convert.ToDateTime parses with the current culture and throws
                        // FormatException on text it cannot read. fjufe is set only after the
                        // parse succeeds, so a failed parse leaves it unset.
                        case "ConversationLastSyncTime":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string lastSyncTimeValue;
                                lastSyncTimeValue = reader.Value;
                                target.jpfnd = System.Convert.ToDateTime(lastSyncTimeValue);
                                target.fjufe = true;
                            }
                            break;
                        // Convert.ToBoolean accepts true or false in any letter case, ignoring
                        // surrounding whitespace. "1" or "0" throws FormatException, and then
                        // nawja stays unset.
                        case "ProcessRightAway":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string processRightAwayValue;
                                processRightAwayValue = reader.Value;
                                target.lvgkd = System.Convert.ToBoolean(processRightAwayValue);
                                target.nawja = true;
                            }
                            break;
                        // This uses the same folder-id serializer type as ContextFolderId, but the
                        // result goes to kabre.
                        case "DestinationFolderId":
                            folderIdSerializer = xbsck.hjvdj("DestinationFolderId");
                            target.kabre = folderIdSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "DestinationFolderId");
                            break;
                        // Only String children inside Categories are collected, in document order:
                        // <Categories><String>A</String><String>B</String></Categories> gives
                        // {"A", "B"}.
                        case "Categories":
                            System.Xml.XmlReader categoriesReader;
                            categoriesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> categories;
                            categories = new System.Collections.Generic.List<string>();
                            for (; stmtu(categoriesReader); ) {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element)) {
                                    switch (categoriesReader.LocalName) {
                                        case "String":
                                            categoriesReader.Read();
                                            string category;
                                            category = categoriesReader.Value;
                                            categories.Add(category);
                                            break;
                                    }
                                }
                                uzcoh(categoriesReader);
                            }
                            // ajbby is replaced with a new array each time Categories appears.
                            // With no String children it becomes empty, not null.
                            target.ajbby = categories.ToArray();
                            break;
                        case "EnableAlwaysDelete":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string enableAlwaysDeleteValue;
                                enableAlwaysDeleteValue = reader.Value;
                                target.cnzov = System.Convert.ToBoolean(enableAlwaysDeleteValue);
                                target.rcdhe = true;
                            }
                            break;
                        case "IsRead":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string isReadValue;
                                isReadValue = reader.Value;
                                target.jgvyq = System.Convert.ToBoolean(isReadValue);
                                target.nwdcs = true;
                            }
                            break;
                        case "DeleteType":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string deleteTypeValue;
                                deleteTypeValue = reader.Value;
                                // The DeleteType and RetentionPolicyType texts go through
                                // tpwgq.qdxsj and lmpcc.eeusl. Their companions omjrs and lvrxi
                                // follow the same set-on-read rule.
                                target.iosga = tpwgq.qdxsj(deleteTypeValue);
                                target.omjrs = true;
                            }
                            break;
                        case "RetentionPolicyType":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string retentionPolicyTypeValue;
                                retentionPolicyTypeValue = reader.Value;
                                target.oaomw = lmpcc.eeusl(retentionPolicyTypeValue);
                                target.lvrxi = true;
                            }
                            break;
                        // The tag id is stored as raw text, with no conversion and no companion
                        // flag.
                        case "RetentionPolicyTagId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string retentionPolicyTagIdValue;
                                retentionPolicyTagIdValue = reader.Value;
                                target.ozkbd = retentionPolicyTagIdValue;
                            }
                            break;
                        // Flag is a nested structure, so it is handed whole to the wvdpb
                        // serializer as a subtree rather than read as text.
                        case "Flag":
                            flagSerializer = wvdpb.lfafp("Flag");
                            target.cefud = flagSerializer.vccpr(reader.ReadSubtree());
                            uugem(reader, "Flag");
                            break;
                        case "SuppressReadReceipts":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string suppressReadReceiptsValue;
                                suppressReadReceiptsValue = reader.Value;
                                target.pneve = System.Convert.ToBoolean(suppressReadReceiptsValue);
                                target.yyqcr = true;
                            }
                            break;
                    }
                }
                if (ibdvv) {
                    uzcoh(reader);
                }
            }
            while (ovvrv(reader));
        }
    }
}
