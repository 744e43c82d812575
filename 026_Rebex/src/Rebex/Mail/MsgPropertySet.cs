/*
 * Names the property sets a MAPI property can belong to, with None as the default value 0.
 */
namespace Rebex.Mail;

public enum MsgPropertySet
{
	None,
	Mapi,
	PublicStrings,
	InternetHeaders,
	Common,
	Address,
	Appointment,
	Meeting,
	Log,
	Messaging,
	Note,
	Rss,
	Task,
	UnifiedMessaging,
	AirSync,
	Sharing,
	CalendarAsistant,
	Attachment,
	Report,
	RemoteMessaging
}
