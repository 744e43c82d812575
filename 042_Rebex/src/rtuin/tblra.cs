/*
 * Fills an rmhsp message tracking report from XML, one child element at a time. Sender and
 * PurportedSender go through the same email address serializer type into separate fields, and
 * Subject and SubmitTime come from the element's text. The OriginalRecipients,
 * RecipientTrackingEvents and Properties wrappers are each read through a subtree reader into a
 * list that is then stored as an array. Instances are cached by element name through tjugs.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
	internal class tblra : dlzjm<rmhsp> { 
		private bysvl emailAddressSerializer; // ewsns:EmailAddress
		private gwhuy trackingEventSerializer; // ewsns:RecipientTrackingEventType
		private horqk trackingPropertySerializer; // ewsns:TrackingPropertyType
		/// <summary>
		/// Gets the instance of the class representing MessageTrackingReportType element.
		/// </summary>
		public static tblra early(string elementName) {
			tblra instance = tjugs.dcvcu<tblra>(elementName);
			if (instance == null) {
				instance = new tblra(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new class instance.
		/// </summary>
		public tblra(string elementName) : base(elementName) { 
		}

		/// <summary>
		/// Method loads the object's data from XmlReader.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, rmhsp outObject) {
			if (lbfyj(reader))
				kauyc(reader);
			do { 
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { 
					switch (reader.LocalName) { 
					case "Sender":
						emailAddressSerializer = bysvl.aqfky("Sender");
						outObject.cvbzq = emailAddressSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "Sender");
						break;
					case "PurportedSender":
						emailAddressSerializer = bysvl.aqfky("PurportedSender");
						outObject.tgvzx = emailAddressSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "PurportedSender");
						break;
					case "Subject":
						// An empty element such as <Subject/> has no text node, so the field keeps
						// its previous value; for <Subject></Subject> Read lands on the end tag
						// and the subject becomes an empty string.
						if (reader.IsEmptyElement) break;
						reader.Read();
						string subject = reader.Value;
						outObject.kropl = subject;
						break;
					case "SubmitTime":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string submitTime = reader.Value;
						// Convert.ToDateTime parses with the current culture and throws
						// FormatException on text it can't read; opoar is assigned only after the
						// conversion, so in that case it is not set.
						outObject.dufom = Convert.ToDateTime(submitTime);
						outObject.opoar = true;
						break;
					case "OriginalRecipients":
						// ReadSubtree keeps the loop inside this wrapper and its descendants; each
						// Address child found there is deserialized and collected.
						System.Xml.XmlReader recipientsReader = reader.ReadSubtree();
						List<ewjhr> recipients = new List<ewjhr>();

						while (rzhry(recipientsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (recipientsReader.LocalName) {
								case "Address":
									emailAddressSerializer = bysvl.aqfky("Address");
									recipients.Add(emailAddressSerializer.wfwje(recipientsReader.ReadSubtree()));
									bhzob(reader, "Address");
									break;
								}
							}
							kauyc(recipientsReader);
						}
						// A wrapper with no Address children still yields an empty array, while a
						// report without the wrapper leaves vzuyq untouched.
						outObject.vzuyq = recipients.ToArray();
						break;
					case "RecipientTrackingEvents":
						System.Xml.XmlReader eventsReader = reader.ReadSubtree();
						List<tszcy> events = new List<tszcy>();

						while (rzhry(eventsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (eventsReader.LocalName) {
								case "RecipientTrackingEvent":
									trackingEventSerializer = gwhuy.goznw("RecipientTrackingEvent");
									events.Add(trackingEventSerializer.wfwje(eventsReader.ReadSubtree()));
									bhzob(reader, "RecipientTrackingEvent");
									break;
								}
							}
							kauyc(eventsReader);
						}
						outObject.hyujw = events.ToArray();
						break;
					case "Properties":
						System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
						List<jkfph> properties = new List<jkfph>();

						while (rzhry(propertiesReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (propertiesReader.LocalName) {
								case "TrackingPropertyType":
									trackingPropertySerializer = horqk.lefua("TrackingPropertyType");
									properties.Add(trackingPropertySerializer.wfwje(propertiesReader.ReadSubtree()));
									bhzob(reader, "TrackingPropertyType");
									break;
								}
							}
							kauyc(propertiesReader);
						}
						// Only children named TrackingPropertyType are collected; other names
						// inside Properties are passed over.
						outObject.jihwx = properties.ToArray();
						break;
					}
				}
			
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
