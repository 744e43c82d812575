/*
 * Maps enumeration values to the fixed text written into XML, with one helper class per
 * enumeration. Each class pairs a writer method with a ToString method. The writer pushes the text
 * into an XmlWriter at its current position, and ToString returns exactly the same text as a
 * string. Both methods switch over the named members and throw ArgumentOutOfRangeException for
 * anything else, such as an integer cast to the enum that matches no member. The classes keep no
 * state. The only ordering rule is that the caller opens the attribute or element before a writer
 * method runs and closes it afterwards.
 */
using System;
using System.Xml;

namespace Microsoft.Exchange.WebServices.Data
{
	/// <summary>
	/// Helper for BodyType, which has two accepted members, HTML and Text, each written with its
	/// name's exact capitalization.
	/// </summary>
	internal class BodyTypeUtilities
	{
		/// <summary>
		/// Writes only the value text, never the attribute name or quotes, so the caller must
		/// already have started the attribute on writer. For BodyType.HTML the writer receives
		/// "HTML".
		/// </summary>
		public static void WriteBodyTypeAttributeValue(XmlWriter writer, BodyType value)
		{
			switch (value)
			{
			case BodyType.HTML:
				writer.WriteValue("HTML");
				break;
			case BodyType.Text:
				writer.WriteValue("Text");
				break;
			default:
				// An unnamed value throws before anything reaches the writer, so the XML output is
				// left unchanged. The exception's ParamName is "value".
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same text that WriteBodyTypeAttributeValue writes for the same input. Keep
		/// the two switches identical, or strings built with this method will stop matching the
		/// written XML.
		/// </summary>
		public static string ToString(BodyType value)
		{
			switch (value)
			{
			case BodyType.HTML:
				return "HTML";
			case BodyType.Text:
				return "Text";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for MailboxType, accepting eight members from Unknown to GroupMailbox, each rendered
	/// as its own member name.
	/// </summary>
	internal class MailboxTypeUtilities
	{
		/// <summary>
		/// Chooses the text by switch and passes it to writer.WriteValue; MailboxType.PublicDL, for
		/// example, puts "PublicDL" into the open attribute. A null writer fails only for named
		/// values, because unnamed ones reach the throwing default before writer is touched.
		/// </summary>
		public static void WriteMailboxTypeAttributeValue(XmlWriter writer, MailboxType value)
		{
			switch (value)
			{
			case MailboxType.Unknown:
				writer.WriteValue("Unknown");
				break;
			case MailboxType.OneOff:
				writer.WriteValue("OneOff");
				break;
			case MailboxType.Mailbox:
				writer.WriteValue("Mailbox");
				break;
			case MailboxType.PublicDL:
				writer.WriteValue("PublicDL");
				break;
			case MailboxType.PrivateDL:
				writer.WriteValue("PrivateDL");
				break;
			case MailboxType.Contact:
				writer.WriteValue("Contact");
				break;
			case MailboxType.PublicFolder:
				writer.WriteValue("PublicFolder");
				break;
			case MailboxType.GroupMailbox:
				writer.WriteValue("GroupMailbox");
				break;
			default:
				// string.Format renders an enum value that names no member as its number. So if 42
				// is not a member, (MailboxType)42 yields "Argument value '42' is out of range of
				// valid values."
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Mirrors the writer's eight cases. A member added to MailboxType has to be added to both
		/// switches, or it falls into the throwing default in each.
		/// </summary>
		public static string ToString(MailboxType value)
		{
			switch (value)
			{
			case MailboxType.Unknown:
				return "Unknown";
			case MailboxType.OneOff:
				return "OneOff";
			case MailboxType.Mailbox:
				return "Mailbox";
			case MailboxType.PublicDL:
				return "PublicDL";
			case MailboxType.PrivateDL:
				return "PrivateDL";
			case MailboxType.Contact:
				return "Contact";
			case MailboxType.PublicFolder:
				return "PublicFolder";
			case MailboxType.GroupMailbox:
				return "GroupMailbox";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for WellKnownFolderName. Unlike every other class here, its texts are the member
	/// names in all lower case, such as "deleteditems" for DeletedItems.
	/// </summary>
	internal class WellKnownFolderNameUtilities
	{
		/// <summary>
		/// Writes the lower-case folder text into the current attribute. The case is part of the
		/// value: an ordinal comparison treats "Inbox" and "inbox" as different strings, so the
		/// spellings below must not be changed casually.
		/// </summary>
		public static void WriteWellKnownFolderNameAttributeValue(XmlWriter writer, WellKnownFolderName value)
		{
			switch (value)
			{
			case WellKnownFolderName.Calendar:
				writer.WriteValue("calendar");
				break;
			case WellKnownFolderName.Contacts:
				writer.WriteValue("contacts");
				break;
			case WellKnownFolderName.DeletedItems:
				writer.WriteValue("deleteditems");
				break;
			case WellKnownFolderName.Drafts:
				writer.WriteValue("drafts");
				break;
			case WellKnownFolderName.Inbox:
				writer.WriteValue("inbox");
				break;
			case WellKnownFolderName.Journal:
				writer.WriteValue("journal");
				break;
			case WellKnownFolderName.Notes:
				writer.WriteValue("notes");
				break;
			case WellKnownFolderName.Outbox:
				writer.WriteValue("outbox");
				break;
			case WellKnownFolderName.SentItems:
				writer.WriteValue("sentitems");
				break;
			case WellKnownFolderName.Tasks:
				writer.WriteValue("tasks");
				break;
			case WellKnownFolderName.MsgFolderRoot:
				writer.WriteValue("msgfolderroot");
				break;
			case WellKnownFolderName.PublicFoldersRoot:
				writer.WriteValue("publicfoldersroot");
				break;
			case WellKnownFolderName.Root:
				writer.WriteValue("root");
				break;
			case WellKnownFolderName.JunkEmail:
				writer.WriteValue("junkemail");
				break;
			case WellKnownFolderName.SearchFolders:
				writer.WriteValue("searchfolders");
				break;
			case WellKnownFolderName.VoiceMail:
				writer.WriteValue("voicemail");
				break;
			case WellKnownFolderName.RecoverableItemsRoot:
				writer.WriteValue("recoverableitemsroot");
				break;
			case WellKnownFolderName.RecoverableItemsDeletions:
				writer.WriteValue("recoverableitemsdeletions");
				break;
			case WellKnownFolderName.RecoverableItemsVersions:
				writer.WriteValue("recoverableitemsversions");
				break;
			case WellKnownFolderName.RecoverableItemsPurges:
				writer.WriteValue("recoverableitemspurges");
				break;
			// Each archive member reuses the matching non-archive text with an "archive" prefix;
			// ArchiveDeletedItems, for example, becomes "archivedeleteditems".
			case WellKnownFolderName.ArchiveRoot:
				writer.WriteValue("archiveroot");
				break;
			case WellKnownFolderName.ArchiveMsgFolderRoot:
				writer.WriteValue("archivemsgfolderroot");
				break;
			case WellKnownFolderName.ArchiveDeletedItems:
				writer.WriteValue("archivedeleteditems");
				break;
			case WellKnownFolderName.ArchiveRecoverableItemsRoot:
				writer.WriteValue("archiverecoverableitemsroot");
				break;
			case WellKnownFolderName.ArchiveRecoverableItemsDeletions:
				writer.WriteValue("archiverecoverableitemsdeletions");
				break;
			case WellKnownFolderName.ArchiveRecoverableItemsVersions:
				writer.WriteValue("archiverecoverableitemsversions");
				break;
			case WellKnownFolderName.ArchiveRecoverableItemsPurges:
				writer.WriteValue("archiverecoverableitemspurges");
				break;
			case WellKnownFolderName.SyncIssues:
				writer.WriteValue("syncissues");
				break;
			case WellKnownFolderName.Conflicts:
				writer.WriteValue("conflicts");
				break;
			case WellKnownFolderName.LocalFailures:
				writer.WriteValue("localfailures");
				break;
			case WellKnownFolderName.ServerFailures:
				writer.WriteValue("serverfailures");
				break;
			case WellKnownFolderName.RecipientCache:
				writer.WriteValue("recipientcache");
				break;
			case WellKnownFolderName.QuickContacts:
				writer.WriteValue("quickcontacts");
				break;
			case WellKnownFolderName.ConversationHistory:
				writer.WriteValue("conversationhistory");
				break;
			case WellKnownFolderName.AdminAuditLogs:
				writer.WriteValue("adminauditlogs");
				break;
			case WellKnownFolderName.ToDoSearch:
				writer.WriteValue("todosearch");
				break;
			case WellKnownFolderName.MyContacts:
				writer.WriteValue("mycontacts");
				break;
			case WellKnownFolderName.Directory:
				writer.WriteValue("directory");
				break;
			case WellKnownFolderName.IMContactList:
				writer.WriteValue("imcontactlist");
				break;
			case WellKnownFolderName.PeopleConnect:
				writer.WriteValue("peopleconnect");
				break;
			case WellKnownFolderName.Favorites:
				writer.WriteValue("favorites");
				break;
			default:
				// Any value outside the forty-one cases above throws here, and nothing is written
				// to the writer.
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same lower-case text as the writer. ToString(WellKnownFolderName.SentItems)
		/// therefore gives "sentitems", not "SentItems", which Enum.ToString on the value would
		/// give.
		/// </summary>
		public static string ToString(WellKnownFolderName value)
		{
			switch (value)
			{
			case WellKnownFolderName.Calendar:
				return "calendar";
			case WellKnownFolderName.Contacts:
				return "contacts";
			case WellKnownFolderName.DeletedItems:
				return "deleteditems";
			case WellKnownFolderName.Drafts:
				return "drafts";
			case WellKnownFolderName.Inbox:
				return "inbox";
			case WellKnownFolderName.Journal:
				return "journal";
			case WellKnownFolderName.Notes:
				return "notes";
			case WellKnownFolderName.Outbox:
				return "outbox";
			case WellKnownFolderName.SentItems:
				return "sentitems";
			case WellKnownFolderName.Tasks:
				return "tasks";
			case WellKnownFolderName.MsgFolderRoot:
				return "msgfolderroot";
			case WellKnownFolderName.PublicFoldersRoot:
				return "publicfoldersroot";
			case WellKnownFolderName.Root:
				return "root";
			case WellKnownFolderName.JunkEmail:
				return "junkemail";
			case WellKnownFolderName.SearchFolders:
				return "searchfolders";
			case WellKnownFolderName.VoiceMail:
				return "voicemail";
			case WellKnownFolderName.RecoverableItemsRoot:
				return "recoverableitemsroot";
			case WellKnownFolderName.RecoverableItemsDeletions:
				return "recoverableitemsdeletions";
			case WellKnownFolderName.RecoverableItemsVersions:
				return "recoverableitemsversions";
			case WellKnownFolderName.RecoverableItemsPurges:
				return "recoverableitemspurges";
			case WellKnownFolderName.ArchiveRoot:
				return "archiveroot";
			case WellKnownFolderName.ArchiveMsgFolderRoot:
				return "archivemsgfolderroot";
			case WellKnownFolderName.ArchiveDeletedItems:
				return "archivedeleteditems";
			case WellKnownFolderName.ArchiveRecoverableItemsRoot:
				return "archiverecoverableitemsroot";
			case WellKnownFolderName.ArchiveRecoverableItemsDeletions:
				return "archiverecoverableitemsdeletions";
			case WellKnownFolderName.ArchiveRecoverableItemsVersions:
				return "archiverecoverableitemsversions";
			case WellKnownFolderName.ArchiveRecoverableItemsPurges:
				return "archiverecoverableitemspurges";
			case WellKnownFolderName.SyncIssues:
				return "syncissues";
			case WellKnownFolderName.Conflicts:
				return "conflicts";
			case WellKnownFolderName.LocalFailures:
				return "localfailures";
			case WellKnownFolderName.ServerFailures:
				return "serverfailures";
			case WellKnownFolderName.RecipientCache:
				return "recipientcache";
			case WellKnownFolderName.QuickContacts:
				return "quickcontacts";
			case WellKnownFolderName.ConversationHistory:
				return "conversationhistory";
			case WellKnownFolderName.AdminAuditLogs:
				return "adminauditlogs";
			case WellKnownFolderName.ToDoSearch:
				return "todosearch";
			case WellKnownFolderName.MyContacts:
				return "mycontacts";
			case WellKnownFolderName.Directory:
				return "directory";
			case WellKnownFolderName.IMContactList:
				return "imcontactlist";
			case WellKnownFolderName.PeopleConnect:
				return "peopleconnect";
			case WellKnownFolderName.Favorites:
				return "favorites";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for AddressSourceType with six members. None is one of them, so it writes "None"
	/// rather than being treated as absent.
	/// </summary>
	internal class AddressSourceTypeUtilities
	{
		/// <summary>
		/// Writes the member name as the attribute value; AddressSourceType.Device, for example,
		/// becomes "Device". Any other value throws before the writer is used.
		/// </summary>
		public static void WriteAddressSourceTypeAttributeValue(XmlWriter writer, AddressSourceType value)
		{
			switch (value)
			{
			case AddressSourceType.None:
				writer.WriteValue("None");
				break;
			case AddressSourceType.LocationServices:
				writer.WriteValue("LocationServices");
				break;
			case AddressSourceType.PhonebookServices:
				writer.WriteValue("PhonebookServices");
				break;
			case AddressSourceType.Device:
				writer.WriteValue("Device");
				break;
			case AddressSourceType.Contact:
				writer.WriteValue("Contact");
				break;
			case AddressSourceType.Resource:
				writer.WriteValue("Resource");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Text for text, this matches the writer's switch, so a value serialized by either method
		/// reads the same.
		/// </summary>
		public static string ToString(AddressSourceType value)
		{
			switch (value)
			{
			case AddressSourceType.None:
				return "None";
			case AddressSourceType.LocationServices:
				return "LocationServices";
			case AddressSourceType.PhonebookServices:
				return "PhonebookServices";
			case AddressSourceType.Device:
				return "Device";
			case AddressSourceType.Contact:
				return "Contact";
			case AddressSourceType.Resource:
				return "Resource";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for ClientExtensionProvidedTo. Only Everyone and SpecificUsers are accepted, and any
	/// other value throws.
	/// </summary>
	internal class ClientExtensionProvidedToUtilities
	{
		/// <summary>
		/// Writes "Everyone" or "SpecificUsers" into whatever attribute the caller has open on
		/// writer.
		/// </summary>
		public static void WriteClientExtensionProvidedToAttributeValue(XmlWriter writer, ClientExtensionProvidedTo value)
		{
			switch (value)
			{
			case ClientExtensionProvidedTo.Everyone:
				writer.WriteValue("Everyone");
				break;
			case ClientExtensionProvidedTo.SpecificUsers:
				writer.WriteValue("SpecificUsers");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same two mappings as the writer, returned as a string instead of written.
		/// </summary>
		public static string ToString(ClientExtensionProvidedTo value)
		{
			switch (value)
			{
			case ClientExtensionProvidedTo.Everyone:
				return "Everyone";
			case ClientExtensionProvidedTo.SpecificUsers:
				return "SpecificUsers";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for ExtensionType with three members. "MarketPlace" keeps the capital P of the member
	/// name.
	/// </summary>
	internal class ExtensionTypeUtilities
	{
		/// <summary>
		/// Writes the chosen text at the writer's current position. Because only the value is
		/// emitted, the caller still controls the attribute name and must close it.
		/// </summary>
		public static void WriteExtensionTypeAttributeValue(XmlWriter writer, ExtensionType value)
		{
			switch (value)
			{
			case ExtensionType.Default:
				writer.WriteValue("Default");
				break;
			case ExtensionType.Private:
				writer.WriteValue("Private");
				break;
			case ExtensionType.MarketPlace:
				writer.WriteValue("MarketPlace");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the writer's text for the same member. Anything beyond Default, Private and
		/// MarketPlace throws.
		/// </summary>
		public static string ToString(ExtensionType value)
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
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for ExtensionInstallScope with four members. None and Default are both valid values
	/// with their own text, so neither stands for a missing value.
	/// </summary>
	internal class ExtensionInstallScopeUtilities
	{
		/// <summary>
		/// ExtensionInstallScope.Organization, for example, is written as "Organization". An
		/// unnamed value throws and leaves the writer untouched.
		/// </summary>
		public static void WriteExtensionInstallScopeAttributeValue(XmlWriter writer, ExtensionInstallScope value)
		{
			switch (value)
			{
			case ExtensionInstallScope.None:
				writer.WriteValue("None");
				break;
			case ExtensionInstallScope.User:
				writer.WriteValue("User");
				break;
			case ExtensionInstallScope.Organization:
				writer.WriteValue("Organization");
				break;
			case ExtensionInstallScope.Default:
				writer.WriteValue("Default");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Keep this switch in step with the writer above so both produce the same four strings.
		/// </summary>
		public static string ToString(ExtensionInstallScope value)
		{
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
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for SendPrompt with three members: None, Send and VotingOption.
	/// </summary>
	internal class SendPromptUtilities
	{
		/// <summary>
		/// Emits the member's name into the open attribute. SendPrompt.VotingOption becomes
		/// "VotingOption".
		/// </summary>
		public static void WriteSendPromptAttributeValue(XmlWriter writer, SendPrompt value)
		{
			switch (value)
			{
			case SendPrompt.None:
				writer.WriteValue("None");
				break;
			case SendPrompt.Send:
				writer.WriteValue("Send");
				break;
			case SendPrompt.VotingOption:
				writer.WriteValue("VotingOption");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same string the writer would emit. Other values throw the same exception.
		/// </summary>
		public static string ToString(SendPrompt value)
		{
			switch (value)
			{
			case SendPrompt.None:
				return "None";
			case SendPrompt.Send:
				return "Send";
			case SendPrompt.VotingOption:
				return "VotingOption";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for SensitivityChoicesType. That enum lives in the Rebex.Exchange namespace rather
	/// than this one, which is why every reference is fully qualified.
	/// </summary>
	internal class SensitivityChoicesTypeUtilities
	{
		/// <summary>
		/// Writes one of four texts, Normal, Personal, Private or Confidential, each taken directly
		/// from the member name.
		/// </summary>
		public static void WriteSensitivityChoicesTypeAttributeValue(XmlWriter writer, Rebex.Exchange.SensitivityChoicesType value)
		{
			switch (value)
			{
			case Rebex.Exchange.SensitivityChoicesType.Normal:
				writer.WriteValue("Normal");
				break;
			case Rebex.Exchange.SensitivityChoicesType.Personal:
				writer.WriteValue("Personal");
				break;
			case Rebex.Exchange.SensitivityChoicesType.Private:
				writer.WriteValue("Private");
				break;
			case Rebex.Exchange.SensitivityChoicesType.Confidential:
				writer.WriteValue("Confidential");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same four mappings as the writer. An unknown value throws instead of falling back to
		/// "Normal".
		/// </summary>
		public static string ToString(Rebex.Exchange.SensitivityChoicesType value)
		{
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
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for LegacyFreeBusyStatus with six statuses. "OOF" is written in capitals, exactly as
	/// the member is named.
	/// </summary>
	internal class LegacyFreeBusyStatusUtilities
	{
		/// <summary>
		/// For LegacyFreeBusyStatus.WorkingElsewhere the writer receives "WorkingElsewhere". Values
		/// outside the six throw before any output.
		/// </summary>
		public static void WriteLegacyFreeBusyStatusAttributeValue(XmlWriter writer, LegacyFreeBusyStatus value)
		{
			switch (value)
			{
			case LegacyFreeBusyStatus.Free:
				writer.WriteValue("Free");
				break;
			case LegacyFreeBusyStatus.Tentative:
				writer.WriteValue("Tentative");
				break;
			case LegacyFreeBusyStatus.Busy:
				writer.WriteValue("Busy");
				break;
			case LegacyFreeBusyStatus.OOF:
				writer.WriteValue("OOF");
				break;
			case LegacyFreeBusyStatus.WorkingElsewhere:
				writer.WriteValue("WorkingElsewhere");
				break;
			case LegacyFreeBusyStatus.NoData:
				writer.WriteValue("NoData");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the writer's text for the status, so both paths spell NoData as "NoData".
		/// </summary>
		public static string ToString(LegacyFreeBusyStatus value)
		{
			switch (value)
			{
			case LegacyFreeBusyStatus.Free:
				return "Free";
			case LegacyFreeBusyStatus.Tentative:
				return "Tentative";
			case LegacyFreeBusyStatus.Busy:
				return "Busy";
			case LegacyFreeBusyStatus.OOF:
				return "OOF";
			case LegacyFreeBusyStatus.WorkingElsewhere:
				return "WorkingElsewhere";
			case LegacyFreeBusyStatus.NoData:
				return "NoData";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for AppointmentType, accepting Single, Occurrence, Exception and RecurringMaster.
	/// </summary>
	internal class AppointmentTypeUtilities
	{
		/// <summary>
		/// Writes the member name into the current attribute. AppointmentType.Exception is the text
		/// "Exception", not an exception object.
		/// </summary>
		public static void WriteAppointmentTypeAttributeValue(XmlWriter writer, AppointmentType value)
		{
			switch (value)
			{
			case AppointmentType.Single:
				writer.WriteValue("Single");
				break;
			case AppointmentType.Occurrence:
				writer.WriteValue("Occurrence");
				break;
			case AppointmentType.Exception:
				writer.WriteValue("Exception");
				break;
			case AppointmentType.RecurringMaster:
				writer.WriteValue("RecurringMaster");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same four strings as the writer. An undefined value throws with its number in the
		/// message.
		/// </summary>
		public static string ToString(AppointmentType value)
		{
			switch (value)
			{
			case AppointmentType.Single:
				return "Single";
			case AppointmentType.Occurrence:
				return "Occurrence";
			case AppointmentType.Exception:
				return "Exception";
			case AppointmentType.RecurringMaster:
				return "RecurringMaster";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for MeetingResponseType with six members, including Unknown and NoResponseReceived as
	/// distinct values.
	/// </summary>
	internal class MeetingResponseTypeUtilities
	{
		/// <summary>
		/// Writes the chosen response text, for example "Accept" for MeetingResponseType.Accept,
		/// into the attribute the caller opened.
		/// </summary>
		public static void WriteMeetingResponseTypeAttributeValue(XmlWriter writer, MeetingResponseType value)
		{
			switch (value)
			{
			case MeetingResponseType.Unknown:
				writer.WriteValue("Unknown");
				break;
			case MeetingResponseType.Organizer:
				writer.WriteValue("Organizer");
				break;
			case MeetingResponseType.Tentative:
				writer.WriteValue("Tentative");
				break;
			case MeetingResponseType.Accept:
				writer.WriteValue("Accept");
				break;
			case MeetingResponseType.Decline:
				writer.WriteValue("Decline");
				break;
			case MeetingResponseType.NoResponseReceived:
				writer.WriteValue("NoResponseReceived");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Mirrors the writer's six cases; adding a member means adding it here too.
		/// </summary>
		public static string ToString(MeetingResponseType value)
		{
			switch (value)
			{
			case MeetingResponseType.Unknown:
				return "Unknown";
			case MeetingResponseType.Organizer:
				return "Organizer";
			case MeetingResponseType.Tentative:
				return "Tentative";
			case MeetingResponseType.Accept:
				return "Accept";
			case MeetingResponseType.Decline:
				return "Decline";
			case MeetingResponseType.NoResponseReceived:
				return "NoResponseReceived";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for Month. All twelve members are written as full English month names, never as
	/// numbers.
	/// </summary>
	internal class MonthUtilities
	{
		/// <summary>
		/// Month.March, for example, writes "March". Any value outside the twelve throws before the
		/// writer is used.
		/// </summary>
		public static void WriteMonthAttributeValue(XmlWriter writer, Month value)
		{
			switch (value)
			{
			case Month.January:
				writer.WriteValue("January");
				break;
			case Month.February:
				writer.WriteValue("February");
				break;
			case Month.March:
				writer.WriteValue("March");
				break;
			case Month.April:
				writer.WriteValue("April");
				break;
			case Month.May:
				writer.WriteValue("May");
				break;
			case Month.June:
				writer.WriteValue("June");
				break;
			case Month.July:
				writer.WriteValue("July");
				break;
			case Month.August:
				writer.WriteValue("August");
				break;
			case Month.September:
				writer.WriteValue("September");
				break;
			case Month.October:
				writer.WriteValue("October");
				break;
			case Month.November:
				writer.WriteValue("November");
				break;
			case Month.December:
				writer.WriteValue("December");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same month name the writer emits for the same member.
		/// </summary>
		public static string ToString(Month value)
		{
			switch (value)
			{
			case Month.January:
				return "January";
			case Month.February:
				return "February";
			case Month.March:
				return "March";
			case Month.April:
				return "April";
			case Month.May:
				return "May";
			case Month.June:
				return "June";
			case Month.July:
				return "July";
			case Month.August:
				return "August";
			case Month.September:
				return "September";
			case Month.October:
				return "October";
			case Month.November:
				return "November";
			case Month.December:
				return "December";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for DayOfTheWeekIndex with five members. The fifth is "Last"; there is no "Fifth".
	/// </summary>
	internal class DayOfTheWeekIndexUtilities
	{
		/// <summary>
		/// Writes the ordinal text, so DayOfTheWeekIndex.Third becomes "Third". Unnamed values
		/// throw.
		/// </summary>
		public static void WriteDayOfTheWeekIndexAttributeValue(XmlWriter writer, DayOfTheWeekIndex value)
		{
			switch (value)
			{
			case DayOfTheWeekIndex.First:
				writer.WriteValue("First");
				break;
			case DayOfTheWeekIndex.Second:
				writer.WriteValue("Second");
				break;
			case DayOfTheWeekIndex.Third:
				writer.WriteValue("Third");
				break;
			case DayOfTheWeekIndex.Fourth:
				writer.WriteValue("Fourth");
				break;
			case DayOfTheWeekIndex.Last:
				writer.WriteValue("Last");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same five mappings as the writer, returned as a string.
		/// </summary>
		public static string ToString(DayOfTheWeekIndex value)
		{
			switch (value)
			{
			case DayOfTheWeekIndex.First:
				return "First";
			case DayOfTheWeekIndex.Second:
				return "Second";
			case DayOfTheWeekIndex.Third:
				return "Third";
			case DayOfTheWeekIndex.Fourth:
				return "Fourth";
			case DayOfTheWeekIndex.Last:
				return "Last";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for DayOfTheWeek, ten members in all: seven single days plus the group values Day,
	/// Weekday and WeekendDay.
	/// </summary>
	internal class DayOfTheWeekUtilities
	{
		/// <summary>
		/// Writes the day or group name; DayOfTheWeek.WeekendDay becomes "WeekendDay". Anything
		/// else throws without writing.
		/// </summary>
		public static void WriteDayOfTheWeekAttributeValue(XmlWriter writer, DayOfTheWeek value)
		{
			switch (value)
			{
			case DayOfTheWeek.Sunday:
				writer.WriteValue("Sunday");
				break;
			case DayOfTheWeek.Monday:
				writer.WriteValue("Monday");
				break;
			case DayOfTheWeek.Tuesday:
				writer.WriteValue("Tuesday");
				break;
			case DayOfTheWeek.Wednesday:
				writer.WriteValue("Wednesday");
				break;
			case DayOfTheWeek.Thursday:
				writer.WriteValue("Thursday");
				break;
			case DayOfTheWeek.Friday:
				writer.WriteValue("Friday");
				break;
			case DayOfTheWeek.Saturday:
				writer.WriteValue("Saturday");
				break;
			case DayOfTheWeek.Day:
				writer.WriteValue("Day");
				break;
			case DayOfTheWeek.Weekday:
				writer.WriteValue("Weekday");
				break;
			case DayOfTheWeek.WeekendDay:
				writer.WriteValue("WeekendDay");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Keeps the writer's ten strings, so group values round-trip with the same spelling as
		/// single days.
		/// </summary>
		public static string ToString(DayOfTheWeek value)
		{
			switch (value)
			{
			case DayOfTheWeek.Sunday:
				return "Sunday";
			case DayOfTheWeek.Monday:
				return "Monday";
			case DayOfTheWeek.Tuesday:
				return "Tuesday";
			case DayOfTheWeek.Wednesday:
				return "Wednesday";
			case DayOfTheWeek.Thursday:
				return "Thursday";
			case DayOfTheWeek.Friday:
				return "Friday";
			case DayOfTheWeek.Saturday:
				return "Saturday";
			case DayOfTheWeek.Day:
				return "Day";
			case DayOfTheWeek.Weekday:
				return "Weekday";
			case DayOfTheWeek.WeekendDay:
				return "WeekendDay";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for TransitionTargetKind, accepting only Period and Group.
	/// </summary>
	internal class TransitionTargetKindUtilities
	{
		/// <summary>
		/// Writes "Period" or "Group" into the caller's open attribute, and throws for any other
		/// value.
		/// </summary>
		public static void WriteTransitionTargetKindAttributeValue(XmlWriter writer, TransitionTargetKind value)
		{
			switch (value)
			{
			case TransitionTargetKind.Period:
				writer.WriteValue("Period");
				break;
			case TransitionTargetKind.Group:
				writer.WriteValue("Group");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the same two strings as the writer.
		/// </summary>
		public static string ToString(TransitionTargetKind value)
		{
			switch (value)
			{
			case TransitionTargetKind.Period:
				return "Period";
			case TransitionTargetKind.Group:
				return "Group";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for LobbyBypass with two members, Disabled and EnabledForGatewayParticipants.
	/// </summary>
	internal class LobbyBypassUtilities
	{
		/// <summary>
		/// Writes the full member name; EnabledForGatewayParticipants is emitted whole, not
		/// shortened.
		/// </summary>
		public static void WriteLobbyBypassAttributeValue(XmlWriter writer, LobbyBypass value)
		{
			switch (value)
			{
			case LobbyBypass.Disabled:
				writer.WriteValue("Disabled");
				break;
			case LobbyBypass.EnabledForGatewayParticipants:
				writer.WriteValue("EnabledForGatewayParticipants");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same two mappings as the writer. Other values throw.
		/// </summary>
		public static string ToString(LobbyBypass value)
		{
			switch (value)
			{
			case LobbyBypass.Disabled:
				return "Disabled";
			case LobbyBypass.EnabledForGatewayParticipants:
				return "EnabledForGatewayParticipants";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for OnlineMeetingAccessLevel with four members: Locked, Invited, Internal and
	/// Everyone.
	/// </summary>
	internal class OnlineMeetingAccessLevelUtilities
	{
		/// <summary>
		/// Writes the access level's name, for example "Internal", at the writer's current
		/// position. An unnamed value throws first.
		/// </summary>
		public static void WriteOnlineMeetingAccessLevelAttributeValue(XmlWriter writer, OnlineMeetingAccessLevel value)
		{
			switch (value)
			{
			case OnlineMeetingAccessLevel.Locked:
				writer.WriteValue("Locked");
				break;
			case OnlineMeetingAccessLevel.Invited:
				writer.WriteValue("Invited");
				break;
			case OnlineMeetingAccessLevel.Internal:
				writer.WriteValue("Internal");
				break;
			case OnlineMeetingAccessLevel.Everyone:
				writer.WriteValue("Everyone");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Returns the writer's text for the same level, keeping both serialization paths aligned.
		/// </summary>
		public static string ToString(OnlineMeetingAccessLevel value)
		{
			switch (value)
			{
			case OnlineMeetingAccessLevel.Locked:
				return "Locked";
			case OnlineMeetingAccessLevel.Invited:
				return "Invited";
			case OnlineMeetingAccessLevel.Internal:
				return "Internal";
			case OnlineMeetingAccessLevel.Everyone:
				return "Everyone";
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}

	/// <summary>
	/// Helper for Presenters with three members: Disabled, Internal and Everyone.
	/// </summary>
	internal class PresentersUtilities
	{
		/// <summary>
		/// Writes the member name into the open attribute; Presenters.Everyone becomes "Everyone".
		/// </summary>
		public static void WritePresentersAttributeValue(XmlWriter writer, Presenters value)
		{
			switch (value)
			{
			case Presenters.Disabled:
				writer.WriteValue("Disabled");
				break;
			case Presenters.Internal:
				writer.WriteValue("Internal");
				break;
			case Presenters.Everyone:
				writer.WriteValue("Everyone");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// Same three strings as the writer. Any other value throws.
		/// </summary>
		public static string ToString(Presenters value)
		{
			switch (value)
			{
			case Presenters.Disabled:
				return "Disabled";
			case Presenters.Internal:
				return "Internal";
			case Presenters.Everyone:
				return "Everyone";
			default:
				// As in every helper here, the message embeds the rejected value, so a bad cast
				// shows its number in the exception text.
				throw new ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
