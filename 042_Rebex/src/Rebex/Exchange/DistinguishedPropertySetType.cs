/*
 * Lists ten distinguished property set names and converts each to its XML text, which here equals
 * the member name exactly. Write sends the text to an XmlWriter and ToXmlString returns it. Both
 * are stateless switches with matching literals, and both throw ArgumentOutOfRangeException for
 * any value outside the named members.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Declaration order fixes the numbers 0 to 9, so Meeting is the default value of the type and
	/// is what an uninitialized field serializes as.
	/// </summary>
	public enum DistinguishedPropertySetType {
		Meeting,
		Appointment,
		Common,
		PublicStrings,
		Address,
		InternetHeaders,
		CalendarAssistant,
		UnifiedMessaging,
		Task,
		Sharing,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	/// <summary>
	/// Literals are spelled out in each case rather than taken from value.ToString(), so the output
	/// stays fixed if a member is renamed. Keep the case lists of Write and ToXmlString identical
	/// when adding a set.
	/// </summary>
	internal class DistinguishedPropertySetTypeSerializer {
		public DistinguishedPropertySetTypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, DistinguishedPropertySetType value) {
			switch (value) {
				case DistinguishedPropertySetType.Meeting: {
					writer.WriteValue("Meeting");
					break;
				}
				case DistinguishedPropertySetType.Appointment: {
					writer.WriteValue("Appointment");
					break;
				}
				case DistinguishedPropertySetType.Common: {
					writer.WriteValue("Common");
					break;
				}
				case DistinguishedPropertySetType.PublicStrings: {
					writer.WriteValue("PublicStrings");
					break;
				}
				case DistinguishedPropertySetType.Address: {
					writer.WriteValue("Address");
					break;
				}
				case DistinguishedPropertySetType.InternetHeaders: {
					writer.WriteValue("InternetHeaders");
					break;
				}
				case DistinguishedPropertySetType.CalendarAssistant: {
					writer.WriteValue("CalendarAssistant");
					break;
				}
				case DistinguishedPropertySetType.UnifiedMessaging: {
					writer.WriteValue("UnifiedMessaging");
					break;
				}
				case DistinguishedPropertySetType.Task: {
					writer.WriteValue("Task");
					break;
				}
				case DistinguishedPropertySetType.Sharing: {
					writer.WriteValue("Sharing");
					break;
				}
				default: {
					// An undefined value such as (DistinguishedPropertySetType)10 throws here with
					// its number in the message, and the writer is left unchanged.
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		public static string ToXmlString(DistinguishedPropertySetType value) {
			switch (value) {
				case DistinguishedPropertySetType.Meeting: {
					return "Meeting";
				}
				case DistinguishedPropertySetType.Appointment: {
					return "Appointment";
				}
				case DistinguishedPropertySetType.Common: {
					return "Common";
				}
				case DistinguishedPropertySetType.PublicStrings: {
					return "PublicStrings";
				}
				case DistinguishedPropertySetType.Address: {
					return "Address";
				}
				case DistinguishedPropertySetType.InternetHeaders: {
					return "InternetHeaders";
				}
				case DistinguishedPropertySetType.CalendarAssistant: {
					return "CalendarAssistant";
				}
				case DistinguishedPropertySetType.UnifiedMessaging: {
					return "UnifiedMessaging";
				}
				case DistinguishedPropertySetType.Task: {
					return "Task";
				}
				case DistinguishedPropertySetType.Sharing: {
					return "Sharing";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
