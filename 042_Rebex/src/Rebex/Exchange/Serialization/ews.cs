using System;
using System.Xml;

namespace Rebex.Exchange.Serialization
{
	/// Converts <see cref="BodyTypeType"/> enumeration to XML value.
	internal class BodyTypeTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, BodyTypeType value)
		{
			// The wire text for Html is the upper-case "HTML", not the enum member name, so this
			// converter cannot be replaced by calling ToString on the value. Keep this text
			// identical to the one in ToEwsString below.
			if (value == BodyTypeType.Html)
				xmlWriter.WriteValue("HTML");
			else if (value == BodyTypeType.Text)
				xmlWriter.WriteValue("Text");
			else
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(BodyTypeType value)
		{
			// This must return exactly the text Write emits for the same value. Callers may use
			// either method, and any mismatch would make the two outputs disagree.
			if (value == BodyTypeType.Html)
				return "HTML";
			if (value == BodyTypeType.Text)
				return "Text";
			// An integer cast to BodyTypeType that matches no named member ends up here. Its
			// number appears in the message; for example, (BodyTypeType)7 reports '7'.
			throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}

	/// Converts <see cref="MailboxTypeType"/> enumeration to XML value.
	internal class MailboxTypeTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, MailboxTypeType value)
		{
			// Every string in this switch is case-sensitive and must match the server's expected
			// text exactly. A new enum member with no case here is rejected by the default branch
			// instead of being written.
			switch (value)
			{
				// Unknown is a real value and is written as the text "Unknown". Only values
				// outside the named members are rejected.
				case MailboxTypeType.Unknown:
					xmlWriter.WriteValue("Unknown");
					break;
				case MailboxTypeType.OneOff:
					xmlWriter.WriteValue("OneOff");
					break;
				case MailboxTypeType.Mailbox:
					xmlWriter.WriteValue("Mailbox");
					break;
				case MailboxTypeType.PublicDL:
					xmlWriter.WriteValue("PublicDL");
					break;
				case MailboxTypeType.PrivateDL:
					xmlWriter.WriteValue("PrivateDL");
					break;
				case MailboxTypeType.Contact:
					xmlWriter.WriteValue("Contact");
					break;
				case MailboxTypeType.PublicFolder:
					xmlWriter.WriteValue("PublicFolder");
					break;
				case MailboxTypeType.GroupMailbox:
					xmlWriter.WriteValue("GroupMailbox");
					break;
				default:
					// Nothing has been written to xmlWriter when this throws, so the writer keeps
					// whatever it held before the call.
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(MailboxTypeType value)
		{
			// Keep these cases in step with Write above; both methods must produce the same text
			// for each member.
			switch (value)
			{
				case MailboxTypeType.Unknown:
					return "Unknown";
				case MailboxTypeType.OneOff:
					return "OneOff";
				case MailboxTypeType.Mailbox:
					return "Mailbox";
				case MailboxTypeType.PublicDL:
					return "PublicDL";
				case MailboxTypeType.PrivateDL:
					return "PrivateDL";
				case MailboxTypeType.Contact:
					return "Contact";
				case MailboxTypeType.PublicFolder:
					return "PublicFolder";
				case MailboxTypeType.GroupMailbox:
					return "GroupMailbox";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="DistinguishedFolderIdNameType"/> enumeration to XML value.
	internal class DistinguishedFolderIdNameTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, DistinguishedFolderIdNameType value)
		{
			// Folder names go out all lower-case, matching the enum member names character for
			// character. Changing the casing of either side would change what the server receives.
			switch (value)
			{
				case DistinguishedFolderIdNameType.calendar:
					xmlWriter.WriteValue("calendar");
					break;
				case DistinguishedFolderIdNameType.contacts:
					xmlWriter.WriteValue("contacts");
					break;
				case DistinguishedFolderIdNameType.deleteditems:
					xmlWriter.WriteValue("deleteditems");
					break;
				case DistinguishedFolderIdNameType.drafts:
					xmlWriter.WriteValue("drafts");
					break;
				case DistinguishedFolderIdNameType.inbox:
					xmlWriter.WriteValue("inbox");
					break;
				case DistinguishedFolderIdNameType.journal:
					xmlWriter.WriteValue("journal");
					break;
				case DistinguishedFolderIdNameType.notes:
					xmlWriter.WriteValue("notes");
					break;
				case DistinguishedFolderIdNameType.outbox:
					xmlWriter.WriteValue("outbox");
					break;
				case DistinguishedFolderIdNameType.sentitems:
					xmlWriter.WriteValue("sentitems");
					break;
				case DistinguishedFolderIdNameType.tasks:
					xmlWriter.WriteValue("tasks");
					break;
				case DistinguishedFolderIdNameType.msgfolderroot:
					xmlWriter.WriteValue("msgfolderroot");
					break;
				case DistinguishedFolderIdNameType.publicfoldersroot:
					xmlWriter.WriteValue("publicfoldersroot");
					break;
				case DistinguishedFolderIdNameType.root:
					xmlWriter.WriteValue("root");
					break;
				case DistinguishedFolderIdNameType.junkemail:
					xmlWriter.WriteValue("junkemail");
					break;
				case DistinguishedFolderIdNameType.searchfolders:
					xmlWriter.WriteValue("searchfolders");
					break;
				case DistinguishedFolderIdNameType.voicemail:
					xmlWriter.WriteValue("voicemail");
					break;
				case DistinguishedFolderIdNameType.recoverableitemsroot:
					xmlWriter.WriteValue("recoverableitemsroot");
					break;
				case DistinguishedFolderIdNameType.recoverableitemsdeletions:
					xmlWriter.WriteValue("recoverableitemsdeletions");
					break;
				case DistinguishedFolderIdNameType.recoverableitemsversions:
					xmlWriter.WriteValue("recoverableitemsversions");
					break;
				case DistinguishedFolderIdNameType.recoverableitemspurges:
					xmlWriter.WriteValue("recoverableitemspurges");
					break;
				case DistinguishedFolderIdNameType.archiveroot:
					xmlWriter.WriteValue("archiveroot");
					break;
				case DistinguishedFolderIdNameType.archivemsgfolderroot:
					xmlWriter.WriteValue("archivemsgfolderroot");
					break;
				case DistinguishedFolderIdNameType.archivedeleteditems:
					xmlWriter.WriteValue("archivedeleteditems");
					break;
				case DistinguishedFolderIdNameType.archiverecoverableitemsroot:
					xmlWriter.WriteValue("archiverecoverableitemsroot");
					break;
				case DistinguishedFolderIdNameType.archiverecoverableitemsdeletions:
					xmlWriter.WriteValue("archiverecoverableitemsdeletions");
					break;
				case DistinguishedFolderIdNameType.archiverecoverableitemsversions:
					xmlWriter.WriteValue("archiverecoverableitemsversions");
					break;
				case DistinguishedFolderIdNameType.archiverecoverableitemspurges:
					xmlWriter.WriteValue("archiverecoverableitemspurges");
					break;
				case DistinguishedFolderIdNameType.syncissues:
					xmlWriter.WriteValue("syncissues");
					break;
				case DistinguishedFolderIdNameType.conflicts:
					xmlWriter.WriteValue("conflicts");
					break;
				case DistinguishedFolderIdNameType.localfailures:
					xmlWriter.WriteValue("localfailures");
					break;
				case DistinguishedFolderIdNameType.serverfailures:
					xmlWriter.WriteValue("serverfailures");
					break;
				case DistinguishedFolderIdNameType.recipientcache:
					xmlWriter.WriteValue("recipientcache");
					break;
				case DistinguishedFolderIdNameType.quickcontacts:
					xmlWriter.WriteValue("quickcontacts");
					break;
				case DistinguishedFolderIdNameType.conversationhistory:
					xmlWriter.WriteValue("conversationhistory");
					break;
				case DistinguishedFolderIdNameType.adminauditlogs:
					xmlWriter.WriteValue("adminauditlogs");
					break;
				case DistinguishedFolderIdNameType.todosearch:
					xmlWriter.WriteValue("todosearch");
					break;
				case DistinguishedFolderIdNameType.mycontacts:
					xmlWriter.WriteValue("mycontacts");
					break;
				case DistinguishedFolderIdNameType.directory:
					xmlWriter.WriteValue("directory");
					break;
				case DistinguishedFolderIdNameType.imcontactlist:
					xmlWriter.WriteValue("imcontactlist");
					break;
				case DistinguishedFolderIdNameType.peopleconnect:
					xmlWriter.WriteValue("peopleconnect");
					break;
				case DistinguishedFolderIdNameType.favorites:
					xmlWriter.WriteValue("favorites");
					break;
				default:
					// Any member added to DistinguishedFolderIdNameType needs a case here and in
					// ToEwsString. Without both, it throws instead of being sent.
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(DistinguishedFolderIdNameType value)
		{
			// This mirrors the Write switch case for case; the two must stay identical.
			switch (value)
			{
				case DistinguishedFolderIdNameType.calendar:
					return "calendar";
				case DistinguishedFolderIdNameType.contacts:
					return "contacts";
				case DistinguishedFolderIdNameType.deleteditems:
					return "deleteditems";
				case DistinguishedFolderIdNameType.drafts:
					return "drafts";
				case DistinguishedFolderIdNameType.inbox:
					return "inbox";
				case DistinguishedFolderIdNameType.journal:
					return "journal";
				case DistinguishedFolderIdNameType.notes:
					return "notes";
				case DistinguishedFolderIdNameType.outbox:
					return "outbox";
				case DistinguishedFolderIdNameType.sentitems:
					return "sentitems";
				case DistinguishedFolderIdNameType.tasks:
					return "tasks";
				case DistinguishedFolderIdNameType.msgfolderroot:
					return "msgfolderroot";
				case DistinguishedFolderIdNameType.publicfoldersroot:
					return "publicfoldersroot";
				case DistinguishedFolderIdNameType.root:
					return "root";
				case DistinguishedFolderIdNameType.junkemail:
					return "junkemail";
				case DistinguishedFolderIdNameType.searchfolders:
					return "searchfolders";
				case DistinguishedFolderIdNameType.voicemail:
					return "voicemail";
				case DistinguishedFolderIdNameType.recoverableitemsroot:
					return "recoverableitemsroot";
				case DistinguishedFolderIdNameType.recoverableitemsdeletions:
					return "recoverableitemsdeletions";
				case DistinguishedFolderIdNameType.recoverableitemsversions:
					return "recoverableitemsversions";
				case DistinguishedFolderIdNameType.recoverableitemspurges:
					return "recoverableitemspurges";
				case DistinguishedFolderIdNameType.archiveroot:
					return "archiveroot";
				case DistinguishedFolderIdNameType.archivemsgfolderroot:
					return "archivemsgfolderroot";
				case DistinguishedFolderIdNameType.archivedeleteditems:
					return "archivedeleteditems";
				case DistinguishedFolderIdNameType.archiverecoverableitemsroot:
					return "archiverecoverableitemsroot";
				case DistinguishedFolderIdNameType.archiverecoverableitemsdeletions:
					return "archiverecoverableitemsdeletions";
				case DistinguishedFolderIdNameType.archiverecoverableitemsversions:
					return "archiverecoverableitemsversions";
				case DistinguishedFolderIdNameType.archiverecoverableitemspurges:
					return "archiverecoverableitemspurges";
				case DistinguishedFolderIdNameType.syncissues:
					return "syncissues";
				case DistinguishedFolderIdNameType.conflicts:
					return "conflicts";
				case DistinguishedFolderIdNameType.localfailures:
					return "localfailures";
				case DistinguishedFolderIdNameType.serverfailures:
					return "serverfailures";
				case DistinguishedFolderIdNameType.recipientcache:
					return "recipientcache";
				case DistinguishedFolderIdNameType.quickcontacts:
					return "quickcontacts";
				case DistinguishedFolderIdNameType.conversationhistory:
					return "conversationhistory";
				case DistinguishedFolderIdNameType.adminauditlogs:
					return "adminauditlogs";
				case DistinguishedFolderIdNameType.todosearch:
					return "todosearch";
				case DistinguishedFolderIdNameType.mycontacts:
					return "mycontacts";
				case DistinguishedFolderIdNameType.directory:
					return "directory";
				case DistinguishedFolderIdNameType.imcontactlist:
					return "imcontactlist";
				case DistinguishedFolderIdNameType.peopleconnect:
					return "peopleconnect";
				case DistinguishedFolderIdNameType.favorites:
					return "favorites";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="LocationSourceType"/> enumeration to XML value.
	internal class LocationSourceTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, LocationSourceType value)
		{
			// None is sent as the literal text "None" rather than being skipped, so callers that
			// want to omit the value must do that themselves.
			switch (value)
			{
				case LocationSourceType.None:
					xmlWriter.WriteValue("None");
					break;
				case LocationSourceType.LocationServices:
					xmlWriter.WriteValue("LocationServices");
					break;
				case LocationSourceType.PhonebookServices:
					xmlWriter.WriteValue("PhonebookServices");
					break;
				case LocationSourceType.Device:
					xmlWriter.WriteValue("Device");
					break;
				case LocationSourceType.Contact:
					xmlWriter.WriteValue("Contact");
					break;
				case LocationSourceType.Resource:
					xmlWriter.WriteValue("Resource");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(LocationSourceType value)
		{
			// Keep the same text as Write for every member.
			switch (value)
			{
				case LocationSourceType.None:
					return "None";
				case LocationSourceType.LocationServices:
					return "LocationServices";
				case LocationSourceType.PhonebookServices:
					return "PhonebookServices";
				case LocationSourceType.Device:
					return "Device";
				case LocationSourceType.Contact:
					return "Contact";
				case LocationSourceType.Resource:
					return "Resource";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="AudienceType"/> enumeration to XML value.
	internal class AudienceTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, AudienceType value)
		{
			// Only these two members are accepted; any other value throws before anything is
			// written.
			if (value == AudienceType.Everyone)
				xmlWriter.WriteValue("Everyone");
			else if (value == AudienceType.SpecificUsers)
				xmlWriter.WriteValue("SpecificUsers");
			else
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(AudienceType value)
		{
			// This must return the same text Write emits for the same value.
			if (value == AudienceType.Everyone)
				return "Everyone";
			if (value == AudienceType.SpecificUsers)
				return "SpecificUsers";
			throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}

	/// Converts <see cref="ExtensionType"/> enumeration to XML value.
	internal class ExtensionTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, ExtensionType value)
		{
			// The text "MarketPlace" keeps its inner capital P; the casing must not be normalised.
			switch (value)
			{
				case ExtensionType.Default:
					xmlWriter.WriteValue("Default");
					break;
				case ExtensionType.Private:
					xmlWriter.WriteValue("Private");
					break;
				case ExtensionType.MarketPlace:
					xmlWriter.WriteValue("MarketPlace");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(ExtensionType value)
		{
			switch (value)
			{
				case ExtensionType.Default:
					return "Default";
				case ExtensionType.Private:
					return "Private";
				case ExtensionType.MarketPlace:
					return "MarketPlace";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="ExtensionInstallScope"/> enumeration to XML value.
	internal class ExtensionInstallScopeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, ExtensionInstallScope value)
		{
			// Default and None are distinct values here and are each written as their own text.
			switch (value)
			{
				case ExtensionInstallScope.None:
					xmlWriter.WriteValue("None");
					break;
				case ExtensionInstallScope.User:
					xmlWriter.WriteValue("User");
					break;
				case ExtensionInstallScope.Organization:
					xmlWriter.WriteValue("Organization");
					break;
				case ExtensionInstallScope.Default:
					xmlWriter.WriteValue("Default");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(ExtensionInstallScope value)
		{
			// Keep these returns matching the Write switch above.
			switch (value)
			{
				case ExtensionInstallScope.None:
					return "None";
				case ExtensionInstallScope.User:
					return "User";
				case ExtensionInstallScope.Organization:
					return "Organization";
				case ExtensionInstallScope.Default:
					return "Default";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="SendPromptType"/> enumeration to XML value.
	internal class SendPromptTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, SendPromptType value)
		{
			// None is a valid value and is written as "None", not rejected.
			switch (value)
			{
				case SendPromptType.None:
					xmlWriter.WriteValue("None");
					break;
				case SendPromptType.Send:
					xmlWriter.WriteValue("Send");
					break;
				case SendPromptType.VotingOption:
					xmlWriter.WriteValue("VotingOption");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(SendPromptType value)
		{
			switch (value)
			{
				case SendPromptType.None:
					return "None";
				case SendPromptType.Send:
					return "Send";
				case SendPromptType.VotingOption:
					return "VotingOption";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="SensitivityChoicesType"/> enumeration to XML value.
	internal class SensitivityChoicesTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, Rebex.Exchange.SensitivityChoicesType value)
		{
			// Each member is written as its own name. The casing must stay as shown, because the
			// server compares these values as exact text.
			switch (value)
			{
				case Rebex.Exchange.SensitivityChoicesType.Normal:
					xmlWriter.WriteValue("Normal");
					break;
				case Rebex.Exchange.SensitivityChoicesType.Personal:
					xmlWriter.WriteValue("Personal");
					break;
				case Rebex.Exchange.SensitivityChoicesType.Private:
					xmlWriter.WriteValue("Private");
					break;
				case Rebex.Exchange.SensitivityChoicesType.Confidential:
					xmlWriter.WriteValue("Confidential");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(Rebex.Exchange.SensitivityChoicesType value)
		{
			// This must return exactly the text Write produces for each member.
			switch (value)
			{
				case Rebex.Exchange.SensitivityChoicesType.Normal:
					return "Normal";
				case Rebex.Exchange.SensitivityChoicesType.Personal:
					return "Personal";
				case Rebex.Exchange.SensitivityChoicesType.Private:
					return "Private";
				case Rebex.Exchange.SensitivityChoicesType.Confidential:
					return "Confidential";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="LegacyFreeBusyType"/> enumeration to XML value.
	internal class LegacyFreeBusyTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, LegacyFreeBusyType value)
		{
			// "OOF" is written in capitals exactly as shown; lower-casing it would change the
			// value sent.
			switch (value)
			{
				case LegacyFreeBusyType.Free:
					xmlWriter.WriteValue("Free");
					break;
				case LegacyFreeBusyType.Tentative:
					xmlWriter.WriteValue("Tentative");
					break;
				case LegacyFreeBusyType.Busy:
					xmlWriter.WriteValue("Busy");
					break;
				case LegacyFreeBusyType.OOF:
					xmlWriter.WriteValue("OOF");
					break;
				case LegacyFreeBusyType.WorkingElsewhere:
					xmlWriter.WriteValue("WorkingElsewhere");
					break;
				case LegacyFreeBusyType.NoData:
					xmlWriter.WriteValue("NoData");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(LegacyFreeBusyType value)
		{
			// Keep these returns identical to the Write cases above.
			switch (value)
			{
				case LegacyFreeBusyType.Free:
					return "Free";
				case LegacyFreeBusyType.Tentative:
					return "Tentative";
				case LegacyFreeBusyType.Busy:
					return "Busy";
				case LegacyFreeBusyType.OOF:
					return "OOF";
				case LegacyFreeBusyType.WorkingElsewhere:
					return "WorkingElsewhere";
				case LegacyFreeBusyType.NoData:
					return "NoData";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="CalendarItemTypeType"/> enumeration to XML value.
	internal class CalendarItemTypeTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, CalendarItemTypeType value)
		{
			// Every calendar item kind maps to one fixed text; values outside these four members
			// throw.
			switch (value)
			{
				case CalendarItemTypeType.Single:
					xmlWriter.WriteValue("Single");
					break;
				case CalendarItemTypeType.Occurrence:
					xmlWriter.WriteValue("Occurrence");
					break;
				case CalendarItemTypeType.Exception:
					xmlWriter.WriteValue("Exception");
					break;
				case CalendarItemTypeType.RecurringMaster:
					xmlWriter.WriteValue("RecurringMaster");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(CalendarItemTypeType value)
		{
			// This must stay in step with Write for each member.
			switch (value)
			{
				case CalendarItemTypeType.Single:
					return "Single";
				case CalendarItemTypeType.Occurrence:
					return "Occurrence";
				case CalendarItemTypeType.Exception:
					return "Exception";
				case CalendarItemTypeType.RecurringMaster:
					return "RecurringMaster";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="ResponseTypeType"/> enumeration to XML value.
	internal class ResponseTypeTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, ResponseTypeType value)
		{
			// Unknown is written as the text "Unknown" and is not treated as an error.
			switch (value)
			{
				case ResponseTypeType.Unknown:
					xmlWriter.WriteValue("Unknown");
					break;
				case ResponseTypeType.Organizer:
					xmlWriter.WriteValue("Organizer");
					break;
				case ResponseTypeType.Tentative:
					xmlWriter.WriteValue("Tentative");
					break;
				case ResponseTypeType.Accept:
					xmlWriter.WriteValue("Accept");
					break;
				case ResponseTypeType.Decline:
					xmlWriter.WriteValue("Decline");
					break;
				case ResponseTypeType.NoResponseReceived:
					xmlWriter.WriteValue("NoResponseReceived");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(ResponseTypeType value)
		{
			// Keep these returns matching the Write cases.
			switch (value)
			{
				case ResponseTypeType.Unknown:
					return "Unknown";
				case ResponseTypeType.Organizer:
					return "Organizer";
				case ResponseTypeType.Tentative:
					return "Tentative";
				case ResponseTypeType.Accept:
					return "Accept";
				case ResponseTypeType.Decline:
					return "Decline";
				case ResponseTypeType.NoResponseReceived:
					return "NoResponseReceived";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="MonthNamesType"/> enumeration to XML value.
	internal class MonthNamesTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, MonthNamesType value)
		{
			// Months are written as full English names, which are independent of the current
			// culture because the strings are literals. A month number cast to MonthNamesType that
			// matches no member throws.
			switch (value)
			{
				case MonthNamesType.January:
					xmlWriter.WriteValue("January");
					break;
				case MonthNamesType.February:
					xmlWriter.WriteValue("February");
					break;
				case MonthNamesType.March:
					xmlWriter.WriteValue("March");
					break;
				case MonthNamesType.April:
					xmlWriter.WriteValue("April");
					break;
				case MonthNamesType.May:
					xmlWriter.WriteValue("May");
					break;
				case MonthNamesType.June:
					xmlWriter.WriteValue("June");
					break;
				case MonthNamesType.July:
					xmlWriter.WriteValue("July");
					break;
				case MonthNamesType.August:
					xmlWriter.WriteValue("August");
					break;
				case MonthNamesType.September:
					xmlWriter.WriteValue("September");
					break;
				case MonthNamesType.October:
					xmlWriter.WriteValue("October");
					break;
				case MonthNamesType.November:
					xmlWriter.WriteValue("November");
					break;
				case MonthNamesType.December:
					xmlWriter.WriteValue("December");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(MonthNamesType value)
		{
			// This must return the same literal month names as Write.
			switch (value)
			{
				case MonthNamesType.January:
					return "January";
				case MonthNamesType.February:
					return "February";
				case MonthNamesType.March:
					return "March";
				case MonthNamesType.April:
					return "April";
				case MonthNamesType.May:
					return "May";
				case MonthNamesType.June:
					return "June";
				case MonthNamesType.July:
					return "July";
				case MonthNamesType.August:
					return "August";
				case MonthNamesType.September:
					return "September";
				case MonthNamesType.October:
					return "October";
				case MonthNamesType.November:
					return "November";
				case MonthNamesType.December:
					return "December";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="DayOfWeekIndexType"/> enumeration to XML value.
	internal class DayOfWeekIndexTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, DayOfWeekIndexType value)
		{
			// There is no "Fifth" member; Last is the only value after Fourth. Any other cast
			// value throws.
			switch (value)
			{
				case DayOfWeekIndexType.First:
					xmlWriter.WriteValue("First");
					break;
				case DayOfWeekIndexType.Second:
					xmlWriter.WriteValue("Second");
					break;
				case DayOfWeekIndexType.Third:
					xmlWriter.WriteValue("Third");
					break;
				case DayOfWeekIndexType.Fourth:
					xmlWriter.WriteValue("Fourth");
					break;
				case DayOfWeekIndexType.Last:
					xmlWriter.WriteValue("Last");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(DayOfWeekIndexType value)
		{
			// Keep these returns identical to the Write cases above.
			switch (value)
			{
				case DayOfWeekIndexType.First:
					return "First";
				case DayOfWeekIndexType.Second:
					return "Second";
				case DayOfWeekIndexType.Third:
					return "Third";
				case DayOfWeekIndexType.Fourth:
					return "Fourth";
				case DayOfWeekIndexType.Last:
					return "Last";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="DayOfWeekType"/> enumeration to XML value.
	internal class DayOfWeekTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, DayOfWeekType value)
		{
			// Besides the seven single days, Day, Weekday and WeekendDay are written as their own
			// literal texts.
			switch (value)
			{
				case DayOfWeekType.Sunday:
					xmlWriter.WriteValue("Sunday");
					break;
				case DayOfWeekType.Monday:
					xmlWriter.WriteValue("Monday");
					break;
				case DayOfWeekType.Tuesday:
					xmlWriter.WriteValue("Tuesday");
					break;
				case DayOfWeekType.Wednesday:
					xmlWriter.WriteValue("Wednesday");
					break;
				case DayOfWeekType.Thursday:
					xmlWriter.WriteValue("Thursday");
					break;
				case DayOfWeekType.Friday:
					xmlWriter.WriteValue("Friday");
					break;
				case DayOfWeekType.Saturday:
					xmlWriter.WriteValue("Saturday");
					break;
				case DayOfWeekType.Day:
					xmlWriter.WriteValue("Day");
					break;
				case DayOfWeekType.Weekday:
					xmlWriter.WriteValue("Weekday");
					break;
				case DayOfWeekType.WeekendDay:
					xmlWriter.WriteValue("WeekendDay");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(DayOfWeekType value)
		{
			// This must return the same texts as Write, including Day, Weekday and WeekendDay.
			switch (value)
			{
				case DayOfWeekType.Sunday:
					return "Sunday";
				case DayOfWeekType.Monday:
					return "Monday";
				case DayOfWeekType.Tuesday:
					return "Tuesday";
				case DayOfWeekType.Wednesday:
					return "Wednesday";
				case DayOfWeekType.Thursday:
					return "Thursday";
				case DayOfWeekType.Friday:
					return "Friday";
				case DayOfWeekType.Saturday:
					return "Saturday";
				case DayOfWeekType.Day:
					return "Day";
				case DayOfWeekType.Weekday:
					return "Weekday";
				case DayOfWeekType.WeekendDay:
					return "WeekendDay";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="TransitionTargetKindType"/> enumeration to XML value.
	internal class TransitionTargetKindTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, TransitionTargetKindType value)
		{
			// Only Period and Group are accepted; any other value throws before anything is
			// written.
			if (value == TransitionTargetKindType.Period)
				xmlWriter.WriteValue("Period");
			else if (value == TransitionTargetKindType.Group)
				xmlWriter.WriteValue("Group");
			else
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(TransitionTargetKindType value)
		{
			// This must return the same text Write emits for the same value.
			if (value == TransitionTargetKindType.Period)
				return "Period";
			if (value == TransitionTargetKindType.Group)
				return "Group";
			throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}

	/// Converts <see cref="LobbyBypassType"/> enumeration to XML value.
	internal class LobbyBypassTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, LobbyBypassType value)
		{
			// The long name "EnabledForGatewayParticipants" must be sent exactly as written,
			// including its casing.
			if (value == LobbyBypassType.Disabled)
				xmlWriter.WriteValue("Disabled");
			else if (value == LobbyBypassType.EnabledForGatewayParticipants)
				xmlWriter.WriteValue("EnabledForGatewayParticipants");
			else
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(LobbyBypassType value)
		{
			// Keep these returns identical to the texts written by Write.
			if (value == LobbyBypassType.Disabled)
				return "Disabled";
			if (value == LobbyBypassType.EnabledForGatewayParticipants)
				return "EnabledForGatewayParticipants";
			throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}

	/// Converts <see cref="OnlineMeetingAccessLevelType"/> enumeration to XML value.
	internal class OnlineMeetingAccessLevelTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, OnlineMeetingAccessLevelType value)
		{
			// Every access level is written as its member name; values outside these four throw.
			switch (value)
			{
				case OnlineMeetingAccessLevelType.Locked:
					xmlWriter.WriteValue("Locked");
					break;
				case OnlineMeetingAccessLevelType.Invited:
					xmlWriter.WriteValue("Invited");
					break;
				case OnlineMeetingAccessLevelType.Internal:
					xmlWriter.WriteValue("Internal");
					break;
				case OnlineMeetingAccessLevelType.Everyone:
					xmlWriter.WriteValue("Everyone");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(OnlineMeetingAccessLevelType value)
		{
			// Keep these returns matching the Write switch above.
			switch (value)
			{
				case OnlineMeetingAccessLevelType.Locked:
					return "Locked";
				case OnlineMeetingAccessLevelType.Invited:
					return "Invited";
				case OnlineMeetingAccessLevelType.Internal:
					return "Internal";
				case OnlineMeetingAccessLevelType.Everyone:
					return "Everyone";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// Converts <see cref="PresentersType"/> enumeration to XML value.
	internal class PresentersTypeConverter
	{
		/// Writes the given <paramref name="value"/> to the specified <paramref name="xmlWriter"/>.
		/// <param name="xmlWriter">The <see cref="XmlWriter"/> to which you want to write.</param>
		/// <param name="value">Value that should be written.</param>
		public static void Write(XmlWriter xmlWriter, PresentersType value)
		{
			// Disabled, Internal and Everyone are the only accepted values; anything else throws.
			switch (value)
			{
				case PresentersType.Disabled:
					xmlWriter.WriteValue("Disabled");
					break;
				case PresentersType.Internal:
					xmlWriter.WriteValue("Internal");
					break;
				case PresentersType.Everyone:
					xmlWriter.WriteValue("Everyone");
					break;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// Translates the given value to string in EWS format.
		/// <param name="value">Value that should be converted.</param>
		public static string ToEwsString(PresentersType value)
		{
			// This must return the same texts as Write for each member.
			switch (value)
			{
				case PresentersType.Disabled:
					return "Disabled";
				case PresentersType.Internal:
					return "Internal";
				case PresentersType.Everyone:
					return "Everyone";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
