/*
 * Fills a UPT with six permission levels, one per folder element name, each converted by JVE.D and
 * paired with a bool field set to true once that level was read. Names outside the six are
 * ignored, since GCV has no fallback reader. YCV uses it for DelegatePermissions.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using Rebex;

	internal class GCV : RO<UPT>
	{
		public GCV(string name)
			: base(name)
		{
		}

		public static GCV SB(string name)
		{
			GCV instance = FO.B<GCV>(name);
			if (instance == null)
			{
				instance = new GCV(name);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(XmlReader reader, UPT result)
		{
			if (LB(reader))
			{
				GB(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "CalendarFolderPermissionLevel":
							// For an empty CalendarFolderPermissionLevel element the case stops
							// here, so result.D and result.J keep whatever values they had.
							if (reader.IsEmptyElement)
							{
								break;
							}
							// Read moves to the child node; for <X>abc</X> that is the text node
							// whose Value "abc" is passed to JVE.D, while <X></X> is not an empty
							// element and lands on the end tag, whose Value is an empty string.
							reader.Read();
							string calendarText = reader.Value;
							result.D = JVE.D(calendarText);
							result.J = true;
							break;

						case "TasksFolderPermissionLevel":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string tasksText = reader.Value;
							result.L = JVE.D(tasksText);
							result.C = true;
							break;

						case "InboxFolderPermissionLevel":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string inboxText = reader.Value;
							result.Q = JVE.D(inboxText);
							result.M = true;
							break;

						case "ContactsFolderPermissionLevel":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string contactsText = reader.Value;
							result.B = JVE.D(contactsText);
							result.N = true;
							break;

						case "NotesFolderPermissionLevel":
							if (reader.IsEmptyElement)
							{
								break;
							}
							reader.Read();
							string notesText = reader.Value;
							result.I = JVE.D(notesText);
							result.U = true;
							break;

						case "JournalFolderPermissionLevel":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string journalText = reader.Value;
								result.O = JVE.D(journalText);
								result.KV = true;
							}
							break;
					}
				}
				if (YB)
				{
					GB(reader);
				}
			}
			while (FB(reader));
		}
	}
}
