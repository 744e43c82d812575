/*
 * Reads a task suggestion into an aoygn target. TaskString becomes kpjma, Assignees become a bpjdp
 * array in qsucp, and other names go to the shared EntitySerializer. Assignee records are built by
 * the cached EmailUserSerializer, in the same way MeetingSuggestionSerializer builds attendees.
 */
namespace rtuin
{
	internal class TaskSuggestionSerializer : dlzjm<aoygn>
	{
		private EntitySerializer entitySerializer;

		/// <summary>
		/// Fetched from the cache under EmailUser for each assignee, so it stays null until an
		/// Assignees list with an entry has been read.
		/// </summary>
		private EmailUserSerializer emailUserSerializer;

		public static TaskSuggestionSerializer GetInstance (string elementName)
		{
			var serializer = tjugs.dcvcu<TaskSuggestionSerializer> (elementName);
			if (serializer == null)
			{
				serializer = new TaskSuggestionSerializer (elementName);
				tjugs.bxkbt(serializer);
			}
			return serializer;
		}

		public TaskSuggestionSerializer (string elementName) : base(elementName)
		{
			entitySerializer = EntitySerializer.GetInstance(null);
		}

		public override void pnnag (global::System.Xml.XmlReader reader, aoygn target)
		{
			if (lbfyj(reader))
			{
				kauyc(reader);
			}
			do
			{
				if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
				{
					string name = reader.LocalName;
					if (name == "TaskString")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read ();
							target.kpjma = reader.Value;
						}
					}
					else if (name == "Assignees")
					{
						// The subtree reader scopes the inner loop to the Assignees element, and
						// each EmailUser inside is passed to wfwje as its own nested subtree.
						global::System.Xml.XmlReader assigneesReader = reader.ReadSubtree();
						var assignees = new global::System.Collections.Generic.List<bpjdp>();
						while (rzhry(assigneesReader))
						{
							if (reader.NodeType == global::System.Xml.XmlNodeType.Element && assigneesReader.LocalName == "EmailUser")
							{
								emailUserSerializer = EmailUserSerializer.GetInstance("EmailUser");
								assignees.Add(emailUserSerializer.wfwje(assigneesReader.ReadSubtree()));
								bhzob(reader, "EmailUser");
							}
							kauyc(assigneesReader);
						}
						// Replaced on every Assignees element, with an empty array when that
						// element holds no EmailUser.
						target.qsucp = assignees.ToArray();
					}
					else
					{
						entitySerializer.pnnag(reader, target);
					}
				}
				if (tmjpg)
				{
					kauyc(reader);
				}
			}
			while (xjgse(reader));
		}
	}
}
