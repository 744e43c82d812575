/*
 * Builds the mailbox list and paging figures of a DLExpansion from XML. Each Mailbox child is
 * deserialized by the "Mailbox" EmailAddressDeserializer from a subtree reader and appended to a
 * working list seeded from any mailboxes the target already holds; the list is written back as an
 * array only after the loop ends. Each paging number sets its matching Specified flag, so absent
 * elements leave those flags untouched.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Ews.Serialization {
	internal class DLExpansionDeserializer : XmlDeserializer<DLExpansion> {
		private EmailAddressDeserializer emailAddressDeserializer;
		public static DLExpansionDeserializer GetInstance(string name) {
			DLExpansionDeserializer instance = DeserializerRegistry.Find<DLExpansionDeserializer>(name);
			if (instance == null) {
				instance = new DLExpansionDeserializer(name);
				DeserializerRegistry.Register(instance);
			}
			return instance;
		}
		public DLExpansionDeserializer(string name) : base(name) {
		}
		public override void ReadElement(XmlReader reader, DLExpansion target) {
			if (ShouldSkipStart(reader)) ReadNext(reader);
			// Starting from a copy of target.Mailboxes makes repeated calls append: a target
			// holding 2 mailboxes read against XML with 3 Mailbox elements ends with 5.
			List<EmailAddress> mailboxes;
			if (target.Mailboxes != null) {
				mailboxes = new List<EmailAddress>(target.Mailboxes);
			} else {
				mailboxes = new List<EmailAddress>();
			}
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					string localName = reader.LocalName;
					switch (localName) {
						case "Mailbox":
							emailAddressDeserializer = EmailAddressDeserializer.GetInstance("Mailbox");
							mailboxes.Add(emailAddressDeserializer.Deserialize(reader.ReadSubtree()));
							SkipToEnd(reader, "Mailbox");
							break;
						case "IndexedPagingOffset": {
							target.IndexedPagingOffset = reader.ReadContentAsInt();
							target.IndexedPagingOffsetSpecified = true;
							break;
						}
						case "NumeratorOffset": {
							target.NumeratorOffset = reader.ReadContentAsInt();
							target.NumeratorOffsetSpecified = true;
							break;
						}
						case "AbsoluteDenominator": {
							target.AbsoluteDenominator = reader.ReadContentAsInt();
							target.AbsoluteDenominatorSpecified = true;
							break;
						}
						case "IncludesLastItemInRange": {
							// ReadContentAsBoolean follows XML Schema rules, so "true", "false",
							// "1" and "0" are all accepted.
							target.IncludesLastItemInRange = reader.ReadContentAsBoolean();
							target.IncludesLastItemInRangeSpecified = true;
							break;
						}
						case "TotalItemsInView": {
							target.TotalItemsInView = reader.ReadContentAsInt();
							target.TotalItemsInViewSpecified = true;
							break;
						}
					}
				}
				if (AdvanceAfterElement) ReadNext(reader);
			} while (MoveToNextElement(reader));
			target.Mailboxes = mailboxes.ToArray();
		}
	}
}
