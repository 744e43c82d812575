/*
 * Reads the actions part of a mail rule into a RuleActions object. Flag values are parsed from
 * element text and their matching Specified flag is set. Recipient lists become EmailAddress
 * arrays. Target folders and the reply message are handed to their own readers, which come from
 * ReaderCache. ReadContent goes through the child nodes once, dispatching by local name, and
 * ignores names it does not know. A value type such as Delete can only count as present when its
 * Specified flag is true.
 */
using System;
using System.Xml;

namespace EwsSerialization {
    internal class RuleActionsReader : XmlTypeReader<RuleActions> {
        /// <summary>
        /// Child readers are fetched again from the cache for each matching element. The fields
        /// keep only the most recent instance.
        /// </summary>
        private TargetFolderReader folderReader;
        private EmailAddressReader addressReader;
        private MessageTypeReader messageReader;

        /// <summary>
        /// Returns the ReaderCache instance for this element name, or creates a new one and adds it
        /// to the cache.
        /// </summary>
        public static RuleActionsReader GetInstance(string elementName) {
            RuleActionsReader instance = ReaderCache.Get<RuleActionsReader>(elementName);
            if (instance == null) {
                instance = new RuleActionsReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public RuleActionsReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Fills the given actions object in place. Actions whose element is absent keep their
        /// current values, and Specified flags stay false.
        /// </summary>
        public override void ReadContent(System.Xml.XmlReader reader, RuleActions actions) {
            if (ReadStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                    case "AssignCategories": {
                        // Each String child of AssignCategories becomes one category, in document
                        // order. An empty element gives a zero-length array instead of leaving the
                        // member unset.
                        System.Xml.XmlReader categoriesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<string> categories = new System.Collections.Generic.List<string>();
                        while (ReadNextChild(categoriesReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && categoriesReader.LocalName == "String") {
                                categoriesReader.Read();
                                categories.Add(categoriesReader.Value);
                            }
                            Advance(categoriesReader);
                        }
                        actions.AssignCategories = categories.ToArray();
                        break;
                    }
                    case "CopyToFolder":
                        // CopyToFolder and MoveToFolder both use TargetFolderReader, fetched under
                        // their own element names, so each gets its own cached instance.
                        folderReader = TargetFolderReader.GetInstance("CopyToFolder");
                        actions.CopyToFolder = folderReader.Read(reader.ReadSubtree());
                        EndElement(reader, "CopyToFolder");
                        break;
                    case "Delete":
                        // Convert.ToBoolean accepts "true" and "false" in any letter case, but "1"
                        // or "0" throw FormatException. In that case DeleteSpecified stays false,
                        // because the exception comes before that line.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            actions.Delete = System.Convert.ToBoolean(reader.Value);
                            actions.DeleteSpecified = true;
                        }
                        break;
                    case "ForwardAsAttachmentToRecipients": {
                        // Forward-as-attachment recipients are collected one EmailAddress per
                        // Address child. Non-Address children add nothing.
                        System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<EmailAddress> recipients = new System.Collections.Generic.List<EmailAddress>();
                        while (ReadNextChild(recipientsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && recipientsReader.LocalName == "Address") {
                                addressReader = EmailAddressReader.GetInstance("Address");
                                recipients.Add(addressReader.Read(recipientsReader.ReadSubtree()));
                                EndElement(reader, "Address");
                            }
                            Advance(recipientsReader);
                        }
                        actions.ForwardAsAttachmentToRecipients = recipients.ToArray();
                        break;
                    }
                    case "ForwardToRecipients": {
                        // Plain forward recipients are read the same way as the list above but
                        // stored in a separate member, so each list keeps only its own addresses.
                        System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<EmailAddress> recipients = new System.Collections.Generic.List<EmailAddress>();
                        while (ReadNextChild(recipientsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && recipientsReader.LocalName == "Address") {
                                addressReader = EmailAddressReader.GetInstance("Address");
                                recipients.Add(addressReader.Read(recipientsReader.ReadSubtree()));
                                EndElement(reader, "Address");
                            }
                            Advance(recipientsReader);
                        }
                        actions.ForwardToRecipients = recipients.ToArray();
                        break;
                    }
                    case "MarkImportance":
                        // The text goes through ImportanceConverter.Parse. MarkImportanceSpecified
                        // is set only when that call returns.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            actions.MarkImportance = ImportanceConverter.Parse(reader.Value);
                            actions.MarkImportanceSpecified = true;
                        }
                        break;
                    case "MarkAsRead":
                        // MarkAsRead follows the Delete pattern: <MarkAsRead/> leaves both the
                        // value and MarkAsReadSpecified untouched.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            actions.MarkAsRead = System.Convert.ToBoolean(reader.Value);
                            actions.MarkAsReadSpecified = true;
                        }
                        break;
                    case "MoveToFolder":
                        // Move target is read from a subtree limited to MoveToFolder, then
                        // EndElement is called with that name.
                        folderReader = TargetFolderReader.GetInstance("MoveToFolder");
                        actions.MoveToFolder = folderReader.Read(reader.ReadSubtree());
                        EndElement(reader, "MoveToFolder");
                        break;
                    case "PermanentDelete":
                        // Same boolean parse as Delete. A self-closing element is treated as
                        // absent, not as false.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            actions.PermanentDelete = System.Convert.ToBoolean(reader.Value);
                            actions.PermanentDeleteSpecified = true;
                        }
                        break;
                    case "RedirectToRecipients": {
                        // Redirect recipients are gathered one EmailAddress per Address child.
                        // With no children, the array is empty.
                        System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<EmailAddress> recipients = new System.Collections.Generic.List<EmailAddress>();
                        while (ReadNextChild(recipientsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && recipientsReader.LocalName == "Address") {
                                addressReader = EmailAddressReader.GetInstance("Address");
                                recipients.Add(addressReader.Read(recipientsReader.ReadSubtree()));
                                EndElement(reader, "Address");
                            }
                            Advance(recipientsReader);
                        }
                        actions.RedirectToRecipients = recipients.ToArray();
                        break;
                    }
                    case "SendSMSAlertToRecipients": {
                        // The same Address-list pattern is used for SMS alert recipients.
                        System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<EmailAddress> recipients = new System.Collections.Generic.List<EmailAddress>();
                        while (ReadNextChild(recipientsReader)) {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && recipientsReader.LocalName == "Address") {
                                addressReader = EmailAddressReader.GetInstance("Address");
                                recipients.Add(addressReader.Read(recipientsReader.ReadSubtree()));
                                EndElement(reader, "Address");
                            }
                            Advance(recipientsReader);
                        }
                        actions.SendSMSAlertToRecipients = recipients.ToArray();
                        break;
                    }
                    case "ServerReplyWithMessage":
                        // The reply message is read by MessageTypeReader from a subtree limited to
                        // ServerReplyWithMessage, so that reader cannot consume sibling actions.
                        messageReader = MessageTypeReader.GetInstance("ServerReplyWithMessage");
                        actions.ServerReplyWithMessage = messageReader.Read(reader.ReadSubtree());
                        EndElement(reader, "ServerReplyWithMessage");
                        break;
                    case "StopProcessingRules":
                        // StopProcessingRulesSpecified is set only after the text has parsed as a
                        // boolean.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            actions.StopProcessingRules = System.Convert.ToBoolean(reader.Value);
                            actions.StopProcessingRulesSpecified = true;
                        }
                        break;
                    }
                }
                // Moves on only when NeedsAdvance reports the current node has not already been
                // passed.
                if (NeedsAdvance) {
                    Advance(reader);
                }
            } while (IsWithinElement(reader));
        }
    }
}
