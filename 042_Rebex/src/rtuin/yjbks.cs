/*
 * Reads a fiwwq response message that carries a message tracking report. The report itself goes to
 * the cached tblra instance. Diagnostics strings and the Errors and Properties collections are
 * gathered through subtree readers into arrays. Any element name not matched here is passed to a
 * vmnyu serializer created in the constructor, which reads it into the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace rtuin {
	internal class yjbks : dlzjm<fiwwq> { 
		private vmnyu baseResponseSerializer; // ewsns:BaseResponseMessage
		private tblra trackingReportSerializer; // ewsns:MessageTrackingReportType
		private oscgs trackingPropertiesArraySerializer; // ewsns:ArrayOfTrackingPropertiesType
		private horqk trackingPropertySerializer; // ewsns:TrackingPropertyType
		/// <summary>
		/// Gets the instance of the class representing GetMessageTrackingReportResponseMessage element.
		/// </summary>
		public static yjbks wijuh(string elementName) {
			yjbks instance = tjugs.dcvcu<yjbks>(elementName);
			if (instance == null) {
				instance = new yjbks(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new class instance.
		/// </summary>
		public yjbks(string elementName) : base(elementName) { 
			// Built once per instance with a null element name and reused for every unmatched
			// element that pnnag meets.
			this.baseResponseSerializer = vmnyu.akmer(null); 
		}

		/// <summary>
		/// Method loads the object's data from XmlReader.
		/// </summary>
		public override void pnnag(System.Xml.XmlReader reader, fiwwq outObject) {
			if (lbfyj(reader))
				kauyc(reader);
			do { 
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) { 
					switch (reader.LocalName) { 
					case "MessageTrackingReport":
						trackingReportSerializer = tblra.early("MessageTrackingReport");
						// tblra.early returns the cached or newly registered instance for this
						// element name, and its wfwje reads the subtree into the report stored in
						// ucnwm.
						outObject.ucnwm = trackingReportSerializer.wfwje(reader.ReadSubtree());
						bhzob(reader, "MessageTrackingReport");
						break;
					case "Diagnostics":
						System.Xml.XmlReader diagnosticsReader = reader.ReadSubtree();
						List<string> diagnostics = new List<string>();

						while (rzhry(diagnosticsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (diagnosticsReader.LocalName) {
								case "String":
									// Read steps from the String start tag onto its text node,
									// whose Value is added as one diagnostic entry.
									diagnosticsReader.Read();
									string diagnostic = diagnosticsReader.Value;
									diagnostics.Add(diagnostic);
									break;
								}
							}
							kauyc(diagnosticsReader);
						}
						outObject.bjdcl = diagnostics.ToArray();
						break;
					case "Errors":
						System.Xml.XmlReader errorsReader = reader.ReadSubtree();
						List<osaiy> errors = new List<osaiy>();

						while (rzhry(errorsReader)) {
							if (reader.NodeType == System.Xml.XmlNodeType.Element) {
								switch (errorsReader.LocalName) {
								// Each ArrayOfTrackingPropertiesType child becomes one entry of
								// the Errors array stored in zzaru.
								case "ArrayOfTrackingPropertiesType":
									trackingPropertiesArraySerializer = oscgs.nwkwr("ArrayOfTrackingPropertiesType");
									errors.Add(trackingPropertiesArraySerializer.wfwje(errorsReader.ReadSubtree()));
									bhzob(reader, "ArrayOfTrackingPropertiesType");
									break;
								}
							}
							kauyc(errorsReader);
						}
						outObject.zzaru = errors.ToArray();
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
						outObject.qwegh = properties.ToArray();
						break;
					// Any name not handled above goes to baseResponseSerializer, which fills the
					// same outObject, so the cases here take precedence for the names they list.
					default:
						this.baseResponseSerializer.pnnag(reader, outObject);
						break;
					}
				}
			
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
		}
	}
}
