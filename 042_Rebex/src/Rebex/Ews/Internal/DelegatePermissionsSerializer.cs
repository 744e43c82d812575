/*
 * Fills a DelegatePermissionsType from six folder permission-level child elements: calendar,
 * tasks, inbox, contacts, notes and journal. Each element's text is turned into a level by
 * DelegateFolderPermissionLevelConverter.Parse, and the matching Specified flag is set to true.
 * That flag lets a caller tell a level read from the XML apart from one left at its default.
 * Element names not in the switch are passed over with no effect, and instances are cached per
 * element name through Create.
 */
using System;
using Rebex.Ews;
using System.Xml;
using Rebex.Mail;

namespace Rebex.Ews.Internal
{
	/// <summary>
	/// Serializes the DelegatePermissionsType schema element.
	/// </summary>
	internal class DelegatePermissionsSerializer : XmlSerializer<DelegatePermissionsType>
	{
		public static DelegatePermissionsSerializer Create(string elementName)
		{
			DelegatePermissionsSerializer instance = XmlSerializer.GetCached<DelegatePermissionsSerializer>(elementName);
			if (instance == null)
			{
				instance = new DelegatePermissionsSerializer(elementName);
				XmlSerializer.AddToCache(instance);
			}
			return instance;
		}

		public DelegatePermissionsSerializer(string elementName) : base(elementName)
		{
		}

		/// <summary>
		/// Each case follows one pattern: an empty element such as
		/// &lt;CalendarFolderPermissionLevel/&gt; leaves both the level and its Specified flag
		/// untouched, and otherwise one Read moves onto the content node whose Value is parsed.
		/// </summary>
		public override void ReadContent(XmlReader reader, DelegatePermissionsType value)
		{
			if (BeginElement(reader))
			{
				Advance(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "CalendarFolderPermissionLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string calendarLevel = reader.Value;
							value.CalendarFolderPermissionLevel = DelegateFolderPermissionLevelConverter.Parse(calendarLevel);
							// Specified is set only after Parse returns, so a parse that throws
							// leaves the flag false for that folder.
							value.CalendarFolderPermissionLevelSpecified = true;
						}
						break;
					case "TasksFolderPermissionLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string tasksLevel = reader.Value;
							value.TasksFolderPermissionLevel = DelegateFolderPermissionLevelConverter.Parse(tasksLevel);
							value.TasksFolderPermissionLevelSpecified = true;
						}
						break;
					case "InboxFolderPermissionLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string inboxLevel = reader.Value;
							value.InboxFolderPermissionLevel = DelegateFolderPermissionLevelConverter.Parse(inboxLevel);
							value.InboxFolderPermissionLevelSpecified = true;
						}
						break;
					case "ContactsFolderPermissionLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string contactsLevel = reader.Value;
							value.ContactsFolderPermissionLevel = DelegateFolderPermissionLevelConverter.Parse(contactsLevel);
							value.ContactsFolderPermissionLevelSpecified = true;
						}
						break;
					case "NotesFolderPermissionLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string notesLevel = reader.Value;
							value.NotesFolderPermissionLevel = DelegateFolderPermissionLevelConverter.Parse(notesLevel);
							value.NotesFolderPermissionLevelSpecified = true;
						}
						break;
					case "JournalFolderPermissionLevel":
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string journalLevel = reader.Value;
							value.JournalFolderPermissionLevel = DelegateFolderPermissionLevelConverter.Parse(journalLevel);
							value.JournalFolderPermissionLevelSpecified = true;
						}
						break;
					}
				}
				if (AdvanceAfterElement)
				{
					Advance(reader);
				}
			}
			while (HasMoreElements(reader));
		}
	}
}
