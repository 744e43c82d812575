/*
 * Reads a transitions group into a tdowk. Id is read as a string. Each Transition,
 * AbsoluteDateTransition, RecurringDayTransition or RecurringDateTransition child is parsed by its
 * own reader from a subtree reader and added to one list in document order. The list replaces
 * vswsf only after the loop ends.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace swhhl
{
	internal class TransitionsGroupSerializer : jfyfr<tdowk>
	{
		private AbsoluteDateTransitionSerializer absoluteDateTransitionSerializer;

		private RecurringDayTransitionSerializer recurringDayTransitionSerializer;

		private RecurringDateTransitionSerializer recurringDateTransitionSerializer;

		private TransitionSerializer transitionSerializer;

		public static TransitionsGroupSerializer GetInstance(string name)
		{
			TransitionsGroupSerializer instance = sjlds.unyqj<TransitionsGroupSerializer>(name);
			if (instance == null)
			{
				instance = new TransitionsGroupSerializer(name);
				sjlds.qodtg(instance);
			}
			return instance;
		}

		public TransitionsGroupSerializer(string name) : base(name)
		{
		}

		public override void hvknw(XmlReader reader, tdowk group)
		{
			if (qrglm(reader))
			{
				ovlpi(reader);
			}
			// Seeding the list from the existing vswsf keeps transitions already on the group and
			// appends new ones after them. With a null vswsf and no transition children, the group
			// ends with an empty array.
			List<gsots> list = ((group.vswsf != null) ? new List<gsots>(group.vswsf) : new List<gsots>());
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					if (elementName != null)
					{
						// AbsoluteDateTransition and RecurringDayTransition both have 22
						// characters and share a case, while RecurringDateTransition has 23 and
						// Transition has 10.
						switch (elementName.Length)
						{
						case 2:
							if (elementName == "Id")
							{
								group.wefyr = reader.ReadContentAsString();
							}
							break;
						case 10:
							if (elementName == "Transition")
							{
								transitionSerializer = TransitionSerializer.GetInstance("Transition");
								list.Add(transitionSerializer.qhyjz(reader.ReadSubtree()));
								hucxs(reader, "Transition");
							}
							break;
						case 22:
							if (elementName == "AbsoluteDateTransition")
							{
								absoluteDateTransitionSerializer = AbsoluteDateTransitionSerializer.GetInstance("AbsoluteDateTransition");
								list.Add(absoluteDateTransitionSerializer.qhyjz(reader.ReadSubtree()));
								hucxs(reader, "AbsoluteDateTransition");
							}
							else if (elementName == "RecurringDayTransition")
							{
								recurringDayTransitionSerializer = RecurringDayTransitionSerializer.GetInstance("RecurringDayTransition");
								list.Add(recurringDayTransitionSerializer.qhyjz(reader.ReadSubtree()));
								hucxs(reader, "RecurringDayTransition");
							}
							break;
						case 23:
							if (elementName == "RecurringDateTransition")
							{
								recurringDateTransitionSerializer = RecurringDateTransitionSerializer.GetInstance("RecurringDateTransition");
								list.Add(recurringDateTransitionSerializer.qhyjz(reader.ReadSubtree()));
								hucxs(reader, "RecurringDateTransition");
							}
							break;
						}
					}
				}
				if (iamty)
				{
					ovlpi(reader);
				}
			}
			while (zrglh(reader));
			// An exception from any child reader propagates before this line, so vswsf is left as
			// it was.
			group.vswsf = list.ToArray();
		}
	}
}
